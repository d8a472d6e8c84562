/*
 * Numeric codes for inbox entries: the kind of change (insert, update, delete) and the kind of
 * object it concerns.
 */
using ELRIZA.MVC.SQL;

namespace ELRIZA.MVC.BO
{
	public enum BO_Inbox_EventType
	{
	    Insert=1,
	    Update=2,
	    Delete=3
	}

	public enum BO_Inbox_ObjectType
	{
		Job=1,
		ResourceStatusList=2,
		PhoneBook =3,
		Message=4,
		Alert=5,
		ResourceConfig=6,
		DeviceConfig=7,
		ExpenseCategory =8,
		WorkSheet=9,
		AddressBook=10,
		JobType=11,
		VanStock=12,
		VanStockItem=13,
		WorkSheetAnswer=14,
		StockCustField=15,
		Attachment=16,
		DefectGroup=17,
		Asset=18,
		Library=19,
		JobCustField=20,
		/// <summary>
		/// JobDelete breaks the run of 1 to 20 with the value 99.
		/// </summary>
		JobDelete=99
	}
}
