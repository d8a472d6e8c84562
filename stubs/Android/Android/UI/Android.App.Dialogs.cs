// Stand-in of Mono.Android's dialogs (Android.App Dialog, AlertDialog and its Builder, ProgressDialog,
// DatePickerDialog, TimePickerDialog, DialogFragment) and the dialog interfaces of Android.Content.
// Show() puts a dialog on the device's dialog stack (DeviceStandIn.Device.Dialogs, top last); the device
// presses its buttons, picks its items and sets the pickers' values (DeviceStandIn.Ui).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.Content
{
    public interface IDialogInterface
    {
        void Cancel();
        void Dismiss();
    }

    public interface IDialogInterfaceOnMultiChoiceClickListener
    {
        void OnClick(IDialogInterface dialog, int which, bool isChecked);
    }

    public enum DialogButtonType
    {
        Neutral = -3,
        Negative = -2,
        Positive = -1
    }

    /// <summary>
    /// Which is the button (DialogButtonType) or the index of the item picked.
    /// </summary>
    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; private set; }
    }
}

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context)
        {
            Context = context;
            Window = new Window(context);
            Cancelable = true;
        }

        public Context Context { get; private set; }

        public Window Window { get; private set; }

        public bool IsShowing { get; private set; }

        internal string Title;
        internal bool Cancelable;

        /// <summary>
        /// The dialog's own view (SetContentView, or an alert's custom view).
        /// </summary>
        internal View Content;

        public event EventHandler DismissEvent;

        public void SetTitle(int titleId)
        {
            Title = DeviceStandIn.Strings.Get(titleId);
        }

        public void SetTitle(string title)
        {
            Title = title;
        }

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        public void SetContentView(int layoutResID)
        {
            Content = DeviceStandIn.Layouts.Inflate(Context, layoutResID, null, false);
        }

        public void SetContentView(View view)
        {
            Content = view;
        }

        public View FindViewById(int id)
        {
            return Content == null ? null : Content.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        /// <summary>
        /// Puts the dialog on top of the device's dialog stack.
        /// </summary>
        public virtual void Show()
        {
            if (IsShowing)
            {
                return;
            }
            IsShowing = true;
            lock (DeviceStandIn.Device.Dialogs)
            {
                DeviceStandIn.Device.Dialogs.Add(this);
            }
        }

        public void Dismiss()
        {
            if (!IsShowing)
            {
                return;
            }
            IsShowing = false;
            lock (DeviceStandIn.Device.Dialogs)
            {
                DeviceStandIn.Device.Dialogs.Remove(this);
            }
            if (DismissEvent != null)
            {
                DismissEvent(this, EventArgs.Empty);
            }
        }

        public event EventHandler CancelEvent;

        public void Cancel()
        {
            Dismiss();
            if (CancelEvent != null)
            {
                CancelEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Back on a dialog: it is cancelled when it is cancelable.
        /// </summary>
        internal virtual void OnBackPressed()
        {
            if (Cancelable)
            {
                Cancel();
            }
        }

        /// <summary>
        /// The buttons the device can press, by type, with their captions.
        /// </summary>
        internal virtual IList<KeyValuePair<DialogButtonType, string>> Buttons
        {
            get { return new List<KeyValuePair<DialogButtonType, string>>(); }
        }

        internal virtual void Press(DialogButtonType which)
        {
            throw new InvalidOperationException("this dialog has no " + which + " button");
        }
    }

    public class AlertDialog : Dialog
    {
        internal string Message;
        internal int Icon;
        internal string[] Items;
        internal bool[] CheckedItems;
        internal int CheckedItem = -1;
        internal ChoiceKind Choice;
        internal EventHandler<DialogClickEventArgs> ItemsHandler;
        internal IDialogInterfaceOnMultiChoiceClickListener MultiChoiceListener;
        internal readonly Dictionary<DialogButtonType, string> ButtonText = new Dictionary<DialogButtonType, string>();
        internal readonly Dictionary<DialogButtonType, EventHandler<DialogClickEventArgs>> ButtonHandler = new Dictionary<DialogButtonType, EventHandler<DialogClickEventArgs>>();

        internal enum ChoiceKind
        {
            None,
            Items,
            Single,
            Multi
        }

        protected AlertDialog(Context context)
            : base(context)
        {
        }

        /// <summary>
        /// The attribute id itself becomes the icon, in the same field SetIcon sets. Android
        /// instead resolves the attribute through the dialog's theme to a drawable resource and
        /// shows that.
        /// </summary>
        public void SetIconAttribute(int attrId)
        {
            Icon = attrId;
        }

        internal override IList<KeyValuePair<DialogButtonType, string>> Buttons
        {
            get
            {
                var list = new List<KeyValuePair<DialogButtonType, string>>();
                foreach (var b in new[] { DialogButtonType.Positive, DialogButtonType.Negative, DialogButtonType.Neutral })
                {
                    if (ButtonText.ContainsKey(b))
                    {
                        list.Add(new KeyValuePair<DialogButtonType, string>(b, ButtonText[b]));
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// A button press: its handler runs, then the dialog closes, as on Android.
        /// </summary>
        internal override void Press(DialogButtonType which)
        {
            if (!ButtonText.ContainsKey(which))
            {
                base.Press(which);
            }
            EventHandler<DialogClickEventArgs> handler;
            if (ButtonHandler.TryGetValue(which, out handler) && handler != null)
            {
                handler(this, new DialogClickEventArgs((int)which));
            }
            Dismiss();
        }

        /// <summary>
        /// Picks item N: a plain list closes after its handler; a single choice checks it; a multi choice toggles it.
        /// </summary>
        internal void Pick(int which)
        {
            if (Items == null || which < 0 || which >= Items.Length)
            {
                throw new ArgumentOutOfRangeException("which", "the dialog has no item " + which);
            }
            switch (Choice)
            {
                case ChoiceKind.Items:
                    if (ItemsHandler != null)
                    {
                        ItemsHandler(this, new DialogClickEventArgs(which));
                    }
                    Dismiss();
                    break;
                case ChoiceKind.Single:
                    CheckedItem = which;
                    if (ItemsHandler != null)
                    {
                        ItemsHandler(this, new DialogClickEventArgs(which));
                    }
                    break;
                case ChoiceKind.Multi:
                    CheckedItems[which] = !CheckedItems[which];
                    if (MultiChoiceListener != null)
                    {
                        MultiChoiceListener.OnClick(this, which, CheckedItems[which]);
                    }
                    break;
            }
        }

        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            readonly AlertDialog dialog;

            public Builder(Context context)
            {
                this.context = context;
                dialog = new AlertDialog(context);
            }

            public Builder SetTitle(int titleId)
            {
                dialog.SetTitle(titleId);
                return this;
            }

            public Builder SetTitle(string title)
            {
                dialog.SetTitle(title);
                return this;
            }

            public Builder SetMessage(int messageId)
            {
                dialog.Message = DeviceStandIn.Strings.Get(messageId);
                return this;
            }

            public Builder SetMessage(string message)
            {
                dialog.Message = message;
                return this;
            }

            public Builder SetIcon(int iconId)
            {
                dialog.Icon = iconId;
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                dialog.Cancelable = cancelable;
                return this;
            }

            public Builder SetView(View view)
            {
                dialog.Content = view;
                return this;
            }

            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton(DialogButtonType.Positive, DeviceStandIn.Strings.Get(textId), handler);
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton(DialogButtonType.Positive, text, handler);
            }

            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton(DialogButtonType.Negative, DeviceStandIn.Strings.Get(textId), handler);
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton(DialogButtonType.Negative, text, handler);
            }

            public Builder SetNeutralButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton(DialogButtonType.Neutral, DeviceStandIn.Strings.Get(textId), handler);
            }

            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton(DialogButtonType.Neutral, text, handler);
            }

            Builder SetButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.ButtonText[which] = text;
                dialog.ButtonHandler[which] = handler;
                return this;
            }

            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Items = items;
                dialog.Choice = ChoiceKind.Items;
                dialog.ItemsHandler = handler;
                return this;
            }

            public Builder SetSingleChoiceItems(string[] items, int checkedItem, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Items = items;
                dialog.Choice = ChoiceKind.Single;
                dialog.CheckedItem = checkedItem;
                dialog.ItemsHandler = handler;
                return this;
            }

            /// <summary>
            /// checkedItems is the caller's array: a pick toggles it in place, as on Android.
            /// </summary>
            public Builder SetMultiChoiceItems(string[] items, bool[] checkedItems, IDialogInterfaceOnMultiChoiceClickListener listener)
            {
                dialog.Items = items;
                dialog.Choice = ChoiceKind.Multi;
                dialog.CheckedItems = checkedItems ?? new bool[items.Length];
                dialog.MultiChoiceListener = listener;
                return this;
            }

            /// <summary>
            /// Every call returns the one dialog the builder made in its constructor, so later
            /// builder calls still change it. Android's Create builds a new AlertDialog from the
            /// builder's settings each time.
            /// </summary>
            public AlertDialog Create()
            {
                return dialog;
            }

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }

    public enum ProgressDialogStyle
    {
        Spinner = 0
    }

    /// <summary>
    /// A progress dialog stays on the device's dialog stack until the app cancels or dismisses it.
    /// </summary>
    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context)
            : base(context)
        {
        }

        internal ProgressDialogStyle Style;

        public void SetProgressStyle(ProgressDialogStyle style)
        {
            Style = style;
        }
    }

    /// <summary>
    /// Holds a date (month 0-based, as on Android); the device sets it, then OK raises DateSet.
    /// </summary>
    public class DatePickerDialog : AlertDialog
    {
        readonly EventHandler<DateSetEventArgs> callBack;

        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth)
            : base(context)
        {
            this.callBack = callBack;
            UpdateDate(year, monthOfYear, dayOfMonth);
            // The captions are fixed English text. Android takes them from its localized string
            // resources.
            ButtonText[DialogButtonType.Positive] = "OK";
            ButtonText[DialogButtonType.Negative] = "Cancel";
        }

        internal int Year, MonthOfYear, DayOfMonth;

        public void UpdateDate(int year, int monthOfYear, int dayOfMonth)
        {
            Year = year;
            MonthOfYear = monthOfYear;
            DayOfMonth = dayOfMonth;
        }

        public void UpdateDate(DateTime date)
        {
            UpdateDate(date.Year, date.Month - 1, date.Day);
        }

        /// <summary>
        /// The negative button only dismisses this dialog, so CancelEvent is not raised. Android's
        /// DatePickerDialog cancels on its negative button, as the TimePickerDialog here does.
        /// </summary>
        internal override void Press(DialogButtonType which)
        {
            if (which == DialogButtonType.Positive && callBack != null)
            {
                callBack(this, new DateSetEventArgs(Year, MonthOfYear, DayOfMonth));
            }
            base.Press(which);
        }

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(int year, int monthOfYear, int dayOfMonth)
            {
                Year = year;
                MonthOfYear = monthOfYear;
                DayOfMonth = dayOfMonth;
            }

            public int Year { get; private set; }
            public int MonthOfYear { get; private set; }
            public int DayOfMonth { get; private set; }

            public DateTime Date { get { return new DateTime(Year, MonthOfYear + 1, DayOfMonth); } }
        }
    }

    /// <summary>
    /// Holds a time; the device sets it, then OK raises TimeSet.
    /// </summary>
    public class TimePickerDialog : AlertDialog
    {
        readonly EventHandler<TimeSetEventArgs> callBack;

        /// <summary>
        /// is24HourView is ignored and kept nowhere. On Android it chooses the picker's 12- or
        /// 24-hour display.
        /// </summary>
        public TimePickerDialog(Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView)
            : base(context)
        {
            this.callBack = callBack;
            UpdateTime(hourOfDay, minute);
            ButtonText[DialogButtonType.Positive] = "OK";
            ButtonText[DialogButtonType.Negative] = "Cancel";
        }

        internal int HourOfDay, Minute;

        public void UpdateTime(int hourOfDay, int minuteOfHour)
        {
            HourOfDay = hourOfDay;
            Minute = minuteOfHour;
        }

        internal override void Press(DialogButtonType which)
        {
            if (which == DialogButtonType.Positive && callBack != null)
            {
                callBack(this, new TimeSetEventArgs(HourOfDay, Minute));
            }
            base.Press(which);
            // Its Cancel button cancels the dialog, as on Android.
            if (which == DialogButtonType.Negative)
            {
                Cancel();
            }
        }

        public interface IOnTimeSetListener
        {
            void OnTimeSet(TimePicker view, int hourOfDay, int minute);
        }

        public class TimeSetEventArgs : EventArgs
        {
            public TimeSetEventArgs(int hourOfDay, int minute)
            {
                HourOfDay = hourOfDay;
                Minute = minute;
            }

            public int HourOfDay { get; private set; }
            public int Minute { get; private set; }
        }
    }
}

namespace Android.Widget
{
    /// <summary>
    /// Only the constructors are kept. Unlike Android's TimePicker, this view holds no hour or
    /// minute and raises no time change.
    /// </summary>
    public class TimePicker : FrameLayout
    {
        public TimePicker(Context context)
            : base(context)
        {
        }

        public TimePicker(Context context, Android.Util.IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }
}
