/*
 * Fetches job history for a contact or a stock item from the web service and renders it as HTML. A
 * caller subscribes to OnDataReady, calls GetAll, and reads LI or GetHtml once the event fires.
 * The reply arrives in HandleOnGetDataResponse, which replaces the shared static LI and raises the
 * event. Because LI is shared by all callers, a later request's reply overwrites an earlier one's.
 */
using System;
using System.Collections.Generic;

namespace ELRIZA.MVC.BO
{
    public partial class BO_JOBHISTORY
    {
        public int Id { get; set; }
        public string Ref { get; set; }
        public string Type { get; set; }
        public string Contact { get; set; }
        public string Resource { get; set; }
        public string Description { get; set; }
        public DateTime Start { get; set; }
        public int DurationSec { get; set; }
        public int Status { get; set; }
        public string ResourceNote { get; set; }
        public string CustomerName { get; set; }
        public string CustomerNote { get; set; }
        /// <summary>
        /// This is the shared result of the latest reply, and every caller sees the same list. Each
        /// response replaces the list rather than adding to it.
        /// </summary>
        static public List<BO_JOBHISTORY> LI = new List<BO_JOBHISTORY>();
        static public void GetAll(int CUSTID,int STOCKID, Android.Content.Context CT)
        {
            SQL.WebHelper wb = new SQL.WebHelper();
            // A fresh WebHelper is made on each call, so each request's response arrives once
            // through the static handler below.
            wb.OnGetDataResponse += HandleOnGetDataResponse;
            var UserID = BO.BO_User.GetCurrent().User_ID;
            string URL = "";
            // A nonzero CUSTID queries by contactId and STOCKID is ignored; only CUSTID 0 queries
            // by stockItemId, e.g. GetAll(0, 42, ct) sends stockItemId=42.
            if (CUSTID != 0)
            {
                URL = string.Format("device.jobservice.example/S01.ashx?C={0}&U={1}&R={2}&M={3}&contactId={4}", BO.BO_Device.GetCurrent().CustomerID, BO.BO_User.GetCurrent().Web_User_ID, UserID, "JOBHISTO", CUSTID);
            }
            else
            {
                URL = string.Format("device.jobservice.example/S01.ashx?C={0}&U={1}&R={2}&M={3}&stockItemId={4}", BO.BO_Device.GetCurrent().CustomerID, BO.BO_User.GetCurrent().Web_User_ID, UserID, "JOBHISTO", STOCKID);
            }
            // No result comes back here; LI is filled later, when HandleOnGetDataResponse runs.
            wb.GetDataFromWeb(URL, CT);

        }
        
        public delegate void DataReady();
        public static event DataReady OnDataReady;
        /// <summary>
        /// The JOBHISTO reply: a list of entries whose keys are this class's property names. LI is
        /// emptied when the request failed, and OnDataReady is raised either way, since the screen
        /// waits for it.
        /// </summary>
        static void HandleOnGetDataResponse(string Data, Android.Content.Context CT)
        {
            try
            {
                LI = Newtonsoft.Json.JsonConvert.DeserializeObject<List<BO_JOBHISTORY>>(Data) ?? new List<BO_JOBHISTORY>();
            }
            catch
            {
                LI = new List<BO_JOBHISTORY>();
            }
            if (OnDataReady != null)
                OnDataReady();
        }
        /// <summary>
        /// Encodes text for the HTML page and turns null fields into empty text instead of failing.
        /// </summary>
        private static string HtmlText(string value)
        {
            if (value == null)
                return "";
            return Android.Text.TextUtils.HtmlEncode(value);
        }
        static public string GetHtml()
        {
            string stHTML = "<html><body>";

            foreach (var j in LI)
            {
                // Entries dated 2010 or earlier are left out, which also drops an unset Start of
                // DateTime.MinValue.
                if (j.Start.Year > 2010)
                {
                    stHTML += "\t\t\t<H3 style=\"background-color:grey\"   >JOB on " + j.Start.ToLocalTime().ToString("dddd dd MMMM yyyy HH:mm") +
                             "\t\t\t</H3>";
                    stHTML += "\t\t\t<H4>Type / REF : " + HtmlText(j.Type) + " / " + HtmlText(j.Ref) + " </H4>";
                    stHTML += "\t\t\t<H4>Resource : " + HtmlText(j.Resource) + " </H4>";
                    stHTML += "\t\t\t<H4>Description : " + HtmlText(j.Description) + " </H4>";
                    stHTML += "\t\t\t<H4>Resource Note : " + HtmlText(j.ResourceNote) + " </H4>";
                    stHTML += "\t\t\t<H4>Customer Name : " + HtmlText(j.CustomerName) + " </H4>";
                    stHTML += "\t\t\t<H4>Customer Note : " + HtmlText(j.CustomerNote) + " </H4>";
                }
            }
            return stHTML;
        }
    }
}
