/*
 * Shows a settings page inside the shared MENU frame. It has sliders for screen brightness,
 * notification volume and music volume, the current device ID, and an orientation choice that is
 * saved to the current device record. Load inflates the page into the flipper, picks one of two
 * menu setups, wires the handlers and fills the sliders from the current system values. Each
 * slider is identified by its Tag, and its change is applied only when the touch ends. Every way
 * back starts MAIN_APP_SCREEN and finishes this activity.
 */
namespace ELRIZA
{
    using System;
    using Android.App;
    using Android.Content;
    using Android.Media;
    using Android.OS;
    using Android.Runtime;
    using Android.Views;
    using Android.Widget;

    using Scandit.Interfaces;
    using BO = ELRIZA.MVC.BO;

    [Android.App.Activity(Label = "Help_screen", ConfigurationChanges = Android.Content.PM.ConfigChanges.Locale | Android.Content.PM.ConfigChanges.Orientation)]
    public class Setting_Screen : MENU, SeekBar.IOnSeekBarChangeListener, AdapterView.IOnItemSelectedListener
    {
        private ImageButton BT;

        /// <summary>
        /// Read by OnStop. ClickPhome sets it to false, so the next qualifying OnStop skips Finish,
        /// and OnStop then sets it back to true.
        /// </summary>
        private bool Close = true;

        protected override void OnCreate(Bundle bundle)
        {
            // Any exception from base.OnCreate or Load is swallowed, so a failure leaves the
            // activity with whatever part of the page was already built.
            try
            {
                base.OnCreate(bundle);
                this.Load();
            }
            catch
            {
            }
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            // The attribute declares Locale and Orientation changes, so the activity is not
            // recreated on those changes and Load runs again to build the page.
            this.Load();
        }

        private void Load()
        {
            // Handlers are removed first so that a repeated Load does not subscribe them twice and
            // fire each key or menu press twice.
            this.OnKeyDownF -= this.HandleOnKeyDownF;
            this.OnMenuBtClick -= this.HandleOnMenuBtClick;
            View viewvs = View.Inflate(this, Resource.Layout.Setting, null);
            this.FindViewById<ViewSwitcher>(Resource.Id.flipper).AddView(viewvs);
            this.BT = this.FindViewById<ImageButton>(Resource.Id.BT);
            this.LoadMenu(Resource.Layout.main_menu_layout);

            // Whether the MenuAll view exists chooses the menu setup. Without it, the context
            // menus, function keys and the F4 button are used. With it, the main button image is
            // replaced and the menu button returns to the main screen.
            if (this.FindViewById<ViewSwitcher>(Resource.Id.MenuAll) == null)
            {
                this.LoadMenuContext1(Resource.Layout.cJOB_CONTEX_MENU);
                this.LoadMenuContext2(Resource.Layout.main_menu_JOB_Layout);
                this.OnKeyDownF += this.HandleOnKeyDownF;
                this.FindViewById<Button>(Resource.Id.F4).Click += this.HandleClick;
            }
            else
            {
                this.SetMainButtonImage(Resource.Drawable.reactive_menu);
                this.OnMenuBtClick += this.HandleOnMenuBtClick;
            }

            this.FindViewById<SeekBar>(Resource.Id.sb_b).SetOnSeekBarChangeListener(this);
            // The system brightness value seeds the slider, and Tag 1 marks this slider as
            // brightness for OnStopTrackingTouch.
            int curBrightnessValue = Android.Provider.Settings.System.GetInt(this.ContentResolver, Android.Provider.Settings.System.ScreenBrightness);
            this.FindViewById<SeekBar>(Resource.Id.sb_b).Tag = 1;
            this.FindViewById<SeekBar>(Resource.Id.sb_b).Progress = curBrightnessValue;
            this.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden | SoftInput.AdjustPan);
            this.FindViewById<TextView>(Resource.Id.Setting_TEXT_ID).Text = BO.BO_Device.GetCurrent().DeviceID;
            AudioManager am = (AudioManager)this.GetSystemService(Context.AudioService);
            int currentVolume = am.GetStreamVolume(Stream.Notification);
            int maxVolume = am.GetStreamMaxVolume(Stream.Notification);
            this.FindViewById<SeekBar>(Resource.Id.sb_v).Tag = 2;
            this.FindViewById<SeekBar>(Resource.Id.sb_v).SetOnSeekBarChangeListener(this);
            // Scales the stream volume to the 0..255 slider scale with integer math. For example,
            // 5 of a maximum of 7 gives 5*255/7 = 182.
            this.FindViewById<SeekBar>(Resource.Id.sb_v).Progress = currentVolume * 255 / maxVolume;
            currentVolume = am.GetStreamVolume(Stream.Music);
            maxVolume = am.GetStreamMaxVolume(Stream.Music);
            this.FindViewById<SeekBar>(Resource.Id.sb_r).Tag = 3;
            this.FindViewById<SeekBar>(Resource.Id.sb_r).SetOnSeekBarChangeListener(this);
            this.FindViewById<SeekBar>(Resource.Id.sb_r).Progress = currentVolume * 255 / maxVolume;
            // Hands the battery text view to DDD.BatLevel.
            DDD.BatLevel = this.FindViewById<TextView>(Resource.Id.BatLevel);
            string[] orientations = new string[3];
            orientations[0] = "Portrait";
            orientations[1] = "Landscape";
            orientations[2] = "Landscape Reverse";
            ArrayAdapter adapter = new ArrayAdapter(this, Resource.Layout.Setting_Orientation, orientations);
            this.FindViewById<Spinner>(Resource.Id.sp_o).Adapter = adapter;
            // Stored orientations are 1..3 and spinner positions are 0..2, so one is subtracted. A
            // stored 2 selects position 1, "Landscape".
            this.FindViewById<Spinner>(Resource.Id.sp_o).SetSelection(BO.BO_Device.GetCurrent().DeivceOrientation - 1);
            this.FindViewById<Spinner>(Resource.Id.sp_o).OnItemSelectedListener = this;
        }

        private void HandleOnMenuBtClick()
        {
            Intent intent = new Intent();
            intent.SetClass(this, typeof(MAIN_APP_SCREEN));
            this.StartActivity(intent);
            this.Finish();
        }

        public void OnNothingSelected(AdapterView parent)
        {
        }

        public void OnItemSelected(AdapterView parent, View view, int position, long id)
        {
            // Maps the position back to the stored 1..3 range and saves the device record at once.
            BO.BO_Device.GetCurrent().DeivceOrientation = position + 1;
            BO.BO_Device.GetCurrent().save();
        }

        public void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser)
        {
        }

        public void OnStartTrackingTouch(SeekBar seekBar)
        {
        }

        /// <summary>
        /// OnProgressChanged does nothing, so system settings are written only here, once the
        /// finger lifts. Each Tag selects which setting is written.
        /// </summary>
        public void OnStopTrackingTouch(SeekBar seekBar)
        {
            if ((int)seekBar.Tag == 1)
            {
                // Writes the system brightness and also sets the window brightness as a 0..1
                // fraction. Progress 128 gives 0.502. Progress 0 is replaced by 0.1, so the window
                // is never set to zero.
                Android.Provider.Settings.System.PutInt(this.ContentResolver, Android.Provider.Settings.System.ScreenBrightness, seekBar.Progress);
                var layout = this.Window.Attributes;
                float curBrightnessValue = seekBar.Progress / 255.0f;
                layout.ScreenBrightness = curBrightnessValue > 0 ? curBrightnessValue : 0.1f;
                this.Window.Attributes = layout;
            }

            if ((int)seekBar.Tag == 2)
            {
                AudioManager amgr = (AudioManager)this.GetSystemService(Context.AudioService);
                int maxV = amgr.GetStreamMaxVolume(Stream.Notification);
                // Reverses the load-time scaling with integer division. Progress 255 gives the
                // maximum, and progress 128 with a maximum of 15 gives 1920/255 = 7.
                int volume = (seekBar.Progress * maxV) / 255;
                // The PlaySound flag plays a sound at the new level as feedback.
                amgr.SetStreamVolume(Stream.Notification, volume, VolumeNotificationFlags.PlaySound);
            }

            if ((int)seekBar.Tag == 3)
            {
                AudioManager amgr = (AudioManager)this.GetSystemService(Context.AudioService);
                int maxV = amgr.GetStreamMaxVolume(Stream.Music);
                int volume = (seekBar.Progress * maxV) / 255;
                amgr.SetStreamVolume(Stream.Music, volume, VolumeNotificationFlags.PlaySound);
            }
        }

        private void HandleClick(object sender, EventArgs e)
        {
            Intent intent = new Intent();
            intent.SetClass(this, typeof(MAIN_APP_SCREEN));
            this.StartActivity(intent);
            this.Finish();
        }

        /// <summary>
        /// Maps hardware function keys to on-screen buttons: F1 to buttonA, F7 to F3, and F6 to F4,
        /// which returns to the main screen.
        /// </summary>
        private void HandleOnKeyDownF(Keycode keycode)
        {
            if (keycode == Keycode.F1)
            {
                this.FindViewById<Button>(Resource.Id.buttonA).PerformClick();
            }

            if (keycode == Keycode.F7)
            {
                this.FindViewById<Button>(Resource.Id.F3).PerformClick();
            }

            if (keycode == Keycode.F6)
            {
                this.FindViewById<Button>(Resource.Id.F4).PerformClick();
            }
        }

        protected override void OnStop()
        {
            // Get the Screen on status
            PowerManager pwMngr = PowerManager.FromContext(this);
            base.OnStop();

            if ((pwMngr.IsScreenOn & this.IsFinishing))
            {
                if (this.Close)
                {
                    this.Finish();
                }

                this.Close = true;
            }
        }

        private void MENU_CLICK(object sender, EventArgs e)
        {
            this.ShowMenu();
        }

        private void MENU_CLICK_CLOSE(object sender, EventArgs e)
        {
            this.Toggle();
        }

        private void ClickPhome(object sender, EventArgs e)
        {
            // Clears Close before the call screen opens, so the OnStop that follows does not
            // finish this activity.
            Close = false;
            this.HideContextMenu();
            Intent callIntent = new Intent(Intent.ActionCall);
            callIntent.SetData(Android.Net.Uri.Parse("tel:+440000000000"));
            StartActivity(callIntent);
        }

        private void ClickMessage(object sender, EventArgs e)
        {
            this.HideContextMenu();
            // Sends the text typed in EditTextMessage as a help message, then returns to the main
            // screen.
            BO.BO_Message_Out.SendHelpMessage(FindViewById<EditText>(Resource.Id.EditTextMessage).Text);

            Intent intent = new Intent();
            intent.SetClass(this, typeof(MAIN_APP_SCREEN));
            this.StartActivity(intent);
            this.Finish();
        }
    }
}
