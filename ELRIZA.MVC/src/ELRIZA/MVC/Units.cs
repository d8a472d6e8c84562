/*
 * Units of distance and speed, numbered 0 to 3.
 */
namespace ELRIZA.MVC
{
	public enum Units
	{
	    Kilometers = 0,
	    Miles = 1,
		Knots = 2,
	    Meter = 3
	}
}
