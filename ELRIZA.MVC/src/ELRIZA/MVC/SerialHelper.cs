/*
 * Shares one static SerialPort on /dev/ttyO0 at 115200 baud, framed by $B$ and $E$ tags.
 * StartSerialHelper opens the port lazily and reuses it while it stays set. CreateMessage writes a
 * CRLF-terminated line and can close and clear the port afterwards, so the next message reopens
 * it.
 */
using System;
using System.Collections.Generic;
using Android_serialport_api;
using Android.Runtime;
using Android.Content;
using ELRIZA.MVC.BO;
using Android.App;
using Android.Util;
using Android.OS;

namespace ELRIZA.MVC
{
	public class SerialHelper
	{
		/*Messages a envoyer*/
		public static SerialPort S = null;
		public static List<string> MessageToSend = new List<string> ();
		private static Dictionary<string,string> Messages = new Dictionary<string,string> ();


		public static bool StartSerialHelper()
		{
			if(S == null)
			{
				S = new SerialPort ( "/dev/ttyO0", 115200);
				S.TAGBEGIN = "$B$";
				S.TAGEND = "$E$";
				bool result = false;
				try
				{
					result = S.Open ();
				}
				finally
				{
					// A port that failed to open is dropped so the next call tries again.
					if (!result)
						S = null;
				}

				return result;

			}

			return true;
		}

		public static void CreateMessage( string DATA, bool Close )
		{

			try 
			{

				// Failures while opening or writing are swallowed here.
				if(StartSerialHelper())
				{
					S.WriteData ( DATA + "\r\n" );
	

					if(Close)
					{					
						S.Close();
						S = null;
					}
				}
			}
			catch (Exception ex) {
			}
		}

		private static void HandleOnDataReceived(string DataMes)
		{
			if(DataMes!="")
			{
				DataMes = DataMes.Replace ("$B$", "").Replace ("$E$", "");
				string[] MesApres = DataMes.Split ('|');
				string Mes = "";

				// Example: "$B$a|b|c|d|e$E$" becomes "d|e". A message with fewer than four fields
				// throws IndexOutOfRangeException.
				Mes = MesApres [3];

				for (int i = 4; i < MesApres.Length; i++) {
					Mes = Mes + "|" + MesApres [i];
				}

			

			}
		}
	}
}
