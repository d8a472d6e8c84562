// Stand-in of what a user sees and does on the device's screen: the view tree as text, taps, typing, picking
// rows and spinner items, drawing on a pad, and the open dialogs (pressing their buttons, picking their items,
// setting the pickers). The device console and the tests act through these.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace DeviceStandIn
{
    public static partial class Device
    {
        /// <summary>
        /// The open dialogs, top last.
        /// </summary>
        public static readonly List<Dialog> Dialogs = new List<Dialog>();
    }

    public static class Ui
    {
        // ---- What the screen shows ----

        /// <summary>
        /// The dialog on top, or null.
        /// </summary>
        public static Dialog TopDialog
        {
            get
            {
                lock (Device.Dialogs)
                {
                    return Device.Dialogs.Count == 0 ? null : Device.Dialogs[Device.Dialogs.Count - 1];
                }
            }
        }

        /// <summary>
        /// The whole screen as text: the top activity's views, then the open dialogs (top last).
        /// </summary>
        public static string Screen()
        {
            Settle();
            var sb = new StringBuilder();
            var top = Device.Top;
            if (top != null)
            {
                sb.AppendLine("[" + top.GetType().Name + "]");
            }
            foreach (var v in Device.ScreenViews)
            {
                sb.Append(Describe(v));
            }
            List<Dialog> dialogs;
            lock (Device.Dialogs)
            {
                dialogs = new List<Dialog>(Device.Dialogs);
            }
            foreach (var d in dialogs)
            {
                sb.Append(Describe(d));
            }
            return sb.ToString();
        }

        /// <summary>
        /// A view tree as text, one line a view that has an id or shows something: type, id name, text and
        /// state; list rows (built by the adapter) and spinner items under their view. Gone views are left out.
        /// </summary>
        public static string Describe(View root)
        {
            var sb = new StringBuilder();
            Describe(root, 0, sb);
            return sb.ToString();
        }

        static void Describe(View v, int depth, StringBuilder sb)
        {
            if (v == null || v.Visibility == ViewStates.Gone)
            {
                return;
            }
            string line = Line(v);
            if (line != null)
            {
                sb.Append(' ', depth * 2).AppendLine(line);
                depth++;
            }
            var list = v as AbsListView;
            if (list != null)
            {
                var rows = list.BuildRows();
                for (int i = 0; i < rows.Count; i++)
                {
                    sb.Append(' ', depth * 2).Append("[" + i + "] ").AppendLine(RowText(rows[i]));
                }
                return;
            }
            var spinner = v as AbsSpinner;
            if (spinner != null)
            {
                for (int i = 0; i < spinner.Count; i++)
                {
                    sb.Append(' ', depth * 2).Append(i == spinner.SelectedItemPosition ? "(*) " : "( ) ").Append(i + " ").AppendLine(RowText(spinner.RawAdapter.GetView(i, null, spinner)));
                }
                return;
            }
            var group = v as ViewGroup;
            if (group != null)
            {
                for (int i = 0; i < group.ChildCount; i++)
                {
                    Describe(group.GetChildAt(i), depth, sb);
                }
            }
        }

        static string Line(View v)
        {
            var parts = new List<string>();
            var text = v as TextView;
            if (text != null)
            {
                if (text.Text != "")
                {
                    parts.Add(Quote(text.Text));
                }
                else if (!string.IsNullOrEmpty(text.Hint))
                {
                    parts.Add("hint " + Quote(text.Hint));
                }
            }
            var box = v as CompoundButton;
            if (box != null)
            {
                parts.Add(box.Checked ? "[x]" : "[ ]");
            }
            var web = v as WebView;
            if (web != null && web.Data != null)
            {
                parts.Add(Quote(PageText(web.Data)));
            }
            var bar = v as ProgressBar;
            if (bar != null)
            {
                parts.Add(bar.Progress + "/" + bar.Max);
            }
            var picker = v as NumberPicker;
            if (picker != null)
            {
                parts.Add(picker.Value + " (" + picker.MinValue + ".." + picker.MaxValue + ")");
            }
            var image = v as ImageView;
            if (image != null && image.Drawable != null)
            {
                parts.Add("image " + image.Drawable + (image.ImageLevel != 0 ? " level " + image.ImageLevel : ""));
            }
            var list = v as AbsListView;
            if (list != null)
            {
                parts.Add(list.Count + " rows");
            }
            if (v.Visibility == ViewStates.Invisible)
            {
                parts.Add("(invisible)");
            }
            if (!v.Enabled)
            {
                parts.Add("(disabled)");
            }
            if (v.HasFocus)
            {
                parts.Add("(focus)");
            }
            bool shows = parts.Count > 0 || v is AdapterView;
            if (v.IdName == null && !shows)
            {
                return null;
            }
            return v.GetType().Name + (v.IdName != null ? " " + v.IdName : "") + (parts.Count > 0 ? " " + string.Join(" ", parts) : "");
        }

        static string Quote(string s)
        {
            return "\"" + s.Replace("\n", "\\n") + "\"";
        }

        static string PageText(string html)
        {
            string text = Regex.Replace(html, @"<(br|/p|/tr|/div|/h\d)[^>]*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]*>", " ");
            text = System.Net.WebUtility.HtmlDecode(text);
            text = Regex.Replace(text, @"[ \t]+", " ");
            return Regex.Replace(text, @"\s*\n\s*", "\n").Trim();
        }

        /// <summary>
        /// A row as one line: the texts its visible text views show, joined by " | ".
        /// </summary>
        public static string RowText(View row)
        {
            var texts = new List<string>();
            CollectTexts(row, texts);
            return string.Join(" | ", texts);
        }

        static void CollectTexts(View v, List<string> texts)
        {
            if (v == null || v.Visibility != ViewStates.Visible)
            {
                return;
            }
            var text = v as TextView;
            if (text != null && text.Text != "")
            {
                texts.Add(text.Text);
            }
            var group = v as ViewGroup;
            if (group != null)
            {
                for (int i = 0; i < group.ChildCount; i++)
                {
                    CollectTexts(group.GetChildAt(i), texts);
                }
            }
        }

        internal static TextView FirstTextView(View v)
        {
            if (v is TextView)
            {
                return (TextView)v;
            }
            var group = v as ViewGroup;
            if (group != null)
            {
                for (int i = 0; i < group.ChildCount; i++)
                {
                    var t = FirstTextView(group.GetChildAt(i));
                    if (t != null)
                    {
                        return t;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A dialog as text: title, message, items (checked ones marked), the picker's value, its buttons,
        /// then its own views.
        /// </summary>
        public static string Describe(Dialog dialog)
        {
            var sb = new StringBuilder();
            sb.AppendLine("<dialog" + (dialog.Title != null ? " " + Quote(dialog.Title) : "") + ">");
            var alert = dialog as AlertDialog;
            if (alert != null)
            {
                if (alert.Message != null)
                {
                    sb.AppendLine("  " + Quote(alert.Message));
                }
                if (alert is ProgressDialog)
                {
                    sb.AppendLine("  (in progress)");
                }
                var date = alert as DatePickerDialog;
                if (date != null)
                {
                    sb.AppendLine("  date " + date.Year + "-" + (date.MonthOfYear + 1).ToString("00") + "-" + date.DayOfMonth.ToString("00"));
                }
                var time = alert as TimePickerDialog;
                if (time != null)
                {
                    sb.AppendLine("  time " + time.HourOfDay.ToString("00") + ":" + time.Minute.ToString("00"));
                }
                if (alert.Items != null)
                {
                    for (int i = 0; i < alert.Items.Length; i++)
                    {
                        string mark = alert.Choice == AlertDialog.ChoiceKind.Multi ? (alert.CheckedItems[i] ? "[x] " : "[ ] ")
                            : alert.Choice == AlertDialog.ChoiceKind.Single ? (alert.CheckedItem == i ? "(*) " : "( ) ") : "";
                        sb.AppendLine("  " + mark + i + " " + alert.Items[i]);
                    }
                }
            }
            foreach (var b in dialog.Buttons)
            {
                sb.AppendLine("  [" + b.Key.ToString().ToLowerInvariant() + "] " + b.Value);
            }
            if (dialog.Content != null)
            {
                Describe(dialog.Content, 1, sb);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The view with this id name: in the top dialog's views first, then on the screen; null when none shows it.
        /// </summary>
        public static View Find(string idName)
        {
            Settle();
            var dialog = TopDialog;
            if (dialog != null && dialog.Content != null)
            {
                var v = Find(dialog.Content, idName);
                if (v != null)
                {
                    return v;
                }
            }
            foreach (var root in Device.ScreenViews)
            {
                var v = Find(root, idName);
                if (v != null)
                {
                    return v;
                }
            }
            return null;
        }

        /// <summary>
        /// The first view under root with this id name (visible ones before hidden ones).
        /// </summary>
        public static View Find(View root, string idName)
        {
            return FindIn(root, idName, true) ?? FindIn(root, idName, false);
        }

        static View FindIn(View v, string idName, bool visibleOnly)
        {
            if (v == null || (visibleOnly && v.Visibility != ViewStates.Visible))
            {
                return null;
            }
            if (v.IdName == idName)
            {
                return v;
            }
            var group = v as ViewGroup;
            if (group != null)
            {
                for (int i = 0; i < group.ChildCount; i++)
                {
                    var found = FindIn(group.GetChildAt(i), idName, visibleOnly);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        // ---- What the user does ----

        static void CheckCanTouch(View v)
        {
            for (var p = v; p != null; p = p.Parent as View)
            {
                if (p.Visibility != ViewStates.Visible)
                {
                    throw new InvalidOperationException((v.IdName ?? v.GetType().Name) + " is not visible");
                }
            }
            if (!v.Enabled)
            {
                throw new InvalidOperationException((v.IdName ?? v.GetType().Name) + " is disabled");
            }
        }

        /// <summary>
        /// A finger's tap on the view: a text field or a web view takes the focus; the touch goes down and up on the view
        /// (a clickable view clicks; a custom view gets its touches).
        /// </summary>
        public static void Tap(View v)
        {
            Settle();
            CheckCanTouch(v);
            float x = v.Width / 2f, y = v.Height / 2f;
            Runtime.Run(() =>
            {
                if (v is EditText || v is WebView)
                {
                    v.RequestFocus();
                }
                v.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, x, y, 0));
                v.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, x, y, 0));
            });
            Device.Pump();
            Settle();
        }

        /// <summary>
        /// The user enters a value: a text field gets the focus and the text (TextChanged); a number picker
        /// its number; a seek bar is dragged to it.
        /// </summary>
        public static void Type(View v, string text)
        {
            Settle();
            CheckCanTouch(v);
            var picker = v as NumberPicker;
            var bar = v as SeekBar;
            var field = v as TextView;
            if (picker == null && bar == null && field == null)
            {
                throw new InvalidOperationException((v.IdName ?? v.GetType().Name) + " takes no text");
            }
            Runtime.Run(() =>
            {
                if (picker != null)
                {
                    picker.Value = int.Parse(text);
                }
                else if (bar != null)
                {
                    bar.Drag(int.Parse(text));
                }
                else
                {
                    field.RequestFocus();
                    field.Text = text;
                }
            });
            Device.Pump();
            Settle();
        }

        /// <summary>
        /// The first view under a row that has a click handler, or null.
        /// </summary>
        static View Answering(View v)
        {
            var group = v as ViewGroup;
            for (int i = 0; group != null && i < group.ChildCount; i++)
            {
                View child = group.GetChildAt(i);
                if (child.Visibility == ViewStates.Visible)
                {
                    View found = child.HasClickHandlers ? child : Answering(child);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Row N of a list as the adapter builds it (GetView).
        /// </summary>
        public static View Row(AdapterView list, int position)
        {
            if (position < 0 || position >= list.Count)
            {
                throw new ArgumentOutOfRangeException("position", (list.IdName ?? "the list") + " has " + list.Count + " rows");
            }
            var rows = list.BuildRows();
            return rows[position];
        }

        /// <summary>
        /// Picks item N: a list's row is tapped (a clickable row clicks itself, any other raises the list's
        /// ItemClick); a spinner selects the item, as picking it from its drop-down does.
        /// </summary>
        public static void Pick(AdapterView view, int position)
        {
            Settle();
            CheckCanTouch(view);
            if (position < 0 || position >= view.Count)
            {
                throw new ArgumentOutOfRangeException("position", (view.IdName ?? "the list") + " has " + view.Count + " items");
            }
            if (view is AbsSpinner)
            {
                view.SetSelection(position);
            }
            else
            {
                var row = Row(view, position);
                // A clickable row with no handler of its own answers only where a child of it takes the click
                // (the finger lands on that child).
                var part = row.Clickable && !row.HasClickHandlers ? Answering(row) : null;
                if (part != null)
                {
                    Tap(part);
                }
                else if (row.Clickable || row.HasClickHandlers)
                {
                    Tap(row);
                }
                else
                {
                    Runtime.Run(() => view.PerformItemClick(row, position, view.RawAdapter.GetItemId(position)));
                }
            }
            Device.Pump();
            Settle();
        }

        /// <summary>
        /// Draws a stroke through the points (x0, y0, x1, y1, ...) on the view: down, moves, up. Without
        /// points, a zigzag across the view. The view is given the screen's size when it has none.
        /// </summary>
        public static void Stroke(View pad, params float[] points)
        {
            Settle();
            CheckCanTouch(pad);
            if (pad.Width == 0 || pad.Height == 0)
            {
                pad.Layout(Device.ScreenWidth, Device.ScreenHeight / 3);
            }
            if (points == null || points.Length < 4)
            {
                float w = pad.Width, h = pad.Height;
                points = new[] { w * 0.1f, h * 0.7f, w * 0.3f, h * 0.3f, w * 0.5f, h * 0.7f, w * 0.7f, h * 0.3f, w * 0.9f, h * 0.7f };
            }
            int n = points.Length / 2;
            Runtime.Run(() =>
            {
                for (int i = 0; i < n; i++)
                {
                    var action = i == 0 ? MotionEventActions.Down : i == n - 1 ? MotionEventActions.Up : MotionEventActions.Move;
                    pad.DispatchTouchEvent(MotionEvent.Obtain(0, 0, action, points[2 * i], points[2 * i + 1], 0));
                }
            });
            Device.Pump();
        }

        /// <summary>
        /// The drawing pad on the screen (the app's own view that takes touches), or null.
        /// </summary>
        public static View Pad()
        {
            foreach (var root in Device.ScreenViews)
            {
                var pad = FindPad(root);
                if (pad != null)
                {
                    return pad;
                }
            }
            return null;
        }

        static View FindPad(View v)
        {
            if (v == null || v.Visibility != ViewStates.Visible)
            {
                return null;
            }
            if (v.GetType().Assembly != typeof(View).Assembly)
            {
                var m = v.GetType().GetMethod("OnTouchEvent", new[] { typeof(MotionEvent) });
                if (m != null && m.DeclaringType.Assembly != typeof(View).Assembly)
                {
                    return v;
                }
            }
            var group = v as ViewGroup;
            if (group != null)
            {
                for (int i = 0; i < group.ChildCount; i++)
                {
                    var pad = FindPad(group.GetChildAt(i));
                    if (pad != null)
                    {
                        return pad;
                    }
                }
            }
            return null;
        }

        // ---- Dialogs ----

        static AlertDialog TopAlert()
        {
            var alert = TopDialog as AlertDialog;
            if (alert == null)
            {
                throw new InvalidOperationException("No dialog is open");
            }
            return alert;
        }

        /// <summary>
        /// Presses a button of the top dialog: its handler runs and the dialog closes.
        /// </summary>
        public static void Press(DialogButtonType which)
        {
            var dialog = TopDialog;
            if (dialog == null)
            {
                throw new InvalidOperationException("No dialog is open");
            }
            Runtime.Run(() => dialog.Press(which));
            Device.Pump();
            Settle();
        }

        /// <summary>
        /// Picks item N of the top dialog.
        /// </summary>
        public static void PickItem(int which)
        {
            var alert = TopAlert();
            Runtime.Run(() => alert.Pick(which));
            Device.Pump();
            Settle();
        }

        /// <summary>
        /// Sets the open date picker (month 1..12).
        /// </summary>
        public static void SetDate(int year, int month, int day)
        {
            var date = TopDialog as DatePickerDialog;
            if (date == null)
            {
                throw new InvalidOperationException("No date picker is open");
            }
            date.UpdateDate(year, month - 1, day);
        }

        /// <summary>
        /// Sets the open time picker.
        /// </summary>
        public static void SetTime(int hour, int minute)
        {
            var time = TopDialog as TimePickerDialog;
            if (time == null)
            {
                throw new InvalidOperationException("No time picker is open");
            }
            time.UpdateTime(hour, minute);
        }

        // ---- The runtime's hooks ----

        /// <summary>
        /// A key goes to the screen's focused view first (its KeyPress subscribers); true when it took it,
        /// otherwise the activity gets it.
        /// </summary>
        internal static bool KeyToFocus(Keycode code)
        {
            foreach (var root in Device.ScreenViews)
            {
                var focus = root.FindFocus();
                if (focus != null)
                {
                    bool down = focus.DispatchKeyEvent(new KeyEvent(KeyEventActions.Down, code));
                    bool up = focus.DispatchKeyEvent(new KeyEvent(KeyEventActions.Up, code));
                    return down || up;
                }
            }
            return false;
        }

        /// <summary>
        /// An activity that is destroyed takes its dialogs with it.
        /// </summary>
        internal static void DismissDialogsOf(Context context)
        {
            List<Dialog> dialogs;
            lock (Device.Dialogs)
            {
                dialogs = Device.Dialogs.Where(d => d.Context == context).ToList();
            }
            foreach (var d in dialogs)
            {
                d.Dismiss();
            }
        }

        static readonly List<AdapterView> pending = new List<AdapterView>();

        internal static void NeedsLayout(AdapterView view)
        {
            lock (pending)
            {
                if (!pending.Contains(view))
                {
                    pending.Add(view);
                }
            }
        }

        /// <summary>
        /// A layout pass (as Android runs one after each change to the screen): the screen's views get the
        /// screen's size, and spinner selections made since the last pass are reported to their listeners.
        /// </summary>
        public static void Settle()
        {
            foreach (var root in Device.ScreenViews)
            {
                if (root.Width == 0)
                {
                    root.Layout(Device.ScreenWidth, Device.ScreenHeight);
                }
            }
            while (true)
            {
                AdapterView next;
                lock (pending)
                {
                    if (pending.Count == 0)
                    {
                        return;
                    }
                    next = pending[0];
                    pending.RemoveAt(0);
                }
                Runtime.Run(next.CheckSelectionChanged);
            }
        }
    }

    /// <summary>
    /// The window manager of the device's screen.
    /// </summary>
    internal class UiWindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get { return new Display(); } }
    }
}
