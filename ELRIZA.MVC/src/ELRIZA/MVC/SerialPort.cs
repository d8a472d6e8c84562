/*
 * Wraps a port from Android_serialport_api. Open creates the port and starts a ReadData thread,
 * which reads chunks until IsOpen turns false. The thread scans incoming lines for "ESN" and
 * stores the parsed number in BO_Asset.ASSET_CALAMP. WriteData sends text as ASCII, and only while
 * the port is open.
 */
using System;
using System.Text;
using System.Threading;
using Android_serialport_api;
using Android.Content;
using Android.Runtime;
using Java.Util.Zip;
using System.IO;
using Java.IO;
using System.Runtime.ExceptionServices;
using ELRIZA.MVC.BO;
using ELRIZA.MVC.SQL;

namespace ELRIZA.MVC
{
	public class SerialPort
	{

		public int BaudRate { get; set; }
		public string Port { get; set; }

		private string DataRec = "";
		public int LenghtToSend { get; set; }
		public string TAGBEGIN { get; set; }
		public string TAGEND { get; set; }

		public delegate void DataReceived(string Data);


		private SerialPort.DataReceived DataReceivedReceipt;

		private Android_serialport_api.SerialPort MySerial = null;
		private Stream input;
		private Stream Output;
		private bool IsOpen = false;

		public SerialPort ( string port, int baud )
		{
			this.BaudRate = baud;
			this.Port = port;
			this.LenghtToSend = 0;
			this.TAGBEGIN = "";
			this.TAGEND = "";
		}

		public void WriteData ( string Data )
		{
			if( this.IsOpen )
			{
				// Writes are silently dropped when the port is not open. ASCII encoding turns each
				// non-ASCII character into '?'.
				byte[] bytesToSend = ASCIIEncoding.ASCII.GetBytes(Data);
				this.Output.Write(bytesToSend, 0, bytesToSend.Length);
			}
		}

		public bool Close()
		{
			MySerial.Close ();
			// Clearing IsOpen ends the ReadData loop once its pending Read returns.
			IsOpen = false;
			return true;
		}

		public bool Open()
		{
			try 
			{
				MySerial = new Android_serialport_api.SerialPort (new Java.IO.File("/dev/ttyO0"), 115200, 0);
				input= MySerial.InputStream;
				Output = MySerial.OutputStream;

				IsOpen = true;


				Thread T = new Thread (ReadData);
				T.Start ();


				return true;

			} catch (Exception ex) 
			{
				return false;
			}
		}

		public event SerialPort.DataReceived OnDataReceived
		{

			add 
			{
				// The delegate is combined and swapped in with CompareExchange, and the loop
				// retries if another thread changed the field in between. This keeps concurrent
				// subscriptions from losing a handler.
				SerialPort.DataReceived DataReceivedReceiptReceipt = this.DataReceivedReceipt;
				while (true) 
				{
					SerialPort.DataReceived dataReceived = DataReceivedReceiptReceipt;
					SerialPort.DataReceived value2 = (SerialPort.DataReceived)Delegate.Combine (dataReceived, value);
					DataReceivedReceiptReceipt = Interlocked.CompareExchange<SerialPort.DataReceived> (ref this.DataReceivedReceipt, value2, dataReceived);

					if (DataReceivedReceiptReceipt == dataReceived)
						break;
				}
			}
			remove 
			{
				SerialPort.DataReceived DataReceivedReceiptReceipt = this.DataReceivedReceipt;
				while (true) 
				{
					SerialPort.DataReceived dataReceived = DataReceivedReceiptReceipt;
					SerialPort.DataReceived value2 = (SerialPort.DataReceived)Delegate.Remove (dataReceived, value);
					DataReceivedReceiptReceipt = Interlocked.CompareExchange<SerialPort.DataReceived> (ref this.DataReceivedReceipt, value2, dataReceived);
					if (DataReceivedReceiptReceipt == dataReceived) {
						break;
					}
				}
			}

		}

		private void ReadData()
		{
			try 
			{
				byte[] ReadBuffer = new byte[128];
				// Any read exception is swallowed and ends this thread.
				while (IsOpen == true) 
				{
					// Each chunk of up to 128 bytes is decoded and split on '\r' on its own. A
					// line that straddles two reads is therefore scanned as two separate
					// fragments.
					int TotalReaded = input.Read (ReadBuffer, 0, 128);

					if (TotalReaded > 0) {

						string DataReceived = Encoding.UTF8.GetString( ReadBuffer, 0, TotalReaded);
						int zz = 0;

						foreach( string jj in DataReceived.Split(new char[]{'\r'}) )
						{
							string dataf = jj.Replace ("\n", "");
							zz++;

							// Example: "ESN: 12 34" splits on ':' into "ESN" and " 12 34".
							// Removing the spaces gives "1234", which parses into 1234. Only the
							// text between the first and second colon is used.
							if (dataf.Contains ("ESN")) {

								long ESN = 0;

								//ESN: 1230 0123 4897 324$E$

								if (dataf.Split (new char[] {':'}).Length > 1 && Int64.TryParse (dataf.Split (new char[] {':'})[1].Replace(" ",""), out ESN)) {
									BO_Asset.ASSET_CALAMP = ESN;
								}
							}

						}
					}
				}
			} 
			catch (Exception ex) 
			{
			}
		}


	}
}
