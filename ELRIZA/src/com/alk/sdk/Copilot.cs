/*
 * Bridges to a native messaging library through P/Invoke to hand one destination coordinate to an
 * external navigation app. StartNav stores the coordinate in LAT and LONG, launches the app by
 * intent and then starts messaging with commCallback. Once the library reports a Connected status,
 * HandleOnTT loads a trip, adds the stored point as its stop, sends it and requests the
 * MSG_IDT_SHOW_PLANEDITTRIP screen. StopCopilot sends an exit request and shuts the library down.
 */
using System;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using Android.Content;
using Android.OS;
using Android.App;
using Android.Runtime;
using Android.Telephony;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace com.alk.sdk
{
	public static class Copilot
	{
	    
		public delegate void DelegateCommCallback(uint status, uint connID);

		/// <summary>
		/// Action codes live in the low byte (MSG_ACTION_MASK); the MSG_ACTOPT_* option flags sit
		/// above it.
		/// </summary>
		public static uint MSG_ACTION_NONE 			= 0;
		public static uint MSG_ACTION_INSERT 		= 1;
		public static uint MSG_ACTION_REPLACE 		= 2;
		public static uint MSG_ACTION_APPEND 		= 9;
		public static uint MSG_ACTION_SKIP_CURLOC 	= 16;//if set in the trip packet, navigation takes the first item in a trip as the destination and heads straight there
		public static uint MSG_ACTION_MASK 			= 0x00ff;

		public static uint MSG_ACTOPT_NOCONFIRM 		= 0x0100 ; //replaces the MSG_TRIP_PLAN_NOCONFIRM flag
		/// <summary>
		/// 0x0300 includes the 0x0100 bit of MSG_ACTOPT_NOCONFIRM, so OR-ing the two equals 0x0300
		/// alone.
		/// </summary>
		public static uint MSG_ACTOPT_EXACTMATCHONLY = 0x0300;
		public static uint MSG_ACTOPT_RETMULTIMATCH 	= 0x0400;
		public static uint MSG_ACTOPT_CROSSSTREET 	= 0x0800;
		public static uint MSG_ACTOPT_MASK 			= 0x0F00;
		public static uint MSG_ACTOPT_OPTIMIZE 		= 0x1000;
		public static uint MSG_ACTOPT_IGNORE_BESTMATCH 	= 0x2000;//This comes into play if we have two matches one for a state and one for a city. If flag is set then picks the state
		public static uint MSG_ACTOPT_OPTIMIZE_DESTFIXED = 0x8000;//if set, optimized trip keeps the first point as the start point and the last point as the end point
		                                        //(otherwise optimizer considers it as if the "start/end point" might be any point along the route)

		public static uint MSG_ID_Version            = 0xF1000000;
		/// <summary>
		/// Ids are offsets from MSG_ID_Version: Tracking is 0xF1000200 and TripNew is 0xF1000284.
		/// </summary>
		public static uint MSG_ID_Tracking        	= MSG_ID_Version + 512;		//Routing + Tracking & Navigation SDK
		public static uint MSG_ID_Trip            	= MSG_ID_Tracking + 6;		//3Dbook + TurnEngine
		public static uint MSG_ID_GPSPosition        = MSG_ID_Tracking + 128;	//CopilotMgr
		public static uint MSG_ID_TripNew        	= MSG_ID_Tracking + 132;	//CopilotMgr+40h
		
		public static int MSG_IDT_SHOW_PLANEDITTRIP 	= 10;

		/// <summary>
		/// Numeric statuses passed to the comm callback; HandleOnTT acts only on CET_Connected.
		/// </summary>
		public enum ConnEventType
		{
			CET_Connecting = 0,
			CET_Connected = 1,
			CET_Disconnecting = 2,
			CET_Disconnected = 3,
			CET_Receiving = 4,
			CET_Sending = 5,
			CET_LoggedIn = 6,
			CET_Forwarding = 7,
			CET_Count = 8
		};

        [DllImport("libalksdk.so", EntryPoint = "Msg_ShutDown", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int Msg_ShutDown();
		[DllImport("libalksdk.so", EntryPoint = "Msg_IsConnected", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int Msg_IsConnected();
        [DllImport("libalksdk.so", EntryPoint = "Msg_StartUp", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int Msg_StartUp(DelegateCommCallback vv, [MarshalAs(UnmanagedType.LPStr)] String configDir, bool isProLicensed, bool isSDKLicensed, bool startConnection, int convention);
		[DllImport("libalksdk.so", EntryPoint = "Msg_TripLoad", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int Msg_TripLoad(uint actionCode, uint tripID, uint lMsgID);
		[DllImport("libalksdk.so", EntryPoint = "Msg_TripAddStopWithHouseNum", CallingConvention = CallingConvention.Cdecl)]
		public extern static int Msg_TripAddStopWithHouseNum(uint ID, String pName, String pHouseNum, String pAddress, String pCity, String pState, String pPostal, String pJurisdiction, int lLat, int lLon, uint lMsgID, String pNorthing, String pEasting, String pGridSQ, int lStop);
		[DllImport("libalksdk.so", EntryPoint = "Msg_SendTrip", CallingConvention = CallingConvention.Cdecl)]
		public extern static int Msg_SendTrip(uint ID, int lDestID, int lSrcID, uint lMsgID);
		[DllImport("libalksdk.so", EntryPoint = "Msg_TextLoad", CallingConvention = CallingConvention.Cdecl)]
		public extern static int Msg_TextLoad(String pTitle, String pText, int refID);
		[DllImport("libalksdk.so", EntryPoint = "Msg_SendText", CallingConvention = CallingConvention.Cdecl)]
		public extern static int Msg_SendText(int ID, int lDestID, int lSrcID);
		[DllImport("libalksdk.so", EntryPoint = "Msg_SendTTSRequest", CallingConvention = CallingConvention.Cdecl)]
		public extern static long Msg_SendTTSRequest(String pString);
		[DllImport("libalksdk.so", EntryPoint = "Msg_ShowGUI", CallingConvention = CallingConvention.Cdecl)]
		public extern static long Msg_ShowGUI(int lIdentifier, String strPayload, int lPayloadLen, int lDestID, int lSrcID);
		[DllImport("libalksdk.so", EntryPoint = "Msg_TextAddButton", CallingConvention = CallingConvention.Cdecl)]
		public extern static int Msg_TextAddButton(int ID, int lButtonID, String pCaption, int lActionID);
		[DllImport("libalksdk.so", EntryPoint = "Msg_SendAppExit", CallingConvention = CallingConvention.Cdecl)]
		public extern static int Msg_SendAppExit(int lConfirm, int lDestID);


		public static event DelegateCommCallback OnTT;

		/// <summary>
		/// Kept in a static field so the delegate handed to native code is not garbage-collected
		/// while the library can still call it.
		/// </summary>
		private static readonly DelegateCommCallback commCallback = HandleOnTT;

		/// <summary>
		/// Returns false when Msg_IsConnected is negative; otherwise it shuts the link down through
		/// StopCopilot and returns true.
		/// </summary>
		public static bool SendText(String Title, String Text)
        {
			if(Copilot.Msg_IsConnected() < 0)
				return false;
			
			Copilot.StopCopilot();

			return true;
		}

		public static  void StartMessaging()
		{
            try
            {
                // HandleOnTT is added to OnTT only when the event is empty, so repeated starts do
                // not subscribe it twice.
                if (OnTT == null)
                        OnTT += HandleOnTT;
                // The native side is given commCallback; any exception from loading or starting
                // the library is caught and discarded.
                Copilot.Msg_StartUp(commCallback, null, true, true, true, 0);
            }
            catch (Exception err)
            { string msg = err.Message; }
        }

		/// <summary>
		/// Shared destination in millionths of a degree; each StartNav call overwrites it.
		/// </summary>
		private static int LAT, LONG;
		public static void StartNav(Activity activity, double Longitude, double Lattitude)
		{
			// The cast truncates toward zero: 45.5 becomes 45500000 and -0.25 becomes -250000.
			LAT=(int)(Lattitude*1000000);
			LONG=(int)(Longitude*1000000);
			showCoPilot(activity);
 			StartMessaging();
		}

		private static void HandleOnTT(uint status, uint connID)
		{
			// Every Connected event sends the trip again, not only the first one.
			if (status == (uint)ConnEventType.CET_Connected)
			{
				// A destination is sent only when a stored coordinate is non-zero, so an unset
				// destination sends nothing.
				if(LAT!=0 || LONG!=0)
				{
					
					// The action word is REPLACE | 0x0300 = 0x0302; the returned value is used as
					// the trip handle for the calls that follow.
					int i = Msg_TripLoad(MSG_ACTION_REPLACE | MSG_ACTOPT_NOCONFIRM | MSG_ACTOPT_EXACTMATCHONLY, 0, MSG_ID_TripNew);
					// All address fields are empty, so the stop is given by the coordinates alone,
					// with lStop set to 1.
					Msg_TripAddStopWithHouseNum((uint)i, "", "", "", "", "", "", "", LAT, LONG, MSG_ID_TripNew, null , null, null, 1);
					Msg_SendTrip((uint)i, -1, -1, MSG_ID_TripNew);
					Msg_ShowGUI(MSG_IDT_SHOW_PLANEDITTRIP, "", 0, -1, -1);
				}
			}
		}
		
		private static bool IsConnected() {
			// Zero counts as not connected here, whereas SendText only bails out on negative
			// values.
			if (Msg_IsConnected() <= 0) {
				return false;
			}else{
                return true;
			}
			
		}

		/// <summary>
		/// Returns Msg_ShutDown's result, or 0 when either native call throws.
		/// </summary>
		public static int StopCopilot()
		{
			try {
                Msg_SendAppExit(1, -1);
                int i = Msg_ShutDown();
                return i;
            }
			catch {
                return 0;
            }
		}

		private static void showCoPilot(Activity activity)
		{
			// The extras name the client package and class. The app's main component is tried
			// first; if starting it throws, the alternate CopilotActivity class is tried, and a
			// second failure is ignored.
			Intent LaunchIntent = new Intent(Intent.ActionMain);
			LaunchIntent.PutExtra("SDK_CLIENT_PACKAGE_NAME", "com.alk.sdk");
			LaunchIntent.PutExtra("SDK_CLIENT_CLASS_NAME", "com.alk.sdk.SDKApp");
            LaunchIntent.SetClassName("com.alk.copilot", "com.alk.copilot.Copilot");
            try
            {
                activity.StartActivity(LaunchIntent);
            }
            catch (Exception e)
            {
                try {
                    LaunchIntent.SetClassName("com.alk.copilot", "com.alk.copilot.CopilotActivity");
                    activity.StartActivity(LaunchIntent);
                }
                catch(Exception ex) {

                }
            }
            }
    }
}
