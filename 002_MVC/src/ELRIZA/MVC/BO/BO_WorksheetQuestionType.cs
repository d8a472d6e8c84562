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

		Barcode = 13
	}
	
}
