/*
 * Pairs a stock id with a usage amount held as a double.
 */
namespace ELRIZA.MVC.BO
{
	public class STOCKUSAGE
	{
		public int stockId;
		public double usage;

		public STOCKUSAGE ()
		{
		}
	}
}
