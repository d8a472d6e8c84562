/*
 * Subclasses WebClient so every request it creates has a fixed timeout.
 */
using System;
using System.Net;
using Android.Content;
using Android.OS;
using Java.Util.Zip;
using Encoding = System.Text.Encoding;
using Thread = System.Threading.Thread;

namespace ELRIZA.MVC.BO
{
	public class WebClientEx : WebClient
	{
		protected override WebRequest GetWebRequest(Uri address)
		{
			var w = base.GetWebRequest(address);
			// 100000 ms, which is 100 seconds.
			w.Timeout = 100000;
			return w;
		}
	}}
