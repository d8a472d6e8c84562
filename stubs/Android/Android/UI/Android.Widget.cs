// Stand-in of Mono.Android's Android.Widget views: text views and buttons, images, containers and switchers,
// seek bars and number pickers. They keep their state and raise their events; the device reads and acts on them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";
        IInputFilter[] filters = new IInputFilter[0];

        public TextView(Context context)
            : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        /// <summary>
        /// Setting the text raises TextChanged (as a user's typing does); a length filter cuts it to its length.
        /// </summary>
        public virtual string Text
        {
            get { return text; }
            set
            {
                string before = text;
                string now = value ?? "";
                foreach (var f in filters.OfType<InputFilterLengthFilter>())
                {
                    if (now.Length > f.Max)
                    {
                        now = now.Substring(0, f.Max);
                    }
                }
                text = now;
                if (TextChanged != null)
                {
                    TextChanged(this, new TextChangedEventArgs(now, 0, before.Length, now.Length));
                }
            }
        }

        public string Hint { get; set; }

        public InputTypes InputType { get; set; } = InputTypes.ClassText;

        public Typeface Typeface { get; set; }

        public GravityFlags Gravity { get; set; }

        Color textColor = Color.Black;

        /// <summary>
        /// The drawables left, top, right and bottom of the text.
        /// </summary>
        readonly Drawable[] compound = new Drawable[4];

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public void SetText(int resid)
        {
            Text = Resources.GetString(resid);
        }

        public void SetText(int resid, BufferType type)
        {
            SetText(resid);
        }

        public void SetText(string text, BufferType type)
        {
            Text = text;
        }

        public int Length()
        {
            return Text.Length;
        }

        public void SetTextColor(Color color)
        {
            textColor = color;
        }

        public void SetFilters(IInputFilter[] filters)
        {
            this.filters = filters ?? new IInputFilter[0];
        }

        public void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            compound[0] = left;
            compound[1] = top;
            compound[2] = right;
            compound[3] = bottom;
        }

        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            // Only stores the drawables; Android first sets each drawable's bounds to its
            // intrinsic width and height, which this stub never does.
            SetCompoundDrawables(left, top, right, bottom);
        }

        public enum BufferType
        {
            Normal = 0
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context)
            : base(context)
        {
            Clickable = true;
            Focusable = true;
        }

        public EditText(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Clickable = true;
            Focusable = true;
        }
    }

    public class Button : TextView
    {
        public Button(Context context)
            : base(context)
        {
            Clickable = true;
        }

        public Button(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Clickable = true;
        }

        public bool Pressed { get; set; }
    }

    public abstract class CompoundButton : Button
    {
        bool isChecked;

        protected CompoundButton(Context context)
            : base(context)
        {
        }

        protected CompoundButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }

        /// <summary>
        /// A tap toggles the box, then the Click subscribers run.
        /// </summary>
        public override bool PerformClick()
        {
            Toggle();
            base.PerformClick();
            // Always returns true in this stub; Android returns whether a click listener ran.
            return true;
        }

        public void Toggle()
        {
            // Any checked box becomes unchecked on a tap here, radio buttons included. On Android
            // a RadioButton's Toggle does nothing once it is checked, so tapping a checked radio
            // button leaves it checked.
            Checked = !Checked;
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context)
            : base(context)
        {
        }

        public CheckBox(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context)
            : base(context)
        {
        }

        public RadioButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context)
            : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        /// <summary>
        /// What the view shows: a resource drawable, a bitmap or another drawable.
        /// </summary>
        public Drawable Drawable { get; private set; }

        public int ImageLevel { get; private set; }

        public void SetImageResource(int resId)
        {
            Drawable = ResourceDrawable.Of(resId);
        }

        public void SetImageLevel(int level)
        {
            ImageLevel = level;
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context)
            : base(context)
        {
            Clickable = true;
        }

        public ImageButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Clickable = true;
        }
    }

    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context)
            : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context)
            : base(context)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public Orientation Orientation { get; set; }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }
        }
    }

    /// <summary>
    /// A scroll view holds one child, as on Android.
    /// </summary>
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context)
            : base(context)
        {
        }

        public ScrollView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public bool DisallowIntercept { get; private set; }

        public override void AddView(View child, int index, ViewGroup.LayoutParams @params)
        {
            if (ChildCount > 0)
            {
                throw new Java.Lang.IllegalStateException("ScrollView can host only one direct child");
            }
            base.AddView(child, index, @params);
        }

        public override void RequestDisallowInterceptTouchEvent(bool disallowIntercept)
        {
            DisallowIntercept = disallowIntercept;
            base.RequestDisallowInterceptTouchEvent(disallowIntercept);
        }
    }

    /// <summary>
    /// Shows one child at a time: the first one added, then the one ShowNext/DisplayedChild picks;
    /// the others are Gone, as Android does.
    /// </summary>
    public class ViewAnimator : FrameLayout
    {
        int which;

        public ViewAnimator(Context context)
            : base(context)
        {
        }

        public ViewAnimator(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public int DisplayedChild
        {
            get { return which; }
            set
            {
                which = value;
                if (which >= ChildCount)
                {
                    which = 0;
                }
                else if (which < 0)
                {
                    which = ChildCount - 1;
                }
                for (int i = 0; i < ChildCount; i++)
                {
                    GetChildAt(i).Visibility = i == which ? ViewStates.Visible : ViewStates.Gone;
                }
            }
        }

        public void ShowNext()
        {
            DisplayedChild = which + 1;
        }

        internal override void OnChildAdded(View child)
        {
            child.Visibility = ChildCount == 1 ? ViewStates.Visible : ViewStates.Gone;
            if (ChildCount > 1 && IndexOfChildInternal(child) <= which)
            {
                DisplayedChild = which + 1;
            }
        }

        internal override void OnChildRemoved(View child, int index)
        {
            if (ChildCount == 0)
            {
                which = 0;
            }
            else if (index < which || which >= ChildCount)
            {
                DisplayedChild = Math.Max(0, which - 1);
            }
            else if (index == which)
            {
                DisplayedChild = which;
            }
        }

        int IndexOfChildInternal(View child)
        {
            for (int i = 0; i < ChildCount; i++)
            {
                if (GetChildAt(i) == child)
                {
                    return i;
                }
            }
            return -1;
        }
    }

    /// <summary>
    /// A switcher has two children at most, as on Android.
    /// </summary>
    public class ViewSwitcher : ViewAnimator
    {
        public ViewSwitcher(Context context)
            : base(context)
        {
        }

        public ViewSwitcher(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public override void AddView(View child, int index, ViewGroup.LayoutParams @params)
        {
            if (ChildCount >= 2)
            {
                throw new Java.Lang.IllegalStateException("Can't add more than 2 views to a ViewSwitcher");
            }
            base.AddView(child, index, @params);
        }
    }

    public class ProgressBar : View
    {
        int progress;

        public ProgressBar(Context context)
            : base(context)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        /// <summary>
        /// Setting Max below the current progress leaves the stored progress above it in this stub,
        /// and Progress reads back the old value. Android pulls the progress down to the new Max.
        /// </summary>
        public int Max { get; set; } = 100;

        public virtual int Progress
        {
            get { return progress; }
            set { progress = Math.Max(0, Math.Min(Max, value)); }
        }
    }

    public class SeekBar : ProgressBar
    {
        IOnSeekBarChangeListener listener;

        public SeekBar(Context context)
            : base(context)
        {
        }

        public SeekBar(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        /// <summary>
        /// Only Drag calls this listener here. Setting Progress from code calls nothing, while
        /// Android calls OnProgressChanged with fromUser false. Drag also reports a change when the
        /// value stays the same, which Android skips.
        /// </summary>
        public void SetOnSeekBarChangeListener(IOnSeekBarChangeListener l)
        {
            listener = l;
        }

        /// <summary>
        /// The user drags the bar to a value: start tracking, the progress change, stop tracking.
        /// </summary>
        internal void Drag(int value)
        {
            if (listener != null)
            {
                listener.OnStartTrackingTouch(this);
            }
            Progress = value;
            if (listener != null)
            {
                listener.OnProgressChanged(this, Progress, true);
                listener.OnStopTrackingTouch(this);
            }
        }

        public interface IOnSeekBarChangeListener
        {
            void OnProgressChanged(SeekBar seekBar, int progress, bool fromUser);
            void OnStartTrackingTouch(SeekBar seekBar);
            void OnStopTrackingTouch(SeekBar seekBar);
        }
    }

    public class NumberPicker : LinearLayout
    {
        int value;

        public NumberPicker(Context context)
            : base(context)
        {
        }

        public NumberPicker(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public int MinValue { get; set; }
        public int MaxValue { get; set; }
        public bool WrapSelectorWheel { get; set; } = true;

        public int Value
        {
            get { return Math.Max(MinValue, Math.Min(MaxValue, value)); }
            // Always clamps into MinValue..MaxValue and never reads WrapSelectorWheel. Android
            // wraps an out-of-range value around the range when the wheel wraps.
            set { this.value = Math.Max(MinValue, Math.Min(MaxValue, value)); }
        }
    }
}
