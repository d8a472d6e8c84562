using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ELRIZA.MVC.BO;
using Android.Content.PM;
namespace ELRIZA
{
	/// <summary>
	/// Activity where a technician adds a consumable to the consignment of a contact: it is
	/// picked from the local catalogue (make, then model, then number) with a quantity, put on the
	/// user's van and moved from the contact (CONTACT, the server contact id). The job comes as JOB
	/// or JOB_ID depending on the caller and goes back to VAN_STOCK. Orientation and screen-size
	/// changes are handled in place, so OnConfigurationChanged reloads the layout instead.
	/// </summary>
	[Activity(Label = "VAN_STOCK_CONS_CREATE", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
	public class VAN_STOCK_CONS_CREATE : MENU, Android.Widget.AdapterView.IOnItemSelectedListener
	{
		int CONTACT_ID = 0;
		int JOB_ID = 0;
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			CONTACT_ID = Intent.GetIntExtra("CONTACT", 0);
			JOB_ID = Intent.GetIntExtra("JOB", Intent.GetIntExtra("JOB_ID", 0));
			Load();
		}
		public override void OnConfigurationChanged(Configuration newConfig)
		{

			base.OnConfigurationChanged(newConfig);

			Load();
		}

		private void Load()
		{
			// Unsubscribing first keeps the menu handlers from being attached twice when Load runs
			// again after a configuration change.
			base.OnMenuBtClick -= new MENU.MENU_BT_CLICK(HandleOnMenuBtClick);
			base.OnBtPressedMenu -= new MENU.BTPRESSED(HandleOnBtPressedMenu);
			base.OnKeyDownF -= new MENU.KeyDownF(HandleOnKeyDownF);
			View CONTENT = View.Inflate(this, Resource.Layout.Van_Stock_Create_Cons, null);
			FindViewById<ViewSwitcher>(Resource.Id.CONTENT).AddView(CONTENT);

			base.LoadMenu(Resource.Layout.MENU_1);
			// Which menu is built depends on the loaded layout, as on VAN_STOCK_CONS_SERIAL: the
			// context-menu branch wires F1 and F7 to the two buttons, and the other branch wires
			// the menu and back buttons.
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
				base.OnMenuBtClick += new MENU.MENU_BT_CLICK(HandleOnMenuBtClick);
				base.OnBtPressedMenu += new MENU.BTPRESSED(HandleOnBtPressedMenu);
				base.LoadMenuContext(Resource.Layout.CONTEXT_MENU_3);
			}

			FindViewById<Spinner>(Resource.Id.SP_MAKE).Adapter = new ArrayAdapter<string>(this, Resource.Layout.spinnerrow, BO_STOCK_CONS.GetAllMake());
			FindViewById<Spinner>(Resource.Id.SP_MAKE).OnItemSelectedListener = this;
			FindViewById<Spinner>(Resource.Id.SP_MODEL).OnItemSelectedListener = this;
			FindViewById<EditText>(Resource.Id.TB_QTY).Text = "1";
			Window.SetSoftInputMode(SoftInput.StateAlwaysHidden | SoftInput.AdjustPan);
		}

		/// <summary>
		/// A make fills the models of that make; a model fills the catalogue rows of that model,
		/// shown by their number.
		/// </summary>
		public void OnItemSelected(AdapterView parent, View view, int position, long id)
		{
			if (parent.Id == Resource.Id.SP_MAKE)
			{
				string Make = FindViewById<Spinner>(Resource.Id.SP_MAKE).SelectedItem.ToString();
				FindViewById<Spinner>(Resource.Id.SP_MODEL).Adapter = new ArrayAdapter<string>(this, Resource.Layout.spinnerrow, BO_STOCK_CONS.GetAllMakeModel(Make));
			}
			else
			{
				string Model = FindViewById<Spinner>(Resource.Id.SP_MODEL).SelectedItem.ToString();
				LO = BO_STOCK_CONS.GetAllMakeModelNumber(Model);
				FindViewById<Spinner>(Resource.Id.SP_NUMBER).Adapter = new ArrayAdapter<BO_STOCK_CONS>(this, Resource.Layout.spinnerrow, LO);
			}
		}
		public void OnNothingSelected(AdapterView parent)
		{
		}

		void HandleClick1(object sender, EventArgs e)
		{
			HandleOnBtPressedMenu();
		}
		void HandleClick(object sender, EventArgs e)
		{
			HandleOnMenuBtClick();
		}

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
		/// Returns to VAN_STOCK once the consumable is added.
		/// </summary>
		void HandleOnBtPressedMenu()
		{
			if (Save())
			{
				HandleOnMenuBtClick();
			}
		}

		/// <summary>
		/// Needs a catalogue row and a quantity above 0. The new row is a consumable on the
		/// user's van (FixedAssetID); InsertConsumable queues the STOCKMOVE from the contact and
		/// adds the quantity to a van row of the same stock when there is one.
		/// </summary>
		private bool Save()
		{
			int QTY = 0;
			if (FindViewById<Spinner>(Resource.Id.SP_NUMBER).SelectedItemPosition >= 0 && int.TryParse(FindViewById<EditText>(Resource.Id.TB_QTY).Text, out QTY) && QTY > 0)
			{
				BO_STOCK_CONS BSC = LO[FindViewById<Spinner>(Resource.Id.SP_NUMBER).SelectedItemPosition];
				BO_STOCK BS = new BO_STOCK();
				BS.JST_Consumable = true;
				BS.JST_ID = 0;
				BS.STOCK_ID = BSC.BoId;
				BS.Type = BSC.Make + " " + BSC.Model;
				BS.Ref = BSC.Number;
				BS.Usage = 0;
				BS.Name = BSC.Number;
				BS.JST_QTY = QTY;
				BS.JST_VAN = BO_User.GetCurrent().FixedAssetID;
				BS.InsertConsumable(CONTACT_ID);
				return true;
			}
			else
			{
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
		/// Goes back to VAN_STOCK of the same contact and job.
		/// </summary>
		void HandleOnMenuBtClick()
		{
			Intent intent = new Intent();
			intent.SetClass(this, typeof(VAN_STOCK));
			intent.PutExtra("CONTACT_ID", CONTACT_ID);
			intent.PutExtra("JOB_ID", JOB_ID);
			this.StartActivity(intent);
			this.Finish();
		}

		List<BO_STOCK_CONS> LO = new List<BO_STOCK_CONS>();
	}
}
