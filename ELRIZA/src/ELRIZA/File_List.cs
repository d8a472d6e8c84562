/*
 * Builds the file browser screen on the MENU base class: Load inflates the File_List layout into
 * the base ViewSwitcher, sets up the sliding menus and fills the list through PopulateTable. Books
 * holds the entries behind the current adapter, so a tapped position indexes straight into it. A
 * folder tap repopulates the list for that folder and a file tap starts a view intent typed by its
 * extension. Close is cleared by every tap and reset in OnStop.
 */
using System;
using System.Collections.Generic;
using System.Linq;




using Android.App;
using Android.OS;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using ELRIZA.MVC.BO;
using Java.IO;
using Java.Util;
using Android.Content.PM;
using Android.Webkit;
using Android.Net;

namespace ELRIZA
{
	/// <summary>
	/// Lists the files under the public Pictures/DalriRexFile directory and its subfolders, and
	/// opens a file with a viewer app.
	/// </summary>
	[Activity (Label = "File_List",ConfigurationChanges=ConfigChanges.Orientation | ConfigChanges.ScreenSize)]			
	public class File_List : MENU
	{
		ImageButton BT ;
		/// <summary>
		/// Entries of the current listing; inside a subfolder, index 0 is the parent folder, used
		/// to walk back up.
		/// </summary>
		protected IList<Java.IO.File> Books;
		protected ListView BooksListView;
		protected File_list_adaptor BookListAdapter;
		bool Close=true;

		Java.IO.File _dir = null;

		protected override void OnCreate (Bundle bundle)
		{
			
			base.OnCreate (bundle);

			Load ();

			 


		}

		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
		{
			
			base.OnConfigurationChanged(newConfig);
			Load ();

		}

		private void Load()
		{


			// Detaching first keeps the F2 handler from being attached twice when Load reruns
			// after a rotation.
			OnKeyDownF -= HandleOnKeyDownF;
			View v = View.Inflate(this, Resource.Layout.File_List, null);
			ViewSwitcher mViewSwitcher = FindViewById<ViewSwitcher>(Resource.Id.view_switcher);
			mViewSwitcher.AddView(v);


			BT =FindViewById<ImageButton>(Resource.Id.imageButton_MENU);



			LoadMenu (Resource.Layout.slidingmenumenu );
			// The extra menus, the F2 key handler and the Home button are wired only when the
			// current layout has no layout_MENU_TOP view.
			if (FindViewById<ViewSwitcher> (Resource.Id.layout_MENU_TOP) == null) {



					LoadMenuContext1 (Resource.Layout.slidingmenumenu_context1);
					LoadMenuContext2 (Resource.Layout.slidingmenumenu_context2);


					OnKeyDownF += HandleOnKeyDownF;
					FindViewById<Button>(Resource.Id.buttonHome).Click += ClickHome;

			}

			BooksListView =FindViewById<ListView>(Resource.Id.BooksListView);
			BooksListView.ItemClick+= FileItemClick;
			//populate the listview with data
			PopulateTable ("");


			SetCurrentMenu(Resource.Id.layoutloadsheetmenu1);






		}

		private void HandleOnKeyDownF(Keycode keycode)
		{
			 
			if ( (int)keycode == 131) {// phone F2
				FindViewById<Button> (Resource.Id.buttonHome).PerformClick ();
			}
		}
        
        
		protected override void OnStop () 
		{
			Android.OS.PowerManager pm = Android.OS.PowerManager.FromContext (this);
			base.OnStop ();

			// The extra Finish call is made only when the screen is on and the activity is already
			// finishing, and it is skipped once after a list tap has cleared Close.
			if (pm.IsScreenOn && this.IsFinishing ) {

				if (Close) {
					base.Finish ();

				}
				Close = true;
    
			}



		}



		void HandleClick (object sender, EventArgs e)
		{
			Intent intent_view = new Intent ();
			intent_view.SetClass (this, typeof(MAIN_APP_SCREEN));
			StartActivity (intent_view);
			Finish ();
		}


		private void FileItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
		{
			
				Close=false;
				Java.IO.File _Cur =Books[e.Position];
				if(_Cur.IsFile){
					String type="";
					// Builds the extension by walking the name backwards until a dot: "report.pdf"
					// gives "pdf", while a name without a dot yields the whole name.
					for(int _cnt=_Cur.Name .Length;_cnt>0;_cnt--){
						if( _Cur.Name.ToCharArray()[_cnt-1]=='.')
							break;
						type=_Cur.Name.ToCharArray()[_cnt-1]+ type;
					}
					// MimeTypeMap returns null for an unknown extension, and the intent then
					// carries no type.
					type =  MimeTypeMap.Singleton.GetMimeTypeFromExtension(type);
					Intent intent = new Intent(Intent.ActionView);
					intent.SetDataAndType(Android.Net.Uri.FromFile(_Cur), type);
					Intent.CreateChooser(intent, "Open File");

					try
					{
						StartActivity(intent);
					}
					catch {
						 
					}

				}else {
					_dir = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures), "DalriRexFile");
                    // Tapping an entry that is the root itself lists it through the empty path, so
                    // no parent entry appears.
                    if (_dir.Path != _Cur.Path)
                        PopulateTable(_Cur.Path);
					else 
						PopulateTable ("");
				}

		}

		void ClickHome (object sender, EventArgs e)
		{
			Intent intent_view = new Intent ();
			intent_view.SetClass (this, typeof(MAIN_APP_SCREEN));
			StartActivity (intent_view);
			Finish ();
		}

		private void MENU_CLICK(object sender, EventArgs e) {
			ShowMenu ();

		}

		private void MENU_CLICK_CLOSE(object sender, EventArgs e) {
			Toggle ();
		}

		private void  PopulateTable(string FOLDER)
		{
            try
            {
                Books = new List<Java.IO.File>();

                _dir = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures), "DalriRexFile");

                if (FOLDER != "")
                {
                    string _parent = _dir.AbsolutePath;
                    _dir = new Java.IO.File(FOLDER);
                    if (FOLDER != _parent)
                        Books.Add(_dir.ParentFile);
                }

                if (!_dir.Exists())
                    _dir.Mkdirs();


                int count = 0;
                foreach (Java.IO.File _file in _dir.ListFiles() ?? new Java.IO.File[0])
                {
                    if (_file.IsFile)
                    {
                        Books.Add(_file);
                        count++;
                    }
                    else
                    {
                        // Empty folders are hidden. Non-empty ones are inserted ahead of the
                        // files, after the parent entry if there is one, so they end up in reverse
                        // listing order: root children a.jpg, X, Y give [Y, X, a.jpg].
                        if (_file.ListFiles()?.Count() > 0)
                        {
                            if (FOLDER != "")
                                Books.Insert(1, _file);
                            else
                                Books.Insert(0, _file);
                        }
                    }
                }
                BookListAdapter = new File_list_adaptor(this, Books);
                BooksListView.Adapter = BookListAdapter;

                // Only files are counted, giving e.g. "Files  (3)"; with no files the header is
                // blank.
                if (count > 0)
                {
                    FindViewById<TextView>(Resource.Id.TV_files).Text = "Files ";
                    FindViewById<TextView>(Resource.Id.TV_files).Text += " (" + count.ToString() + ")";
                }
                else
                {
                    FindViewById<TextView>(Resource.Id.TV_files).Text = "";
                }
            }catch { }
		}




	}
}
