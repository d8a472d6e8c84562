using Android.Widget;
using Android.App;
using Android.Content;
using Android.OS;
using ELRIZA.MVC.SQL;

using System.Net.Http;
using System.Net.Http.Headers;

namespace ELRIZA.MVC.BO
{
	/// <summary>
	/// Stored as numbers, so reordering or renumbering changes saved job states.
	/// </summary>
	public enum BO_JOB_JobStatus
	{
		NewJob = 0,
		JobAccepted = 1,
		JobRefused=2,
		JobDrivingTo=3,
		JobStarted=4,
		JobSuspended=5,
		JobFinished=6,

		// The names the job screens use (JOB_LISTL, JOB_DETAILSL), same values.
		OPEN = NewJob,
		PENDING = NewJob,
		ACCEPTED = JobAccepted,
		DOCK = JobDrivingTo,
		LOADING = JobStarted,
		SUSPEND = JobSuspended,
		FINISH = JobFinished,
		// Waiting for an assistant; a state of its own, set by nothing in the app yet.
		WAITFOR_ASSIST = 7
	}
}
