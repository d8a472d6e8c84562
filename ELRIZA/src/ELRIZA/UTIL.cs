/*
 * Holds static state shared across activities, such as flags for tracking, app completion and
 * Micronet hardware, the current trip, driver score data and a list position. CheckChildren walks
 * a LinearLayout tree and gives its text views one bundled asset font, which GetTypeFace loads
 * once and caches. Other helpers write timestamped lines to a file on external storage and switch
 * the Micronet unit's light through MicronetHardware.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Provider;
using ELRIZA.MVC.BO;
using Android.OS;
using Java.IO;
using Java.Util;


namespace ELRIZA
{
	public static class Util
	{

		public static bool? IsPortrait=null;
		public static Java.IO.File _file=null;
		public static bool IsTrack=false;
		public static List<BO_DRIVER_SCORE_ITEM> SCOREDATA=null;
		public static int position=-1;
		public static bool IsAppDone=false;
		public static IxsaRia.MyTrip TRIP=null;
		public static bool IsMicronet=false;
		/// <summary>
		/// This recurses into nested LinearLayouts and into the first child of each ScrollView,
		/// casting that child to LinearLayout. Buttons and EditTexts are TextViews in Android, so
		/// the TextView branch gives them the font as well. Any exception ends the walk of the
		/// current layout silently, and its remaining children keep their font.
		/// </summary>
		public static void CheckChildren (LinearLayout L)
		{
			try{
				for (int i=0; i<L.ChildCount; i++) {
					
					View V = L.GetChildAt (i);
					
					
					if (V is LinearLayout) {
						
						CheckChildren ((LinearLayout)V);
						
					} else if (V is ScrollView) {
						
						
						LinearLayout LI = ((LinearLayout)((ScrollView)V).GetChildAt (0));
						
						CheckChildren (LI);
						
					} else if (V is TextView) {
						
						((TextView)V).Typeface = GetTypeFace (V);
						
						
					} else if (V is Button) {
						
						((Button)V).Typeface = GetTypeFace (V);
						
						
					} else if (V is EditText) {
						
						((EditText)V).Typeface = GetTypeFace (V);
						
					}
					
					
				}
				
				
			}catch{
				
				
			}
			
		}

		public static void WriteTextFile(string FileName, string Message)
		{
			string dir = Android.OS.Environment.ExternalStorageDirectory.Path;
			string path = System.IO.Path.Combine (dir, FileName);
			using (new StreamWriter (path, true)) {
			}
		}

		public static void WriteTextNewFile(string FileName, string Message)
		{
			string dir = Android.OS.Environment.ExternalStorageDirectory.Path;
			string path = System.IO.Path.Combine (dir, FileName);
			using (StreamWriter SW = new StreamWriter (path, true)) {
				// The file is opened in append mode, so it is created if absent and otherwise
				// extended. Each call adds one line of the form "yyyy-MM-dd HH:mm:ss;" plus the
				// message, with the time in UTC.
				SW.Write (DateTime.UtcNow.ToString ("yyyy-MM-dd HH:mm:ss") + ";" + Message + System.Environment.NewLine);
			}
		}
		
		
		private static Typeface TF=null;
		
		/// <summary>
		/// The local TF shadows the static cache, which is why the cache is written through
		/// Util.TF. A null result or a failed load returns null and leaves the cache empty, so the
		/// next call tries again.
		/// </summary>
		public static Typeface GetTypeFace(View v)
		{
			if(TF!=null)
			{
				return TF;
			}

			try {
				string filename ="fonts/HelveticaNeueLTCom-Bd.ttf";
				
				Typeface TF=Typeface.CreateFromAsset(v.Context.Assets,filename);

				if(TF==null)
				{
					return null;
				}
				

				Util.TF=TF;
				
				return TF;
				
			} catch {
				return null;
			}
		}
		
		
		public static void SetBrightness (Context CT)
		{
			int brightness = Android.Provider.Settings.System.GetInt(CT.ContentResolver, "screen_brightness");
		}

		/// <summary>
		/// Switches the Micronet unit's light on; the battery receiver calls it when external
		/// power comes.
		/// </summary>
		public static void MicronetLightOn ()
		{
			Micronet.Hardware.MicronetHardware.Instance.SetLight (true);
		}

		/// <summary>
		/// Switches the Micronet unit's light off; the battery receiver calls it when the unit
		/// runs on battery.
		/// </summary>
		public static void MicronetLightOff ()
		{
			Micronet.Hardware.MicronetHardware.Instance.SetLight (false);
		}
	}
}
