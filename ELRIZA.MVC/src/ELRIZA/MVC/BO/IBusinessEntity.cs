
/*
 * Marks a stored entity by its integer ID, as BO_Score implements.
 */
using ELRIZA.MVC.SQL;



namespace ELRIZA.MVC.BO
{
	public interface IBusinessEntity
	{

		int ID{ get; set;}
	}

	
}
