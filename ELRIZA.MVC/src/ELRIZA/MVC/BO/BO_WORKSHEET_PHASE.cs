using System;

namespace ELRIZA.MVC.BO
{
	/// <summary>
	/// The job phase from which a worksheet is shown (BO_Worksheet.PHASE): stored as numbers.
	/// </summary>
	public enum BO_WORKSHEET_PHASE
	{
		JOB_STATUS_DETAIL = 0,
		JOB_STATUS_DOCK = 1,
		JOB_STATUS_LOADING = 2,
		JOB_STATUS_FINISH = 3,
		JOB_FINISH = 4
	}
}
