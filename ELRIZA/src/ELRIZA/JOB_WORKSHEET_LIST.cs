/*
 * Shows the worksheets of one job as a paged row of six footer buttons and lists the responses of
 * the selected worksheet. OnCreate and OnConfigurationChanged both run Load, which inflates the
 * layout, wires the buttons and calls LoadData. LoadData filters the job's worksheet ids by phase
 * against the job status, then calls LoadBT to fill the buttons. Page and K are shared paging
 * state: Load, BTUP and BTDOWN set K to the first index of a page before LoadBT, which advances K
 * as it fills buttons. PopulateTable loads the chosen worksheet's responses into the list, and
 * item or action clicks open the details activity with the page and row, so returning here
 * restores them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ELRIZA.MVC.BO;
using SlidingMenuSharp;
using System.Collections;
using Android.Media;
using Micronet.Hardware;
using Java.Lang;
using Android.Net;
using Android.Graphics;
using Android.Support.V4.App;
using Android.Util;
using Android.Graphics.Drawables;
namespace ELRIZA
{
    /// <summary>
    /// Orientation and screen-size changes are handled in place rather than by recreating the
    /// activity, so OnConfigurationChanged has to rebuild the view itself.
    /// </summary>
    [Activity(Label = "JOB_WORKSHEET_LIST",
              ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize)]
    public class JOB_WORKSHEET_LIST : MENU
    {
        /// <summary>
        /// Ids of the job's worksheets that pass the phase filter in LoadData, in the order they
        /// appear in the job's worksheet string; LoadBT pages through this list.
        /// </summary>
        private List<int> WorkSheet = new List<int>();
        private int JOB_ID;
        private ImageButton BT;
        /// <summary>
        /// Job loaded by LoadData; PopulateTable, UpdateList and the total dialog read its JobId,
        /// so LoadData must run before them.
        /// </summary>
        BO_Job J;
        /// <summary>
        /// Responses of the current worksheet as bound to the list; clickItem sends their count as
        /// the total.
        /// </summary>
        protected IList<BO_WorkSheetReponse> Question;
        public ListView QuestionView;
        protected WORKSHEET_LIST_ADAPTATOR JobListAdapter;
        /// <summary>
        /// Worksheet whose responses are shown; PopulateTable sets it, and clickItem sends it along
        /// when a row is opened.
        /// </summary>
        public int CurrentWID;
        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            JOB_ID = this.Intent.GetIntExtra("JOB", 0);
            CurrentWID = this.Intent.GetIntExtra("WID", 0);
            Page = this.Intent.GetIntExtra("PAGE", 0);
            Load();


        }
        public override void OnConfigurationChanged(global::Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            Load();
        }
        int position;
        /// <summary>
        /// Index into WorkSheet of the next worksheet LoadBT will place; LoadBT moves it forward,
        /// so it must be reset from Page before every LoadBT call.
        /// </summary>
        public int K = 0;
        /// <summary>
        /// Zero-based footer page: page 0 holds five worksheets, or six when exactly six exist,
        /// while later pages hold four or five behind a prev button on UP.
        /// </summary>
        public int Page;
        public void Load()
        {
            // Removed first so repeated Load calls, as after a configuration change, never leave
            // the key handler attached twice; it is added again below only for the two-page
            // footer.
            OnKeyDownF -= new KeyDownF(HandleOnKeyDownF);
            // First index of the page: page 0 starts at 0, page 1 at 5, page 2 at 9, because page
            // 0 uses UP for a worksheet while later pages use it for prev.
            if (Page == 0)
            {
                K = 0;
            }
            else
            {
                K = 5 + ((Page - 1) * 4);
            }
            // A fresh layout replaces whatever types_box held, so the click handlers below attach
            // to new buttons and are not doubled.
            View Vfield = View.Inflate(this, Resource.Layout.JOB_WORKSHEET_LIST, null);
            FindViewById<ViewSwitcher>(Resource.Id.types_box).RemoveAllViews();
            FindViewById<ViewSwitcher>(Resource.Id.types_box).AddView(Vfield);
            BT = FindViewById<ImageButton>(Resource.Id.bt);
            SlidingMenu.IsSlidingEnabled = false;
            // Without the types view the footer is split into two context pages and function keys
            // drive its buttons through HandleOnKeyDownF; otherwise one footer is loaded and no
            // key handler is attached.
            if (FindViewById<ViewSwitcher>(Resource.Id.types) == null)
            {
                LoadMenuContext1(Resource.Layout.MENU_FooterPage1);
                LoadMenuContext2(Resource.Layout.MENU_FooterPage2);
                OnKeyDownF += new KeyDownF(HandleOnKeyDownF);
            }
            else
            {
                LoadMenuContext(Resource.Layout.MENU_Footer);
            }
            QuestionView = FindViewById<ListView>(Resource.Id.InventoryListView2);
            // Needs JOB_ID set and the footer buttons inflated, because LoadData ends in LoadBT,
            // which writes into those buttons.
            LoadData();

            FindViewById<Button>(Resource.Id.UP).Click += new EventHandler(BTUP);
            FindViewById<Button>(Resource.Id.DOWN).Click += new EventHandler(BTDOWN);
            FindViewById<Button>(Resource.Id.tag1).Click += new EventHandler(BTCLICK);
            FindViewById<Button>(Resource.Id.tag2).Click += new EventHandler(BTCLICK);
            FindViewById<Button>(Resource.Id.tag3).Click += new EventHandler(BTCLICK);
            FindViewById<Button>(Resource.Id.tag4).Click += new EventHandler(BTCLICK);

            FindViewById<Button>(Resource.Id.OK).Click += new EventHandler(BTCLICKOK);
            FindViewById<Button>(Resource.Id.Total).Click += new EventHandler(BTCLICKTOTAL);

            // This adapter is not assigned to QuestionView here; PopulateTable builds and attaches
            // the one the list actually uses.
            JobListAdapter = new WORKSHEET_LIST_ADAPTATOR(this, Question);
            JobListAdapter.OnCLickWorkItem += new WORKSHEET_LIST_ADAPTATOR.CLickWorkItem(clickItem);
            JobListAdapter.OnStartAction += new WORKSHEET_LIST_ADAPTATOR.STARTACTION(HandleOnStartAction);

            SetMainButtonImage(Resource.Drawable.question);
            // Unsubscribing before subscribing keeps exactly one HandleOnMenuBtClick attached
            // however often Load runs.
            OnMenuBtClick -= new MENU_BT_CLICK(HandleOnMenuBtClick);
            OnMenuBtClick += new MENU_BT_CLICK(HandleOnMenuBtClick);
            // WID 0 means no worksheet was requested, so the first visible one is shown. If the
            // phase filter left WorkSheet empty, no table is shown.
            if (CurrentWID == 0)
            {
                if (WorkSheet.Count > 0)
                    PopulateTable(WorkSheet[0]);
            }
            else
            {
                PopulateTable(CurrentWID);
            }
            // Restores the row last opened through clickItem; it runs after PopulateTable, so it
            // overrides the SCROLLY selection, and any exception from SetSelection is ignored.
            if (Util.position != 0)
            {
                try
                {
                    QuestionView.SetSelection(Util.position + 1);
                }
                catch { }
            }
        }
        /// <summary>
        /// "GOSHEET" restarts this activity on another worksheet without a PAGE extra, so the
        /// footer starts again at page 0; any other action opens JOB_WORKSHEET_DETAILS with the
        /// first argument under "WID", the second under "WORKSHEET" and scroll and page zero. Both
        /// paths finish this activity.
        /// </summary>
        void HandleOnStartAction(int JOBID,int WID,string ACTION)
        {
            Intent intent = new Intent();
            if (ACTION == "GOSHEET")
            {
                intent.SetClass(this, typeof(JOB_WORKSHEET_LIST));
                intent.PutExtra("JOB", JOBID);
                intent.PutExtra("WID", WID);
                this.StartActivity(intent);
                Finish();
                return;
            }
            intent.SetClass(this, typeof(JOB_WORKSHEET_DETAILS));
            intent.PutExtra("WID", JOBID);
            intent.PutExtra("WORKSHEET", WID);
            intent.PutExtra("SCROLLY", 0);
            intent.PutExtra("PAGE", 0);
            this.StartActivity(intent);
            Finish();
        }
        /// <summary>
        /// Maps function keys onto footer buttons by simulating clicks, so keys follow the same Tag
        /// rules as touches: F1 UP, F7 tag1, F2 tag2, F8 tag3, F3 tag4, F9 DOWN, F4 OK, F10 Total;
        /// other keys do nothing.
        /// </summary>
        void HandleOnKeyDownF(Keycode keycode)
        {
            switch (keycode)
            {
                case Keycode.F1:
                    FindViewById<Button>(Resource.Id.UP).PerformClick();
                    break;
                case Keycode.F2:
                    FindViewById<Button>(Resource.Id.tag2).PerformClick();
                    break;
                case Keycode.F3:
                    FindViewById<Button>(Resource.Id.tag4).PerformClick();
                    break;
                case Keycode.F4:
                    FindViewById<Button>(Resource.Id.OK).PerformClick();
                    break;
                case Keycode.F7:
                    FindViewById<Button>(Resource.Id.tag1).PerformClick();
                    break;
                case Keycode.F8:
                    FindViewById<Button>(Resource.Id.tag3).PerformClick();
                    break;
                case Keycode.F9:
                    FindViewById<Button>(Resource.Id.DOWN).PerformClick();
                    break;
                case Keycode.F10:
                    FindViewById<Button>(Resource.Id.Total).PerformClick();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Returns to JOB_DETAILSL for the same job, passing on unchanged the FILTER extra this
        /// activity received, or 0 if it had none.
        /// </summary>
        void HandleOnMenuBtClick()
        {
            Intent intent = new Intent();
            intent.SetClass(this, typeof(JOB_DETAILSL));
            intent.PutExtra("JOB", JOB_ID);
            intent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
            this.StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// The activity finishes when it stops while the screen is on, as when another activity
        /// covers it; when it stops because the screen turned off, it stays and can resume.
        /// </summary>
        protected override void OnStop()
        {
            Android.OS.PowerManager pm = Android.OS.PowerManager.FromContext(this);
            base.OnStop();
            if (pm.IsScreenOn == true)
            {
                base.Finish();
            }

        }
        /// <summary>
        /// Shows the job's worksheet total: the TOTAL string, the current user's currency and the
        /// amount with two decimals, so 1234.5 appears as 1,234.50 under an English culture. The OK
        /// button only closes the dialog.
        /// </summary>
        void BTCLICKTOTAL(object sender, EventArgs e)
        {
            HideContextMenu();
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetTitle(Resource.String.SignOff);
            builder.SetIcon(17301659);
            // Reads J from LoadData, so this depends on LoadData having run for this job.
            double Amount = BO_WorkSheetReponse.GetTotalWorksheet(J.JobId);
            builder.SetMessage(Resources.GetString(Resource.String.TOTAL) + ":" + BO_User.GetCurrent().Currency + Amount.ToString("N2"));
            builder.SetPositiveButton(Resource.String.ok, (Bsender, Be) =>
            {
            });

            builder.Show();

        }

        /// <summary>
        /// Sends the worksheet data and then the pictures for a freshly loaded copy of the job,
        /// then returns to JOB_DETAILSL with FILTER passed through, the same target as
        /// HandleOnMenuBtClick.
        /// </summary>
        void BTCLICKOK(object sender, EventArgs e)
        {
            BO_Job j = BO_Job.GetByID(JOB_ID);
            
            j.SendWorkSheet();
            j.SendWorkSheetPic();
                
            HideContextMenu();
            Intent intent = new Intent();
            intent.SetClass(this, typeof(JOB_DETAILSL));
            intent.PutExtra("JOB", JOB_ID);
            intent.PutExtra("FILTER", Intent.GetIntExtra("FILTER", 0));
            this.StartActivity(intent);
            Finish();
        }

        void MENU_CLICK(object sender, EventArgs e)
        {
            ShowMenu();
        }

        void MENU_CLICK_CLOSE(object sender, EventArgs e)
        {


            Toggle();

        }
        protected override void OnResume()
        {
            base.OnResume();

        }



        void QuestionViewItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {

        }
        /// <summary>
        /// tag1 to tag4 carry a worksheet id in Tag when filled and -2 when empty, so only a
        /// positive Tag selects a worksheet.
        /// </summary>
        void BTCLICK(object sender, EventArgs e)
        {
            HideContextMenu();
            if ((int)((Button)sender).Tag > 0)
                PopulateTable((int)((Button)sender).Tag);
        }
        /// <summary>
        /// UP with Tag -1 is the prev button: K is set to the first index of the previous page
        /// (page 1 goes back to 0, page 3 to 5 + 1*4 = 9) before Page drops and LoadBT redraws. A
        /// positive Tag means UP holds worksheet 0 on page 0, and that sheet is opened.
        /// </summary>
        void BTUP(object sender, EventArgs e)
        {
            if ((int)FindViewById<Button>(Resource.Id.UP).Tag == -1)
            {
                if (Page == 1)
                {
                    K = 0;
                }
                else
                {
                    K = 5 + ((Page - 2) * 4);
                }
                Page--;
                LoadBT();
                return;
            }
            if ((int)FindViewById<Button>(Resource.Id.UP).Tag > 0)
            {
                HideContextMenu();
                PopulateTable((int)((Button)sender).Tag);
            }
        }
        /// <summary>
        /// DOWN with Tag -1 is the next button: K becomes the first index of page Page + 1, which
        /// is 5 from page 0 and 5 + Page*4 after that, so page 1 leads to 9. A positive Tag means
        /// DOWN holds the last worksheet, which is opened.
        /// </summary>
        void BTDOWN(object sender, EventArgs e)
        {
            if ((int)FindViewById<Button>(Resource.Id.DOWN).Tag == -1)
            {
                if (Page == 0)
                {
                    K = 5;
                }
                else
                {
                    K = 5 + (Page *4);
                }
                Page++;
                LoadBT();
                return;
            }
            if ((int)FindViewById<Button>(Resource.Id.DOWN).Tag > 0)
            {
                HideContextMenu();
                PopulateTable((int)((Button)sender).Tag);
            }
        }
        /// <summary>
        /// Rebuilds WorkSheet from the job's '|'-separated id string, skipping empty pieces such as
        /// from a trailing separator, so "12||7|" yields candidates 12 and 7. A piece that is not
        /// an integer makes int.Parse throw, uncaught here, and ids without a worksheet record are
        /// dropped.
        /// </summary>
        public void LoadData()
        {
            WorkSheet = new List<int>();
            J = BO_Job.GetByID(JOB_ID);
            string[] A = J.JobWorksheet.Split('|');
            foreach (string id in A)
            {
                if (id != "")
                {
                    BO_Worksheet B = BO_Worksheet.GetByID(int.Parse(id));
                    if (B != null)
                        switch (B.PHASE)
                        {
                            // Phase gates visibility by job status: phase 0 always shows, phase 1
                            // needs status 1 or more, phase 2 needs 3, phase 3 needs 4 and phase 4
                            // needs 6; any other phase is never added, and continue moves on to
                            // the next id.
                            case 0:
                                WorkSheet.Add(int.Parse(id));
                                break;
                            case 1:
                                if (J.JobStatus < 1) continue;
                                WorkSheet.Add(int.Parse(id));
                                break;
                            case 2:
                                if (J.JobStatus < 3) continue;
                                WorkSheet.Add(int.Parse(id));
                                break;
                            case 3:
                                if (J.JobStatus < 4) continue;
                                WorkSheet.Add(int.Parse(id));
                                break;
                            case 4:
                                if (J.JobStatus < 6) continue;
                                WorkSheet.Add(int.Parse(id));
                                break;
                        }
                }

            }
            LoadBT();
        }
        /// <summary>
        /// CurrentWID changes even if loading then fails. A worksheet with no responses yet for
        /// this job gets them created from its questions and read again. Any exception in loading,
        /// titling or scrolling is swallowed, leaving the list as far as it got.
        /// </summary>
        public void PopulateTable(int WID)
        {

            CurrentWID = WID;
            try
            {
                Question = BO_WorkSheetReponse.ListReponse(J.JobId, WID);
                if (Question.Count == 0)
                {

                    BO_WorkSheetReponse.LoadWithBO_WorksheetQuestion(J.JobId, WID);
                    Question = BO_WorkSheetReponse.ListReponse(J.JobId, WID);
                }
                // The adapter is rebuilt for each worksheet. Both the item-click handler and
                // OnStartAction are attached here.
                JobListAdapter = new WORKSHEET_LIST_ADAPTATOR(this, Question);
                JobListAdapter.OnCLickWorkItem += new WORKSHEET_LIST_ADAPTATOR.CLickWorkItem(clickItem);
                JobListAdapter.OnStartAction += new WORKSHEET_LIST_ADAPTATOR.STARTACTION(HandleOnStartAction);

                QuestionView.Adapter = JobListAdapter;
                FindViewById<TextView>(Resource.Id.title).SetText(Resource.String.SignOff);
                FindViewById<TextView>(Resource.Id.title).Text += "(" + BO_Worksheet.GetByID(WID).Name + ")";
                // Scrolls to the SCROLLY extra this activity was started with, 0 when absent.
                int S = Intent.GetIntExtra("SCROLLY", 0);
                QuestionView.SetSelection(S);

            }
            catch { }


        }
        /// <summary>
        /// Reloads responses for WID without seeding them and without changing CurrentWID, keeping
        /// the first visible row across the adapter swap so the list doesn't jump back to the top.
        /// </summary>
        public void UpdateList(int WID)
        {
            Question = BO_WorkSheetReponse.ListReponse(J.JobId, WID);
            int first = QuestionView.FirstVisiblePosition;
            JobListAdapter = new WORKSHEET_LIST_ADAPTATOR(this, Question);
            JobListAdapter.OnCLickWorkItem += new WORKSHEET_LIST_ADAPTATOR.CLickWorkItem(clickItem);
            JobListAdapter.OnStartAction += new WORKSHEET_LIST_ADAPTATOR.STARTACTION(HandleOnStartAction);
            QuestionView.Adapter = JobListAdapter;
            QuestionView.SetSelection(first);
            JobListAdapter.NotifyDataSetChanged();

        }
        /// <summary>
        /// Util.position remembers the row so Load can restore it on return. The details activity
        /// gets the 1-based position and the total, so row 3 of 10 sends POSITION 4 and
        /// POSITIONTOTAL 10, plus the row as SCROLLY and Page so the footer comes back on the same
        /// page.
        /// </summary>
        public void clickItem(int ID, int Position)
        {
            Util._file = null;
            Util.position = Position;
            Intent intent = new Intent();
            intent.SetClass(this, typeof(JOB_WORKSHEET_DETAILS));
            intent.PutExtra("WID", CurrentWID);
            intent.PutExtra("WORKSHEET", ID);
            intent.PutExtra("POSITION", Position+1);
            intent.PutExtra("POSITIONTOTAL", Question.Count());
            intent.PutExtra("SCROLLY", Position);
            intent.PutExtra("PAGE", this.Page);
            this.StartActivity(intent);
            this.Finish();
        }
        /// <summary>
        /// Clears all six footer buttons (text, Tag -2, icon), then fills them from WorkSheet
        /// starting at K. With 10 worksheets, page 0 (K 0) puts 0 on UP and 1 to 4 on tag1 to tag4,
        /// and DOWN becomes next since more than one remains; page 1 (K 5) makes UP prev, puts 5 to
        /// 8 on the tags, and DOWN shows 9, the last.
        /// </summary>
        public void LoadBT()
        {

            FindViewById<Button>(Resource.Id.UP).Text = "";
            FindViewById<Button>(Resource.Id.tag1).Text = "";
            FindViewById<Button>(Resource.Id.tag2).Text = "";
            FindViewById<Button>(Resource.Id.tag3).Text = "";
            FindViewById<Button>(Resource.Id.tag4).Text = "";
            FindViewById<Button>(Resource.Id.DOWN).Text = "";

            FindViewById<Button>(Resource.Id.UP).Tag = -2;
            FindViewById<Button>(Resource.Id.tag1).Tag = -2;
            FindViewById<Button>(Resource.Id.tag2).Tag = -2;
            FindViewById<Button>(Resource.Id.tag3).Tag = -2;
            FindViewById<Button>(Resource.Id.tag4).Tag = -2;
            FindViewById<Button>(Resource.Id.DOWN).Tag = -2;
            FindViewById<Button>(Resource.Id.UP).SetCompoundDrawables(null, null, null, null);
            FindViewById<Button>(Resource.Id.tag1).SetCompoundDrawables(null, null, null, null);
            FindViewById<Button>(Resource.Id.tag2).SetCompoundDrawables(null, null, null, null);
            FindViewById<Button>(Resource.Id.tag3).SetCompoundDrawables(null, null, null, null);
            FindViewById<Button>(Resource.Id.tag4).SetCompoundDrawables(null, null, null, null);
            FindViewById<Button>(Resource.Id.DOWN).SetCompoundDrawables(null, null, null, null);
            // On page 0 UP holds a worksheet and K advances; on later pages UP becomes prev with
            // Tag -1 and K stays, so tag1 takes the page's first index.
            if (WorkSheet.Count > K)
            {
                if (K == 0)
                {
                    BO_Worksheet T = BO_Worksheet.GetByID(WorkSheet[K]); 
                    FindViewById<Button>(Resource.Id.UP).Text = T.Name + " (" + BO_Job.ISWORKSHEETOK(T.BO_ID, JOB_ID) + " )";
                    FindViewById<Button>(Resource.Id.UP).Tag = WorkSheet[K];
                    FindViewById<Button>(Resource.Id.UP).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.worksheet_small), null, null);
                    K++;
                }
                else
                {
                    FindViewById<Button>(Resource.Id.UP).Tag = -1;
                    FindViewById<Button>(Resource.Id.UP).SetText(Resource.String.prev);
                    FindViewById<Button>(Resource.Id.UP).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.prev), null, null);
                }
            }

            if (WorkSheet.Count > K)
            {


                BO_Worksheet T = BO_Worksheet.GetByID(WorkSheet[K]);
                FindViewById<Button>(Resource.Id.tag1).Text = T.Name + " (" + BO_Job.ISWORKSHEETOK(T.BO_ID, JOB_ID) + " )";
                FindViewById<Button>(Resource.Id.tag1).Tag = WorkSheet[K];
                FindViewById<Button>(Resource.Id.tag1).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.worksheet_small), null, null);

            }
            // K advances for each slot even when it stayed empty, so after tag4 it points at the
            // index meant for DOWN.
            K++;
            if (WorkSheet.Count > K)
            {
                BO_Worksheet T = BO_Worksheet.GetByID(WorkSheet[K]);
                FindViewById<Button>(Resource.Id.tag2).Text = T.Name + " (" + BO_Job.ISWORKSHEETOK( T.BO_ID, JOB_ID) + " )";
                FindViewById<Button>(Resource.Id.tag2).Tag = WorkSheet[K];
                FindViewById<Button>(Resource.Id.tag2).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.worksheet_small), null, null);

            }
            K++;
            if (WorkSheet.Count > K)
            {
                BO_Worksheet T = BO_Worksheet.GetByID(WorkSheet[K]);
                FindViewById<Button>(Resource.Id.tag3).Text = T.Name + " (" + BO_Job.ISWORKSHEETOK(T.BO_ID, JOB_ID) + " )";
                FindViewById<Button>(Resource.Id.tag3).Tag = WorkSheet[K];
                FindViewById<Button>(Resource.Id.tag3).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.worksheet_small), null, null);

            }
            K++;
            if (WorkSheet.Count > K)
            {
                BO_Worksheet T = BO_Worksheet.GetByID(WorkSheet[K]);
                FindViewById<Button>(Resource.Id.tag4).Text = T.Name + " (" + BO_Job.ISWORKSHEETOK(T.BO_ID, JOB_ID) + " )";
                FindViewById<Button>(Resource.Id.tag4).Tag = WorkSheet[K];
                FindViewById<Button>(Resource.Id.tag4).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.worksheet_small), null, null);


            }
            K++;
            // DOWN shows a worksheet only when it is exactly the last one; with two or more left
            // it becomes next with Tag -1.
            if (WorkSheet.Count > K)
            {
                if (WorkSheet.Count == K + 1)
                {
                    BO_Worksheet T = BO_Worksheet.GetByID(WorkSheet[K]);
                    FindViewById<Button>(Resource.Id.DOWN).Text = T.Name + " (" + BO_Job.ISWORKSHEETOK(T.BO_ID, JOB_ID) + " )";
                    FindViewById<Button>(Resource.Id.DOWN).Tag = WorkSheet[K];
                    FindViewById<Button>(Resource.Id.DOWN).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.worksheet_small), null, null);
                }
                else
                {
                    K--;
                    FindViewById<Button>(Resource.Id.DOWN).Tag = -1;
                    FindViewById<Button>(Resource.Id.DOWN).SetText(Resource.String.next);
                    FindViewById<Button>(Resource.Id.DOWN).SetCompoundDrawablesWithIntrinsicBounds(null, Resources.GetDrawable(Resource.Drawable.next), null, null);
                }
            }
            
        }
       

    }
}
