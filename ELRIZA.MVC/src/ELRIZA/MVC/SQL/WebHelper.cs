/*
 * Fetches a server reply on a background thread and passes it back as a string through
 * OnGetDataResponse. GetDataFromWeb builds the URL and starts the thread. GetData checks
 * connectivity and sends the request with a 30-second timeout. It reads JSON replies as text and
 * inflates any other reply before decoding it as UTF-8. Failures arrive as the string Error, so
 * handlers tell outcomes apart by the text.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Android.Net;
using System.Net;

namespace ELRIZA.MVC.SQL
{
    public class WebHelper
    {

        /// <summary>
        /// Per-instance lock guarding only the URL assignment, so separate WebHelper instances
        /// never block each other.
        /// </summary>
        public object Locker = new object();

        public delegate void GetDataResponse(string Data, Android.Content.Context CT);
        public event GetDataResponse OnGetDataResponse;

        private string URL;
        Android.Content.Context Context;

        public WebHelper()
        {
        }

        /// <summary>
        /// Keeps url from its first '?' and prefixes BO_Outbox.Server, so "a/b.ashx?M=X" becomes
        /// Server + "?M=X"; a url without '?' makes Substring throw. Handlers then run on the new
        /// thread, not the caller's.
        /// </summary>
        public void GetDataFromWeb(string url, Android.Content.Context CT)
        {
            Context = CT;
            lock (Locker)
            {
                URL = BO.BO_Outbox.Server + url.Substring(url.IndexOf('?'));
                new System.Threading.Thread(new System.Threading.ThreadStart(GetData)).Start();

            }
        }

        private void GetData()
        {
            string results = string.Empty;
            try
            {
                ConnectivityManager connectivityManager = (ConnectivityManager)Context.GetSystemService(Android.Content.Context.ConnectivityService);
                if (connectivityManager.ActiveNetworkInfo != null)
                {
                    if (connectivityManager.ActiveNetworkInfo.IsConnected)
                    {
                        HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(URL + "&Z=1");
                        request.Timeout = 30000;
                        HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                        // Only a JSON content type is read as text; every other type is treated as
                        // compressed data and inflated.
                        if (response.ContentType.Contains("application/json"))
                        {
                            using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                            {
                                results = sr.ReadToEnd();
                            }
                        }
                        else
                        {
                            using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                            {
                                MemoryStream memStreamIn = new MemoryStream();
                                sr.BaseStream.CopyTo(memStreamIn);
                                memStreamIn.Position = 0;
                                byte[] buf = new byte[memStreamIn.Length];
                                int len = (int)memStreamIn.Length, read = 0;

                                // since it's not guaranteed that the whole gzip binary stream will arrive in one go we need to wait for whole stream of data for gunzip to work
                                while (read != len)
                                    read += memStreamIn.Read(buf, read, len - read);

                                MemoryStream memStreamOut = new MemoryStream();
                                // create an InflaterOutputStream which does the zip/gunzip
                                Java.Util.Zip.InflaterOutputStream gZipStream = new Java.Util.Zip.InflaterOutputStream(memStreamOut);

                                gZipStream.Write(buf);
                                gZipStream.Flush();
                                gZipStream.Close();

                                // convert it to string somehow, I use UTF8
                                results = System.Text.Encoding.UTF8.GetString(memStreamOut.ToArray());

                            }
                        }

                        // Raised even with an empty string; BO_User.DataRep treats empty like
                        // Error.
                        if (OnGetDataResponse != null)
                            OnGetDataResponse(results, Context);
                    }
                    else
                    {
                        if (OnGetDataResponse != null)
                            OnGetDataResponse("Error", Context);
                    }
                }
                else
                {
                    if (OnGetDataResponse != null)
                        OnGetDataResponse("Error", Context);
                }
            }
            catch (Exception)
            {
                // Also catches exceptions thrown by a handler in the success call above, which
                // then raises the event again with Error.
                if (OnGetDataResponse != null)
                    OnGetDataResponse("Error", Context);
            }
        }
    }
}
