/*
 * Lets the user look up a serialised stock item by make, model and number, and attach it to a
 * contact together with the serial passed in the intent. Each edit that leaves a field with at
 * least three characters calls BO_STOCK.SearchItem. Results come back through the static
 * ON_SERIAL_SEARCH_ITEM event, which fills the spinner and the LO list together. Saving posts a
 * STOCKITEMCREATE request with the contact, serial and chosen stock ID. On an Ok status it stores
 * the item locally, then returns to VAN_STOCK.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using ELRIZA.MVC.BO;
using Android.Text;
using ELRIZA.MVC.SQL;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace ELRIZA
{
	[Activity(Label = "Expense_Details", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
	public class VAN_STOCK_CONS_SERIAL : MENU, Android.Widget.AdapterView.IOnItemSelectedListener
	{
		ImageButton BT;
		int CONTACT_ID = 0;
		int JOB_ID = 0;
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			CONTACT_ID = Intent.GetIntExtra("CONTACT_ID", 0);
			// SERIAL must be read before Load, which copies it into TB_REF.
			SERIAL = Intent.GetStringExtra("SERIAL");
			JOB_ID = Intent.GetIntExtra("JOB_ID", 0);
			Load();
		}
		/// <summary>
		/// The activity attribute keeps orientation and screen-size changes from recreating the
		/// activity, so Load is run again here instead.
		/// </summary>
		public override void OnConfigurationChanged(Configuration newConfig)
		{

			base.OnConfigurationChanged(newConfig);

			Load();
		}

		private void Load()
		{
			// Handlers are detached first so that calling Load again does not attach them twice;
			// each branch below adds back the ones its menu layout uses.
			base.OnMenuBtClick -= new MENU.MENU_BT_CLICK(HandleOnMenuBtClick);
			base.OnBtPressedMenu -= new MENU.BTPRESSED(HandleOnBtPressedMenu);
			base.OnKeyDownF -= new MENU.KeyDownF(HandleOnKeyDownF);
			View CONTENT = View.Inflate(this, Resource.Layout.VAN_CS4, null);
			FindViewById<ViewSwitcher>(Resource.Id.CONTENT).AddView(CONTENT);
			BT = FindViewById<ImageButton>(Resource.Id.BT);

			base.LoadMenu(Resource.Layout.MENU_1);
			// After LoadMenu, a missing CONTENT_SWITCHER_MENU selects the context-menu buttons
			// with F-key shortcuts, and a present one selects the base class's main and menu
			// buttons. Either way, one control leads back through HandleOnMenuBtClick and one
			// saves through HandleOnBtPressedMenu.
			if (FindViewById<ViewSwitcher>(Resource.Id.CONTENT_SWITCHER_MENU) == null)
			{
				LoadMenuContext1(Resource.Layout.CONTEXT_MENU_1);
				LoadMenuContext2(Resource.Layout.CONTEXT_MENU_5);
				base.OnKeyDownF += new MENU.KeyDownF(HandleOnKeyDownF);
				FindViewById<Button>(Resource.Id.CONTEXT_MENU_CONTENT_1).Click += new EventHandler(HandleClick);
				FindViewById<Button>(Resource.Id.CONTEXT_MENU_CONTENT_2).Click += new EventHandler(HandleClick1);
			}
			else
			{
				base.SetMainButtonImage(Resource.Drawable.back);
				base.SetMainMenuButtonImage(Resource.Drawable.btnscan);
				base.OnMenuBtClick += new MENU.MENU_BT_CLICK(HandleOnMenuBtClick);
				base.OnBtPressedMenu += new MENU.BTPRESSED(HandleOnBtPressedMenu);
				base.LoadMenuContext(Resource.Layout.CONTEXT_MENU_3);
			}
			FindViewById<TextView>(Resource.Id.TB_REF).Text = (SERIAL);

			// All three fields feed a single search, which sends their current values together.
			FindViewById<TextView>(Resource.Id.TB_MAKE).TextChanged += new EventHandler<Android.Text.TextChangedEventArgs>(MAKECHANGE);
			FindViewById<TextView>(Resource.Id.TB_MODEL).TextChanged += new EventHandler<Android.Text.TextChangedEventArgs>(MODELCHANGE);
			FindViewById<TextView>(Resource.Id.TB_NUMBER).TextChanged += new EventHandler<Android.Text.TextChangedEventArgs>(NUMBERCHANGE);
			// This subscribes to a static event, so the handler is removed again in OnDestroy.
			// Unsubscribing first keeps repeated calls to Load from adding more subscriptions.
			ELRIZA.MVC.BO.BO_STOCK.ON_SERIAL_SEARCH_ITEM -= new ELRIZA.MVC.BO.BO_STOCK.SERIAL_SEARCH_ITEM(HandleON_SERIAL_SEARCH_ITEM);
			ELRIZA.MVC.BO.BO_STOCK.ON_SERIAL_SEARCH_ITEM += new ELRIZA.MVC.BO.BO_STOCK.SERIAL_SEARCH_ITEM(HandleON_SERIAL_SEARCH_ITEM);
			Window.SetSoftInputMode(SoftInput.StateAlwaysHidden | SoftInput.AdjustPan);
		}
		/// <summary>
		/// Moves the update onto the UI thread before touching views. LO and the spinner adapter
		/// get the same list, so Save can use a spinner position directly as an index into LO.
		/// </summary>
		void HandleON_SERIAL_SEARCH_ITEM(List<BO_STOCK_ITEM_SERIAL> LI)
		{
			RunOnUiThread(() =>
			{
			
			
				LO = LI;
				ArrayAdapter<BO_STOCK_ITEM_SERIAL> _adapter;
				_adapter = new ArrayAdapter<BO_STOCK_ITEM_SERIAL>(this, Resource.Layout.spinnerrow, LI);
				FindViewById<Spinner>(Resource.Id.SP_SELECT1).Adapter = _adapter;
			
			});
		}
		/// <summary>
		/// Serial from the intent. It is shown in TB_REF, whose text Save sends as the reference
		/// and stores as the item's Name.
		/// </summary>
		string SERIAL = "";
		void NUMBERCHANGE(object sender, TextChangedEventArgs e)
		{
			// A field reaching three characters starts a search: typing ABC triggers it while AB
			// does not. Each further character searches again.
			if (FindViewById<TextView>(Resource.Id.TB_NUMBER).Text.Length >= 3)
			{
				search();
			}
		}

		void MODELCHANGE(object sender, TextChangedEventArgs e)
		{
			if (FindViewById<TextView>(Resource.Id.TB_MODEL).Text.Length >= 3)
			{
				search();
			}
		}
		void MAKECHANGE(object sender, TextChangedEventArgs e)
		{
			if (FindViewById<TextView>(Resource.Id.TB_MAKE).Text.Length >= 3)
			{
				search();
			}
		}
		void search()
		{
			ELRIZA.MVC.BO.BO_STOCK.SearchItem(FindViewById<TextView>(Resource.Id.TB_MAKE).Text, FindViewById<TextView>(Resource.Id.TB_MODEL).Text, FindViewById<TextView>(Resource.Id.TB_NUMBER).Text, this);
		}
		void HandleClick1(object sender, EventArgs e)
		{
			HandleOnBtPressedMenu();
		}
		void HandleClick(object sender, EventArgs e)
		{
			HandleOnMenuBtClick();
		}



		/// <summary>
		/// F1 presses the back button and F7 the save button, mirroring the on-screen context menu.
		/// </summary>
		void HandleOnKeyDownF(Keycode keycode)
		{
			switch (keycode)
			{
				case Keycode.F1:
					FindViewById<Button>(Resource.Id.CONTEXT_MENU_CONTENT_1).PerformClick();
					break;
				case Keycode.F7:
					FindViewById<Button>(Resource.Id.CONTEXT_MENU_CONTENT_2).PerformClick();
					break;
			}
		}

		/// <summary>
		/// Navigates only when Save returns true. It passes the contact and this screen's job ID,
		/// the latter under the key JOB.
		/// </summary>
		void HandleOnBtPressedMenu()
		{
			if (Save())
			{
				Intent intent = new Intent();
				intent.SetClass(this, typeof(VAN_STOCK));
				intent.PutExtra("CONTACT_ID", CONTACT_ID);
				intent.PutExtra("JOB", JOB_ID);
				this.StartActivity(intent);
				this.Finish();
			}
		}

		private bool Save()
		{
			// SelectedItemPosition is -1 when nothing is selected, for example before any search
			// result has arrived.
			if (FindViewById<Spinner>(Resource.Id.SP_SELECT1).SelectedItemPosition >= 0)
			{
				// The query string carries the customer ID, the user ID, the STOCKITEMCREATE
				// action and the web user ID; the body is the serialised STOCK_NEW.
				string URL = String.Format(BO_Outbox.Server + "?C={0}&R={1}&M={2}&U={3}", BO_Device.GetCurrent().CustomerID, BO_User.GetCurrent().User_ID, "STOCKITEMCREATE", BO_User.GetCurrent().Web_User_ID);
				BO_STOCK_ITEM_SERIAL BSS = LO[FindViewById<Spinner>(Resource.Id.SP_SELECT1).SelectedItemPosition];
				STOCK_NEW SN = new STOCK_NEW();
				SN._CONTACT_ID = CONTACT_ID;
				SN._REF = FindViewById<TextView>(Resource.Id.TB_REF).Text;
				SN._STOCK_ID = BSS.StockId;
				string RES = ServerHelper.GetData(URL, JsonConvert.SerializeObject(SN));
				// A reply of ERROR, or any status other than Ok, skips the local insert. Save
				// still returns true below whenever an item was selected.
				if (RES != "ERROR")
				{
					JObject JS = JObject.Parse(RES);
					if ((string)JS["Status"] == "Ok")
					{
						BO_STOCK BS = new BO_STOCK();
						BS.JST_Consumable = false;
						// On success, the new record's ID arrives in the Error field and is parsed
						// as an integer.
						BS.JST_ID = Int32.Parse((string)JS["Error"]);
						BS.STOCK_ID = BSS.StockId;
						BS.Type = BSS.Make + " " + BSS.Model;
						BS.Ref = BSS.Number;
						BS.Usage = 0;
						BS.TYPE_ID = BSS.StockId;
						BS.Name = FindViewById<TextView>(Resource.Id.TB_REF).Text;
						BS.JST_QTY = 1;
						// The item is recorded as one non-consumable unit in the current user's
						// van and inserted with CONTACT_ID.
						BS.JST_VAN = ELRIZA.MVC.BO.BO_User.GetCurrent().FixedAssetID;
						BS.InsertConsumable(CONTACT_ID);
					}
				}
				return true;
			}
			else
			{
				// With no selection the user sees an error dialog and stays on this screen.
				Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
				alert.SetTitle(Resource.String.ERRORLOGIN);
				alert.SetIcon(Android.Resource.Drawable.IcDialogInfo);
				alert.SetMessage(Resource.String.ERROR1);
				alert.SetPositiveButton(Resource.String.POSITIVEBUTTONSTRING, delegate { });
				alert.Show();
				return false;
			}
		}
		/// <summary>
		/// Returns to VAN_STOCK with only the contact ID, without saving.
		/// </summary>
		void HandleOnMenuBtClick()
		{
			Intent intent = new Intent();
			intent.SetClass(this, typeof(VAN_STOCK));
			intent.PutExtra("CONTACT_ID", CONTACT_ID);
			this.StartActivity(intent);
			this.Finish();
		}


		/// <summary>
		/// After the base stop, an activity that is finishing while the screen is on calls Finish
		/// once more.
		/// </summary>
		protected override void OnStop()
		{
			var pm = PowerManager.FromContext(this);
			base.OnStop();

			if (pm.IsScreenOn && IsFinishing)
			{
				base.Finish();
			}
		}

		protected override void OnDestroy()
		{
			// Detaching here stops later search results from reaching this destroyed activity.
			ELRIZA.MVC.BO.BO_STOCK.ON_SERIAL_SEARCH_ITEM -= new ELRIZA.MVC.BO.BO_STOCK.SERIAL_SEARCH_ITEM(HandleON_SERIAL_SEARCH_ITEM);
			base.OnDestroy();
		}



		void MENU_CLICK(object sender, EventArgs e)
		{
			base.ShowMenu();
		}

		void MENU_CLICK_CLOSE(object sender, EventArgs e)
		{
			base.Toggle();
		}



		void LoadData()
		{
		}

		/// <summary>
		/// Assigned only by HandleON_SERIAL_SEARCH_ITEM, so it stays empty until the first search
		/// returns.
		/// </summary>
		List<BO_STOCK_ITEM_SERIAL> LO = new List<BO_STOCK_ITEM_SERIAL>();
		public void OnItemSelected(AdapterView parent, View view, int position, long id)
		{
		}
		public void OnNothingSelected(AdapterView parent)
		{
			
		}
	}
}
