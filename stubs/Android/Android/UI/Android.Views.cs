// Stand-in of Mono.Android's Android.Views: views are in-memory objects that keep their state (id, tag,
// visibility, enabled, focus, size, children) and raise their events when the device acts on them. No pixels.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public interface IViewParent
    {
        void RequestDisallowInterceptTouchEvent(bool disallowIntercept);
    }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;

        bool focused;
        int width, height;

        public View(Context context)
        {
            Context = context;
        }

        /// <summary>
        /// The attribute set is not read here. On Android this constructor applies the layout's XML
        /// attributes, such as id and padding, to the view; here the view keeps only its context.
        /// </summary>
        public View(Context context, IAttributeSet attrs)
            : this(context)
        {
        }

        /// <summary>
        /// Both attrs and defStyle are ignored here. Android applies them in this constructor.
        /// </summary>
        public View(Context context, IAttributeSet attrs, int defStyle)
            : this(context)
        {
        }

        public Context Context { get; private set; }

        public Android.Content.Res.Resources Resources
        {
            get { return Context.Resources; }
        }

        public virtual int Id { get; set; } = NoId;

        public virtual Java.Lang.Object Tag { get; set; }

        public virtual ViewStates Visibility { get; set; } = ViewStates.Visible;

        public virtual bool Enabled { get; set; } = true;

        public bool Clickable { get; set; }

        public bool Focusable { get; set; }

        /// <summary>
        /// This is only this view's own focus flag. On Android, HasFocus is also true for a group
        /// that contains the focused view; a group here gives false in that case.
        /// </summary>
        public bool HasFocus { get { return focused; } }

        public IViewParent Parent { get; internal set; }

        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }

        public virtual Drawable Background { get; set; }

        public int Width { get { return width; } }
        public int Height { get { return height; } }
        /// <summary>
        /// Both values come from the size given by Layout, because Measure does nothing here.
        /// Android sets the measured size in Measure, and its AndState form can also carry state
        /// bits; this one is only the height.
        /// </summary>
        public int MeasuredHeight { get { return height; } }
        public int MeasuredHeightAndState { get { return height; } }
        /// <summary>
        /// Only View can set these, and it never does, so both padding values stay 0. On Android
        /// they come from the layout or SetPadding.
        /// </summary>
        public int PaddingTop { get; private set; }
        public int PaddingBottom { get; private set; }

        public event EventHandler Click;
        public event EventHandler<KeyEventArgs> KeyPress;

        internal bool HasClickHandlers { get { return Click != null; } }
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<ViewAttachedToWindowEventArgs> ViewAttachedToWindow;

        /// <summary>
        /// A tap: the Click subscribers run; true when there was one.
        /// </summary>
        public virtual bool PerformClick()
        {
            if (Click == null)
            {
                return false;
            }
            Click(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// A key on this view: the KeyPress subscribers handle it unless they say not.
        /// </summary>
        public virtual bool DispatchKeyEvent(KeyEvent e)
        {
            if (KeyPress != null)
            {
                var args = new KeyEventArgs(true, e.KeyCode, e);
                KeyPress(this, args);
                if (args.Handled)
                {
                    return true;
                }
            }
            return false;
        }

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            return OnTouchEvent(e);
        }

        /// <summary>
        /// A view that takes clicks takes the touch; lifting the finger clicks it.
        /// </summary>
        public virtual bool OnTouchEvent(MotionEvent e)
        {
            // A disabled view gives false here. On Android a disabled clickable view still takes
            // the touch and returns true, but does not click.
            if (!Enabled || !(Clickable || Click != null))
            {
                return false;
            }
            if (e.Action == MotionEventActions.Up)
            {
                PerformClick();
            }
            return true;
        }

        /// <summary>
        /// Moves the focus of the view's tree to this view (FocusChange on the one that loses it, then on this one).
        /// </summary>
        public bool RequestFocus()
        {
            // The ancestors' DescendantFocusability is not checked. Unlike Android, a view under a
            // BlockDescendants group can still take focus here.
            if (!Focusable || Visibility != ViewStates.Visible)
            {
                return false;
            }
            if (focused)
            {
                return true;
            }
            var current = RootView.FindFocus();
            if (current != null)
            {
                current.SetFocus(false);
            }
            SetFocus(true);
            return true;
        }

        public virtual void ClearFocus()
        {
            if (focused)
            {
                SetFocus(false);
            }
        }

        void SetFocus(bool value)
        {
            focused = value;
            if (FocusChange != null)
            {
                FocusChange(this, new FocusChangeEventArgs(value));
            }
        }

        public virtual View FindFocus()
        {
            return focused ? this : null;
        }

        internal View RootView
        {
            get
            {
                View v = this;
                while (v.Parent is View)
                {
                    v = (View)v.Parent;
                }
                return v;
            }
        }

        public View FindViewById(int id)
        {
            if (id == NoId)
            {
                return null;
            }
            return FindViewTraversal(id);
        }

        /// <summary>
        /// As on Android, a view of another type under that id is an invalid cast.
        /// </summary>
        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            return Id == id ? this : null;
        }

        /// <summary>
        /// Invalidate, RequestLayout and RefreshDrawableState do nothing in this stub. Android
        /// schedules a redraw or layout pass for them; here nothing is drawn, and sizes change only
        /// through Layout.
        /// </summary>
        public void Invalidate()
        {
        }

        public void Invalidate(int l, int t, int r, int b)
        {
        }

        public void RequestLayout()
        {
        }

        public void RefreshDrawableState()
        {
        }

        public void SetBackgroundResource(int resid)
        {
            Background = resid == 0 ? null : new ResourceDrawable(resid);
        }

        public virtual void SetBackgroundColor(Color color)
        {
            Background = new ColorDrawable(color);
        }

        public void SetBackgroundDrawable(Drawable d)
        {
            Background = d;
        }

        /// <summary>
        /// Gives the view its size; OnSizeChanged runs when the size changes, and a group sizes its children alike.
        /// </summary>
        internal virtual void Layout(int w, int h)
        {
            int oldw = width, oldh = height;
            width = w;
            height = h;
            if (oldw != w || oldh != h)
            {
                OnSizeChanged(w, h, oldw, oldh);
            }
        }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
        }

        /// <summary>
        /// This does nothing, unlike Android, which measures the view and sets its measured size.
        /// MeasuredHeight keeps the size given by Layout.
        /// </summary>
        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        internal void RaiseAttached()
        {
            if (ViewAttachedToWindow != null)
            {
                ViewAttachedToWindow(this, new ViewAttachedToWindowEventArgs(this));
            }
        }

        /// <summary>
        /// The name of the view's id (from the layout), for the device's screen.
        /// </summary>
        internal string IdName;

        public static View Inflate(Context context, int resource, ViewGroup root)
        {
            return DeviceStandIn.Layouts.Inflate(context, resource, root, root != null);
        }

        public static class MeasureSpec
        {
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode)
            {
                return (size & 0x3fffffff) | (int)mode;
            }
        }

        public class KeyEventArgs : EventArgs
        {
            public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e)
            {
                Handled = handled;
                KeyCode = keyCode;
                Event = e;
            }

            public bool Handled { get; set; }
            public Keycode KeyCode { get; private set; }
            public KeyEvent Event { get; private set; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; private set; }
        }

        public class ViewAttachedToWindowEventArgs : EventArgs
        {
            public ViewAttachedToWindowEventArgs(View attachedView)
            {
                AttachedView = attachedView;
            }

            public View AttachedView { get; private set; }
        }
    }

    /// <summary>
    /// A layout that cannot be built (a missing class, a bad element), with where it failed.
    /// </summary>
    public class InflateException : Java.Lang.RuntimeException
    {
        public InflateException(string message)
            : base(message)
        {
        }

        internal InflateException(string message, System.Exception cause)
            : base(message + Environment.NewLine + cause)
        {
        }
    }

    public enum MeasureSpecMode
    {
        Unspecified = 0
    }

    public enum DescendantFocusability
    {
        BeforeDescendants = 0x20000,
        BlockDescendants = 0x60000
    }

    public abstract class ViewGroup : View, IViewParent
    {
        readonly List<View> children = new List<View>();

        protected ViewGroup(Context context)
            : base(context)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public DescendantFocusability DescendantFocusability { get; set; } = DescendantFocusability.BeforeDescendants;

        public event EventHandler<ChildViewAddedEventArgs> ChildViewAdded;

        public int ChildCount { get { return children.Count; } }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        public void AddView(View child)
        {
            AddView(child, -1, child.LayoutParameters);
        }

        public void AddView(View child, int width, int height)
        {
            AddView(child, -1, new LayoutParams(width, height));
        }

        public void AddView(View child, LayoutParams @params)
        {
            AddView(child, -1, @params);
        }

        /// <summary>
        /// On Android a view has one parent: adding one that has a parent throws. A child added to a
        /// group that has a size gets that size.
        /// </summary>
        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            if (child.Parent != null)
            {
                throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            }
            if (@params != null)
            {
                child.LayoutParameters = @params;
            }
            if (index < 0 || index > children.Count)
            {
                children.Add(child);
            }
            else
            {
                children.Insert(index, child);
            }
            child.Parent = this;
            if (Width > 0 && Height > 0)
            {
                child.Layout(Width, Height);
            }
            OnChildAdded(child);
            if (ChildViewAdded != null)
            {
                ChildViewAdded(this, new ChildViewAddedEventArgs(this, child));
            }
            child.RaiseAttached();
        }

        internal virtual void OnChildAdded(View child)
        {
        }

        internal virtual void OnChildRemoved(View child, int index)
        {
        }

        public void RemoveView(View view)
        {
            int index = children.IndexOf(view);
            if (index < 0)
            {
                return;
            }
            children.RemoveAt(index);
            view.Parent = null;
            OnChildRemoved(view, index);
        }

        public virtual void RemoveAllViews()
        {
            while (children.Count > 0)
            {
                RemoveView(children[children.Count - 1]);
            }
        }

        public virtual void RequestDisallowInterceptTouchEvent(bool disallowIntercept)
        {
            if (Parent != null)
            {
                Parent.RequestDisallowInterceptTouchEvent(disallowIntercept);
            }
        }

        public override View FindFocus()
        {
            if (HasFocus)
            {
                return this;
            }
            foreach (var c in children)
            {
                var f = c.FindFocus();
                if (f != null)
                {
                    return f;
                }
            }
            return null;
        }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id)
            {
                return this;
            }
            foreach (var c in children)
            {
                var v = c.FindViewTraversal(id);
                if (v != null)
                {
                    return v;
                }
            }
            return null;
        }

        internal override void Layout(int w, int h)
        {
            base.Layout(w, h);
            // Every child gets the group's full size, whatever its LayoutParameters. Android sizes
            // and places each child from its layout parameters.
            foreach (var c in children)
            {
                c.Layout(w, h);
            }
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int FillParent = -1;
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class ChildViewAddedEventArgs : EventArgs
        {
            public ChildViewAddedEventArgs(View parent, View child)
            {
                Parent = parent;
                Child = child;
            }

            public View Parent { get; private set; }
            public View Child { get; private set; }
        }
    }

    /// <summary>
    /// Builds views from the layouts in Resources/layout (see DeviceStandIn.Layouts).
    /// </summary>
    public class LayoutInflater : Java.Lang.Object
    {
        public LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }

        public static LayoutInflater FromContext(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            return DeviceStandIn.Layouts.Inflate(Context, resource, root, attachToRoot);
        }
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1
    }

    [Flags]
    public enum SoftInput
    {
        StateAlwaysHidden = 3,
        AdjustResize = 16,
        AdjustPan = 32,
        AdjustNothing = 48
    }

    public enum WindowManagerTypes
    {
        Application = 2,
        SystemAlert = 2003
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams()
            : base(MatchParent, MatchParent)
        {
        }

        /// <summary>
        /// Below 0 the window follows the system setting; 0..1 overrides it for this window.
        /// </summary>
        public float ScreenBrightness { get; set; } = -1f;
        public WindowManagerTypes Type { get; set; } = WindowManagerTypes.Application;
        public SoftInput SoftInputMode { get; set; }
    }

    /// <summary>
    /// The window of an activity or a dialog: its attributes and its soft-input mode.
    /// </summary>
    public class Window : Java.Lang.Object
    {
        public Window(Context context)
        {
            Context = context;
            Attributes = new WindowManagerLayoutParams();
        }

        public Context Context { get; private set; }

        public WindowManagerLayoutParams Attributes { get; set; }

        public void SetSoftInputMode(SoftInput mode)
        {
            Attributes.SoftInputMode = mode;
        }

        public void SetType(WindowManagerTypes type)
        {
            Attributes.Type = type;
        }

        public IWindowManager WindowManager
        {
            get { return new DeviceStandIn.UiWindowManager(); }
        }
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    /// <summary>
    /// The device's screen (its size from the device profile).
    /// </summary>
    public class Display : Java.Lang.Object
    {
        public int Width { get { return DeviceStandIn.Device.ScreenWidth; } }
        public int Height { get { return DeviceStandIn.Device.ScreenHeight; } }

        public void GetSize(Point outSize)
        {
            outSize.X = Width;
            outSize.Y = Height;
        }
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEventActions Action { get; private set; }
        public Keycode KeyCode { get; private set; }
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3
    }

    public class MotionEvent : Java.Lang.Object
    {
        float x, y;

        MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// The downTime, eventTime and metaState arguments are dropped here. Android keeps them on
        /// the event.
        /// </summary>
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
        {
            return new MotionEvent(action, x, y);
        }

        public MotionEventActions Action { get; private set; }

        /// <summary>
        /// The device delivers each sample as its own event: none are batched.
        /// </summary>
        public int HistorySize { get { return 0; } }

        public float GetHistoricalX(int pos)
        {
            throw new Java.Lang.IllegalArgumentException("pos out of range");
        }

        public float GetHistoricalY(int pos)
        {
            throw new Java.Lang.IllegalArgumentException("pos out of range");
        }

        public float GetX()
        {
            return x;
        }

        public float GetY()
        {
            return y;
        }
    }
}
