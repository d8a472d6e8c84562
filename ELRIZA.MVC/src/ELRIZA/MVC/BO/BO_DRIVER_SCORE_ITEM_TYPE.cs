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
		group_rank=0xB,

		// The overall score, first item of the list (MAIN_APP_SCREEN).
		FILE=main_score,

		// Rows of the list-style score screen (DRIVER_LIST_ADAPTATOR): an empty row and headers.
		EMPTY=0xC,
		HEADER_LAST_SCORED=0xD,
		HEADER_HOME_AVERAGE=0xE,
		HEADER_AWAY_AVERAGE=0xF,
		HEADER_OVERALL_AVERAGE=0x10,
		HEADER_OVERALL_AVERAGE_STATED_TIME=0x11,
		HEADER_DELIVERY_OTD=0x12,
		HEADER_MEMBER_PRESENTATION_OTD=0x13,
		HEADER_HOURLY_RATE_AVERAGE=0x14,
		HEADER_ORGANISATION=0x15,
		HEADER_PERFORMANCE=0x16,
		HEADER_PERSONAL=0x17

	}
}
