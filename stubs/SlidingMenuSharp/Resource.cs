// Stand-in of SlidingMenuSharp's Resource class: the library's resource ids, assigned by the app's
// Resource.UpdateIdValues.
namespace SlidingMenuSharp
{
    public partial class Resource
    {
        public partial class Attribute
        {
            public static int behindOffset;
            public static int behindScrollScale;
            public static int behindWidth;
            public static int fadeDegree;
            public static int fadeEnabled;
            public static int mode;
            public static int selectorDrawable;
            public static int selectorEnabled;
            public static int shadowDrawable;
            public static int shadowWidth;
            public static int touchModeAbove;
            public static int touchModeBehind;
            public static int viewAbove;
            public static int viewBehind;
        }

        public partial class Id
        {
            public static int fullscreen;
            public static int left;
            public static int margin;
            public static int right;
            public static int selected_view;
            public static int slidingmenumain;
        }

        public partial class Layout
        {
            public static int slidingmenumain;
        }

        public partial class Styleable
        {
            /// <summary>
            /// In this stub the array stays null until the app's Resource.UpdateIdValues sets it,
            /// whereas the library's generated Resource class starts it filled with the attribute
            /// ids.
            /// </summary>
            public static int[] SlidingMenu;
            public static int SlidingMenu_behindOffset;
            public static int SlidingMenu_behindScrollScale;
            public static int SlidingMenu_behindWidth;
            public static int SlidingMenu_fadeDegree;
            public static int SlidingMenu_fadeEnabled;
            public static int SlidingMenu_mode;
            public static int SlidingMenu_selectorDrawable;
            public static int SlidingMenu_selectorEnabled;
            public static int SlidingMenu_shadowDrawable;
            public static int SlidingMenu_shadowWidth;
            public static int SlidingMenu_touchModeAbove;
            public static int SlidingMenu_touchModeBehind;
            public static int SlidingMenu_viewAbove;
            public static int SlidingMenu_viewBehind;
        }
    }
}
