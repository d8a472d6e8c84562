using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Xamarin.Geolocation;
using ELRIZA.MVC;
using ELRIZA.MVC.BO;
using Android.Content.PM;
using Android.Runtime;

namespace ELRIZA
{
    /// <summary>
    /// Job list adapter: each job that opens a new local calendar day carries a day-offset header,
    /// and later jobs on the same day carry none.
    /// </summary>
    public class JOB_LIST_ADAPTATER : BaseAdapter<BO_Job>, ISectionIndexer
    {
        protected Activity context;
        protected IList<BO_Job> jobs = new List<BO_Job>();

        public JOB_LIST_ADAPTATER(Activity context, IList<BO_Job> exhibitors) : base()
        {
            this.context = context;
            jobs = exhibitors;
            alphaIndexer = new Dictionary<string, int>();
            // Sentinel value that no real day offset matches, so the first job always gets a
            // header.
            int lastheader = -70000;
            // Local midnight today, kept in local time, so offsets count whole local days.
            DateTime Theday = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
            DateTime JobDay;
            for (var i = 0; i < jobs.Count; i++)
            {
                // The job's local calendar day, also kept in local time; for example, a job tomorrow
                // at 09:30 local gives 1 and shows "In 1 Days".
                JobDay = new DateTime(jobs[i].JobStart.ToLocalTime().Year, jobs[i].JobStart.ToLocalTime().Month, jobs[i].JobStart.ToLocalTime().Day);
               
                // Jobs must already be sorted by start time; otherwise one day can produce several
                // headers.
                if ((JobDay - Theday).TotalDays != lastheader)
                {
                    jobs[i].Header = (int)(JobDay - Theday).TotalDays;
                }
                else
                {
                    jobs[i].Header = null;
                }
                lastheader = (int)(JobDay - Theday).TotalDays;
                // Index keys are job IDs, not letters; a duplicate ID keeps the first position it
                // was seen at.
                string c = (jobs[i].ID).ToString();
                if (!alphaIndexer.ContainsKey(c))
                {
                    alphaIndexer.Add(c, i);
                }
            }
            // Section order follows the dictionary's key enumeration.
            sections = new string[alphaIndexer.Keys.Count];
            alphaIndexer.Keys.CopyTo(sections, 0);
            sectionsO = new Java.Lang.Object[sections.Length];
            for (var i = 0; i < sections.Length; i++)
            {
                sectionsO[i] = new Java.Lang.String(sections[i]);
            }
        }

        public override BO_Job this[int position]
        {
            get { return jobs[position]; }
        }

        public override long GetItemId(int position)
        {

            return position;
        }

        public override int Count
        {
            get { return jobs.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
           var item = jobs[position];
            // A fresh row is inflated every time and convertView is never reused, so no earlier
            // row's hidden header or field can carry over.
            convertView = context.LayoutInflater.Inflate(Resource.Layout.JOB_ROW, parent, false) as LinearLayout;


            convertView.FindViewById<TextView>(Resource.Id.txtCustomer).SetText(jobs[position].JobContact_ContactName, TextView.BufferType.Normal);
            convertView.FindViewById<TextView>(Resource.Id.txtType).SetText(jobs[position].JobType, TextView.BufferType.Normal);
            string s = "";
            // The address reads town-postcode-street; a missing part leaves an empty gap between
            // the dashes.
            try
            {
                    s = jobs[position].JobContact_ContactTown == null ? "" : jobs[position].JobContact_ContactTown.Trim();
                    s += "-";
                    s += jobs[position].JobContact_ContactPostCode == null ? "" : jobs[position].JobContact_ContactPostCode.Trim();
                    s += "-";
                    s += jobs[position].JobContact_ContactStreet == null ? "" : jobs[position].JobContact_ContactStreet.Trim();
                convertView.FindViewById<TextView>(Resource.Id.txtAdress).SetText(s, TextView.BufferType.Normal);
            }
            catch (Exception Ex)
            {

            }
            if (jobs[position].JobCustom != null)
            {
                if (jobs[position].JobCustom != "")
                {
                    // Only the text before the first '|' in the custom field is shown.
                    convertView.FindViewById<TextView>(Resource.Id.txtCustomField).SetText(jobs[position].JobCustom.Split('|')[0], TextView.BufferType.Normal);
                }
                else
                {
                    convertView.FindViewById<TextView>(Resource.Id.txtCustomField).Visibility = ViewStates.Gone;
                }
            }
            else
            {
                convertView.FindViewById<TextView>(Resource.Id.txtCustomField).Visibility = ViewStates.Gone;
            }
            convertView.FindViewById<TextView>(Resource.Id.txtHOurs).SetText(jobs[position].JobStart.ToLocalTime().ToString("HH:mm"), TextView.BufferType.Normal);
            if (jobs[position].Header != null)
            {
                if (jobs[position].Header == 0)
                {
                    convertView.FindViewById<TextView>(Resource.Id.txtDaysFrom).SetText("TODAY ", TextView.BufferType.Normal);
                }
                else
                {
                    if (jobs[position].Header > 0)
                    {
                        convertView.FindViewById<TextView>(Resource.Id.txtDaysFrom).SetText(String.Format("In {0} Days ", jobs[position].Header), TextView.BufferType.Normal);
                    }
                    else
                    {
                        if (jobs[position].Header < 0)
                        {
                            // Past days show as a positive count, so -3 reads "3 Days ago".
                            convertView.FindViewById<TextView>(Resource.Id.txtDaysFrom).SetText(String.Format("{0} Days ago ", jobs[position].Header * -1), TextView.BufferType.Normal);
                        }
                    }
                }
                convertView.FindViewById<TextView>(Resource.Id.txtDate).SetText(String.Format("{0} ", jobs[position].JobStart.ToLocalTime().ToString("ddd dd")), TextView.BufferType.Normal);
                convertView.FindViewById<TextView>(Resource.Id.txtMoth).SetText(String.Format("{0} ", jobs[position].JobStart.ToLocalTime().ToString("MMMM yyyy")), TextView.BufferType.Normal);
            }
            else
            {
                convertView.FindViewById<LinearLayout>(Resource.Id.LinearHEADER).Visibility = ViewStates.Gone;
            }
            switch (jobs[position].JobStatus)
            {
                case 1:
                    convertView.FindViewById<ImageView>(Resource.Id.imgstatus).SetImageResource(Resource.Drawable.statuslight);
                    break;
                case 3:
                    convertView.FindViewById<ImageView>(Resource.Id.imgstatus).SetImageResource(Resource.Drawable.statusorange);
                    break;
                case 4:
                    convertView.FindViewById<ImageView>(Resource.Id.imgstatus).SetImageResource(Resource.Drawable.statusgreen);
                    break;
                case 6:
                    // A finished job whose Result matches any '|'-separated entry in JobResultsNeg
                    // gets the "complete" icon; any other result gets grey.
                    bool IsNeg = false;
                    if (jobs[position].Result  != null)
                    {
                        foreach (var neg in (jobs[position].JobResultsNeg == null ? "" : jobs[position].JobResultsNeg).Split('|'))
                        {
                            if (jobs[position].Result == neg)
                            {
                                IsNeg = true;
                            }
                        }
                    }
                    if (IsNeg)
                    {
                        convertView.FindViewById<ImageView>(Resource.Id.imgstatus).SetImageResource(Resource.Drawable.complete);
                        
                    }
                    else
                    {
                        convertView.FindViewById<ImageView>(Resource.Id.imgstatus).SetImageResource(Resource.Drawable.statusgrey);
                    }
                    break;
                case 5:
                    convertView.FindViewById<ImageView>(Resource.Id.imgstatus).SetImageResource(Resource.Drawable.statusgold);
                    break;
                case 2:
                    convertView.FindViewById<ImageView>(Resource.Id.imgstatus).SetImageResource(Resource.Drawable.timered);
                    break;
                default:
                    convertView.FindViewById<ImageView>(Resource.Id.imgstatus).SetImageResource(Resource.Drawable.statuswhite);
                    break;
            }
            return convertView;
        }
        /// <summary>
        /// An out-of-range section index falls back to the first row.
        /// </summary>
        public int GetPositionForSection(int section)
        {
            try
            {
                return alphaIndexer[sections[section]];
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Every position reports section 1, whatever row it is.
        /// </summary>
        public int GetSectionForPosition(int position)
        {
            return 1;
        }

        public Java.Lang.Object[] GetSections()
        {
            return sectionsO;
        }

        string[] sections;
        Java.Lang.Object[] sectionsO;
        Dictionary<string, int> alphaIndexer;
    }
}
