// Stand-in of SlidingMenuSharp (the side menu): SlidingActivity with a behind view that FindViewById
// also searches, and the SlidingMenu that shows or hides it.
using System.Collections.Generic;
using Android.Views;

namespace SlidingMenuSharp
{
    public enum TouchMode
    {
        Margin = 0,
        Fullscreen = 1,
        None = 2
    }

    /// <summary>
    /// The side menu's state: whether the behind view is showing.
    /// </summary>
    public class SlidingMenu : Java.Lang.Object
    {
        public TouchMode TouchModeAbove { get; set; }
        public int BehindOffsetRes { get; set; }

        /// <summary>
        /// Whether a swipe can open the menu; Toggle and ShowMenu work either way.
        /// </summary>
        public bool IsSlidingEnabled { get; set; } = true;

        public bool IsMenuShowing { get; private set; }

        public void Toggle()
        {
            IsMenuShowing = !IsMenuShowing;
        }

        public void ShowMenu()
        {
            IsMenuShowing = true;
        }

        public void ShowContent()
        {
            IsMenuShowing = false;
        }
    }
}

namespace SlidingMenuSharp.App
{
    public class SlidingActivity : Android.App.Activity, DeviceStandIn.IScreenParts
    {
        readonly SlidingMenu slidingMenu = new SlidingMenu();
        View behindView;

        public SlidingMenu SlidingMenu { get { return slidingMenu; } }

        /// <summary>
        /// The side menu's view (set by SetBehindContentView).
        /// </summary>
        public View BehindView { get { return behindView; } }

        public void SetBehindContentView(int layoutResID)
        {
            behindView = DeviceStandIn.Layouts.Inflate(this, layoutResID, null, false);
        }

        public void SetBehindContentView(View view)
        {
            behindView = view;
        }

        /// <summary>
        /// The content view first, then the side menu.
        /// </summary>
        public override View FindViewById(int id)
        {
            View view = base.FindViewById(id);
            if (view == null && behindView != null)
            {
                view = behindView.FindViewById(id);
            }
            return view;
        }

        public void Toggle()
        {
            slidingMenu.Toggle();
        }

        public void ShowMenu()
        {
            slidingMenu.ShowMenu();
        }

        public void ShowContent()
        {
            slidingMenu.ShowContent();
        }

        /// <summary>
        /// On the screen: the side menu when it is showing, over the content.
        /// </summary>
        IEnumerable<View> DeviceStandIn.IScreenParts.ExtraViews
        {
            get
            {
                if (slidingMenu.IsMenuShowing && behindView != null)
                {
                    yield return behindView;
                }
            }
        }
    }
}
