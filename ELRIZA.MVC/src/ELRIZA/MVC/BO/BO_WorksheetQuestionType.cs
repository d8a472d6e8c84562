using System;
using System.Collections.Generic;

namespace ELRIZA.MVC.BO
{
	public enum BO_WorksheetQuestionType
	{
		Boolean,

		NumberInteger,

		NumberDecimal,

		Text,

		List,

		Signature,

		Statement,

		Cost,

		DateTime,

		/// <summary>
		/// Values run in declaration order to 8; from here they are explicit, and 9 is unused.
		/// </summary>
		Picture = 10,

		ListSimple = 12,

		Time = 11,

		Barcode = 13,

		// The names the worksheet screen uses (JOB_WORKSHEET_DETAILS), same values.
		BOOLEAN = Boolean,
		SCAN = NumberInteger,
		NUMERIC = NumberDecimal,
		TEXT = Text,
		MULITCHOICE = List,
		SIGNATURE = Signature,
		INFORMATION = Statement,
		PRODUCT = Cost,
		DATETIME = DateTime,
		PICTURE = Picture,
		TIME = Time,
		SINGLECHOICE = ListSimple,
		BARCODE = Barcode,

		// The names the stock custom-field screen uses (ST_CUST_FIELD_DETAILS), same values.
		NUMBER = NumberInteger,
		DECIMAL = NumberDecimal,
		HEADER = Statement,
		INIT_INSPECTION_DUE_DATE = DateTime,
		CUST_LIST_CHECK = List,
		WORKCODE_LIST = ListSimple
	}
	
}
