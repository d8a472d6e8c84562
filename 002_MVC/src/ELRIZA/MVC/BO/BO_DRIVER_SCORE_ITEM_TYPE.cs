using Android.Widget;
using Android.App;
using Android.Content;
using Android.OS;

using System.Net.Http;
using System.Net.Http.Headers;
using ELRIZA.MVC.SQL;


using ELRIZA.MVC;

namespace ELRIZA.MVC.BO
{
	/// <summary>
	/// Numeric codes identify score items; keep existing values fixed when adding new items.
	/// </summary>
	public enum BO_DRIVER_SCORE_ITEM_TYPE
	{
		main_score=0x0,

		distance=0x1,
		fuel_used=0x2,
		fuel_comsumption=0x3,
		overspeed=0x4,
		iddling=0x5,
		braking=0x6,
		accel=0x7,
		cornering=0x8,
		RPM=0x9,
		group_average=0xA,
		group_rank=0xB

	}
}
