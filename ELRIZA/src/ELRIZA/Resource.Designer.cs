#pragma warning disable 1591

namespace ELRIZA
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues()
		{
			global::ELRIZA.MVC.Resource.String.library_name = global::ELRIZA.Resource.String.library_name;
			global::SlidingMenuSharp.Resource.Attribute.behindOffset = global::ELRIZA.Resource.Attribute.behindOffset;
			global::SlidingMenuSharp.Resource.Attribute.behindScrollScale = global::ELRIZA.Resource.Attribute.behindScrollScale;
			global::SlidingMenuSharp.Resource.Attribute.behindWidth = global::ELRIZA.Resource.Attribute.behindWidth;
			global::SlidingMenuSharp.Resource.Attribute.fadeDegree = global::ELRIZA.Resource.Attribute.fadeDegree;
			global::SlidingMenuSharp.Resource.Attribute.fadeEnabled = global::ELRIZA.Resource.Attribute.fadeEnabled;
			global::SlidingMenuSharp.Resource.Attribute.mode = global::ELRIZA.Resource.Attribute.mode;
			global::SlidingMenuSharp.Resource.Attribute.selectorDrawable = global::ELRIZA.Resource.Attribute.selectorDrawable;
			global::SlidingMenuSharp.Resource.Attribute.selectorEnabled = global::ELRIZA.Resource.Attribute.selectorEnabled;
			global::SlidingMenuSharp.Resource.Attribute.shadowDrawable = global::ELRIZA.Resource.Attribute.shadowDrawable;
			global::SlidingMenuSharp.Resource.Attribute.shadowWidth = global::ELRIZA.Resource.Attribute.shadowWidth;
			global::SlidingMenuSharp.Resource.Attribute.touchModeAbove = global::ELRIZA.Resource.Attribute.touchModeAbove;
			global::SlidingMenuSharp.Resource.Attribute.touchModeBehind = global::ELRIZA.Resource.Attribute.touchModeBehind;
			global::SlidingMenuSharp.Resource.Attribute.viewAbove = global::ELRIZA.Resource.Attribute.viewAbove;
			global::SlidingMenuSharp.Resource.Attribute.viewBehind = global::ELRIZA.Resource.Attribute.viewBehind;
			global::SlidingMenuSharp.Resource.Id.fullscreen = global::ELRIZA.Resource.Id.fullscreen;
			global::SlidingMenuSharp.Resource.Id.left = global::ELRIZA.Resource.Id.left;
			global::SlidingMenuSharp.Resource.Id.margin = global::ELRIZA.Resource.Id.margin;
			global::SlidingMenuSharp.Resource.Id.right = global::ELRIZA.Resource.Id.right;
			global::SlidingMenuSharp.Resource.Id.selected_view = global::ELRIZA.Resource.Id.selected_view;
			global::SlidingMenuSharp.Resource.Id.slidingmenumain = global::ELRIZA.Resource.Id.slidingmenumain;
			global::SlidingMenuSharp.Resource.Layout.slidingmenumain = global::ELRIZA.Resource.Layout.slidingmenumain;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu = global::ELRIZA.Resource.Styleable.SlidingMenu;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_behindOffset = global::ELRIZA.Resource.Styleable.SlidingMenu_behindOffset;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_behindScrollScale = global::ELRIZA.Resource.Styleable.SlidingMenu_behindScrollScale;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_behindWidth = global::ELRIZA.Resource.Styleable.SlidingMenu_behindWidth;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_fadeDegree = global::ELRIZA.Resource.Styleable.SlidingMenu_fadeDegree;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_fadeEnabled = global::ELRIZA.Resource.Styleable.SlidingMenu_fadeEnabled;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_mode = global::ELRIZA.Resource.Styleable.SlidingMenu_mode;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_selectorDrawable = global::ELRIZA.Resource.Styleable.SlidingMenu_selectorDrawable;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_selectorEnabled = global::ELRIZA.Resource.Styleable.SlidingMenu_selectorEnabled;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_shadowDrawable = global::ELRIZA.Resource.Styleable.SlidingMenu_shadowDrawable;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_shadowWidth = global::ELRIZA.Resource.Styleable.SlidingMenu_shadowWidth;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_touchModeAbove = global::ELRIZA.Resource.Styleable.SlidingMenu_touchModeAbove;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_touchModeBehind = global::ELRIZA.Resource.Styleable.SlidingMenu_touchModeBehind;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_viewAbove = global::ELRIZA.Resource.Styleable.SlidingMenu_viewAbove;
			global::SlidingMenuSharp.Resource.Styleable.SlidingMenu_viewBehind = global::ELRIZA.Resource.Styleable.SlidingMenu_viewBehind;
		}
		
		public class Array
		{
			
			// aapt resource value: 0x7f070000
			public const int LISTCURRENCY = 2131165184;
			
			static Array()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array()
			{
			}
		}
		
		public class Attribute
		{
			
			// aapt resource value: 0x7f010003
			public const int behindOffset = 2130771971;
			
			// aapt resource value: 0x7f010005
			public const int behindScrollScale = 2130771973;
			
			// aapt resource value: 0x7f010004
			public const int behindWidth = 2130771972;
			
			// aapt resource value: 0x7f01000e
			public const int customFont = 2130771982;
			
			// aapt resource value: 0x7f01000b
			public const int fadeDegree = 2130771979;
			
			// aapt resource value: 0x7f01000a
			public const int fadeEnabled = 2130771978;
			
			// aapt resource value: 0x7f010000
			public const int mode = 2130771968;
			
			// aapt resource value: 0x7f01000d
			public const int selectorDrawable = 2130771981;
			
			// aapt resource value: 0x7f01000c
			public const int selectorEnabled = 2130771980;
			
			// aapt resource value: 0x7f010008
			public const int shadowDrawable = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int shadowWidth = 2130771977;
			
			// aapt resource value: 0x7f010006
			public const int touchModeAbove = 2130771974;
			
			// aapt resource value: 0x7f010007
			public const int touchModeBehind = 2130771975;
			
			// aapt resource value: 0x7f010001
			public const int viewAbove = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int viewBehind = 2130771970;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public class Dimension
		{
			
			// aapt resource value: 0x7f060007
			public const int textSize10 = 2131099655;
			
			// aapt resource value: 0x7f060006
			public const int textSize100 = 2131099654;
			
			// aapt resource value: 0x7f06000d
			public const int textSize125 = 2131099661;
			
			// aapt resource value: 0x7f06000a
			public const int textSize15 = 2131099658;
			
			// aapt resource value: 0x7f06000b
			public const int textSize150 = 2131099659;
			
			// aapt resource value: 0x7f060003
			public const int textSize20 = 2131099651;
			
			// aapt resource value: 0x7f060002
			public const int textSize25 = 2131099650;
			
			// aapt resource value: 0x7f06000c
			public const int textSize30 = 2131099660;
			
			// aapt resource value: 0x7f060001
			public const int textSize35 = 2131099649;
			
			// aapt resource value: 0x7f060005
			public const int textSize40 = 2131099653;
			
			// aapt resource value: 0x7f060008
			public const int textSize5 = 2131099656;
			
			// aapt resource value: 0x7f060004
			public const int textSize50 = 2131099652;
			
			// aapt resource value: 0x7f060009
			public const int textSize7 = 2131099657;
			
			// aapt resource value: 0x7f060000
			public const int textSize75 = 2131099648;
			
			// aapt resource value: 0x7f06000e
			public const int textSizeM50 = 2131099662;
			
			// aapt resource value: 0x7f06000f
			public const int shadow_width = 2131099663;
			
			// aapt resource value: 0x7f060010
			public const int TAILLE_LIST1_ROW_DRIVE = 2131099664;
			
			// aapt resource value: 0x7f060011
			public const int TAILLE_LIST1_ROW_TOP = 2131099665;
			
			static Dimension()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension()
			{
			}
		}
		
		public class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int AndroidIcon = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int BackButtonBlackDarGrey = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int BackButtonBlueDarGrey = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int BackButtonBlueWhite = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int BackGroundSpinner = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int backText = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int backText2 = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int Bat10 = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int Bat100 = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int Bat20 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int Bat30 = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int Bat40 = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int Bat50 = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int Bat60 = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int Bat70 = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int Bat80 = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int Bat90 = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int ZendeVioLogo = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int BlueBorder = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int BlueCursor = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int BtLogin = 2130837524;
			
			// aapt resource value: 0x7f020272
			public const int color_black = 2130838130;
			
			// aapt resource value: 0x7f020273
			public const int color_blue = 2130838131;
			
			// aapt resource value: 0x7f020271
			public const int color_darkgrey = 2130838129;
			
			// aapt resource value: 0x7f020275
			public const int color_lightgrey = 2130838133;
			
			// aapt resource value: 0x7f02026f
			public const int color_one = 2130838127;
			
			// aapt resource value: 0x7f020270
			public const int color_two = 2130838128;
			
			// aapt resource value: 0x7f020274
			public const int color_white = 2130838132;
			
			// aapt resource value: 0x7f020015
			public const int dashboard_ideo_jobs = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int dashboard_ideo_kpi_0001 = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int dashboard_ideo_kpi_0002 = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int dashboard_ideo_kpi_0003 = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int dashboard_ideo_messages = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int flag = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int Icon = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int ideo_150x150_grey102_0056 = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int ideo_30x30_balck_0011 = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int ideo_30x30_balck_0030 = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int ideo_30x30_black_0028 = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int ideo_30x30_grey204_0015 = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int ideo_30x30_grey204_0016 = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int ideo_30x30_grey204_0019 = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int ideo_30x30_grey204_0021 = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int ideo_30x30_grey204_0022 = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int ideo_30x30_grey204_0023 = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int ideo_30x30_grey204_0050 = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int ideo_30x30_grey204_0051 = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int ideo_30x30_grey204_0057 = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int ideo_30x30_grey204_0058 = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int ideo_30x30_grey204_0059 = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int ideo_30x30_grey204_0060 = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int ideo_30x30_white_0001 = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int ideo_30x30_white_0002 = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int ideo_30x30_white_0003 = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int ideo_30x30_white_0004 = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int ideo_30x30_white_0005 = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int ideo_30x30_white_0006 = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int ideo_30x30_white_0007 = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int ideo_30x30_white_0008 = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int ideo_30x30_white_0009 = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int ideo_30x30_white_0010 = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int ideo_30x30_white_0011 = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int ideo_30x30_white_0012 = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int ideo_30x30_white_0013 = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int ideo_30x30_white_0014 = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int ideo_30x30_white_0015 = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int ideo_30x30_white_0016 = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int ideo_30x30_white_0017 = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int ideo_30x30_white_0018 = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int ideo_30x30_white_0019 = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int ideo_30x30_white_0022 = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int ideo_30x30_white_0023 = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int ideo_30x30_white_0024 = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int ideo_30x30_white_0025 = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int ideo_30x30_white_0026 = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int ideo_30x30_white_0028 = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int ideo_30x30_white_0030 = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int ideo_30x30_white_0031 = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int ideo_30x30_white_0032 = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int ideo_30x30_white_0033 = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int ideo_30x30_white_0034 = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int ideo_30x30_white_0035 = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int ideo_30x30_white_0036 = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int ideo_30x30_white_0038 = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int ideo_30x30_white_0039 = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int ideo_30x30_white_0043 = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int ideo_30x30_white_0044 = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int ideo_30x30_white_0049 = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int ideo_30x30_white_0050 = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int ideo_30x30_white_0051 = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int ideo_30x30_white_0053 = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int ideo_30x30_white_0054 = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int ideo_30x30_white_0057 = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int ideo_30x30_white_0058 = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int ideo_30x30_white_0059 = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int ideo_80x80_white_0016 = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int ideo_80x80_white_0019 = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int ideo_80x80_white_0056 = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int ideo_blue_36x36_0089 = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int ideo_cFFFFFF_b333333_0022 = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int ideo_darkgrey_24x24_0001 = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int ideo_darkgrey_24x24_0002 = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int ideo_darkgrey_24x24_0003 = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int ideo_darkgrey_24x24_0004 = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int ideo_darkgrey_24x24_0005 = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int ideo_darkgrey_24x24_0006 = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int ideo_darkgrey_24x24_0007 = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int ideo_darkgrey_24x24_0008 = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int ideo_darkgrey_24x24_0009 = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int ideo_darkgrey_24x24_0010 = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int ideo_darkgrey_24x24_0011 = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int ideo_darkgrey_24x24_0012 = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int ideo_darkgrey_24x24_0013 = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int ideo_darkgrey_24x24_0014 = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int ideo_darkgrey_24x24_0015 = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int ideo_darkgrey_24x24_0016 = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int ideo_darkgrey_24x24_0017 = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int ideo_darkgrey_24x24_0018 = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int ideo_darkgrey_24x24_0019 = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int ideo_darkgrey_24x24_0020 = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int ideo_darkgrey_24x24_0021 = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int ideo_darkgrey_24x24_0022 = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int ideo_darkgrey_24x24_0023 = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int ideo_darkgrey_24x24_0024 = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int ideo_darkgrey_24x24_0025 = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int ideo_darkgrey_24x24_0026 = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int ideo_darkgrey_24x24_0027 = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int ideo_darkgrey_24x24_0028 = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int ideo_darkgrey_24x24_0029 = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int ideo_darkgrey_24x24_0030 = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int ideo_darkgrey_24x24_0031 = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int ideo_darkgrey_24x24_0032 = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int ideo_darkgrey_24x24_0033 = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int ideo_darkgrey_24x24_0034 = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int ideo_darkgrey_24x24_0035 = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int ideo_darkgrey_24x24_0036 = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int ideo_darkgrey_24x24_0037 = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int ideo_darkgrey_24x24_0038 = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int ideo_darkgrey_24x24_0039 = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int ideo_darkgrey_24x24_0040 = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int ideo_darkgrey_24x24_0041 = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int ideo_darkgrey_24x24_0042 = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int ideo_darkgrey_24x24_0043 = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int ideo_darkgrey_24x24_0044 = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int ideo_darkgrey_24x24_0045 = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int ideo_darkgrey_24x24_0046 = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int ideo_darkgrey_24x24_0047 = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int ideo_darkgrey_24x24_0048 = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int ideo_darkgrey_24x24_0049 = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int ideo_darkgrey_24x24_0050 = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int ideo_darkgrey_24x24_0051 = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int ideo_darkgrey_24x24_0052 = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int ideo_darkgrey_24x24_0053 = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int ideo_darkgrey_24x24_0054 = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int ideo_darkgrey_24x24_0055 = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int ideo_darkgrey_24x24_0056 = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int ideo_darkgrey_24x24_0057 = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int ideo_darkgrey_24x24_0058 = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int ideo_darkgrey_24x24_0059 = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int ideo_darkgrey_24x24_0060 = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int ideo_darkgrey_24x24_0061 = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int ideo_darkgrey_24x24_0062 = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int ideo_darkgrey_24x24_0063 = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int ideo_darkgrey_24x24_0064 = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int ideo_darkgrey_24x24_0065 = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int ideo_darkgrey_24x24_0066 = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int ideo_darkgrey_24x24_0067 = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int ideo_darkgrey_24x24_0068 = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int ideo_darkgrey_24x24_0069 = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int ideo_darkgrey_24x24_0070 = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int ideo_darkgrey_24x24_0071 = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int ideo_darkgrey_24x24_0072 = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int ideo_darkgrey_24x24_0073 = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int ideo_darkgrey_24x24_0074 = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int ideo_darkgrey_24x24_0075 = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int ideo_darkgrey_24x24_0076 = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int ideo_darkgrey_24x24_0077 = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int ideo_darkgrey_24x24_0078 = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int ideo_darkgrey_24x24_0079 = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int ideo_darkgrey_24x24_0080 = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int ideo_darkgrey_24x24_0081 = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int ideo_darkgrey_24x24_0082 = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int ideo_darkgrey_24x24_0083 = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int ideo_darkgrey_24x24_0084 = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int ideo_darkgrey_24x24_0085 = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int ideo_darkgrey_24x24_0086 = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int ideo_darkgrey_24x24_0087 = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int ideo_darkgrey_24x24_0088 = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int ideo_darkgrey_24x24_0089 = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int ideo_darkgrey_24x24_0090 = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int ideo_darkgrey_24x24_0091 = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int ideo_darkgrey_24x24_0092 = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int ideo_darkgrey_24x24_0093 = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int ideo_darkgrey_24x24_0094 = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int ideo_darkgrey_24x24_0095 = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int ideo_darkgrey_24x24_0096 = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int ideo_darkgrey_24x24_0097 = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int ideo_darkgrey_24x24_0098 = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int ideo_darkgrey_24x24_0099 = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int ideo_darkgrey_24x24_0100 = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int ideo_darkgrey_24x24_0101 = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int ideo_darkgrey_24x24_0102 = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int ideo_darkgrey_24x24_0103 = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int ideo_darkgrey_24x24_0104 = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int ideo_darkgrey_24x24_0105 = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int ideo_darkgrey_24x24_0106 = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int ideo_darkgrey_24x24_0107 = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int ideo_darkgrey_24x24_0108 = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int ideo_darkgrey_24x24_0109 = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int ideo_darkgrey_24x24_0110 = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int ideo_darkgrey_24x24_0111 = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public const int ideo_darkgrey_24x24_0112 = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int ideo_darkgrey_24x24_0113 = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int ideo_darkgrey_24x24_0114 = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public const int ideo_darkgrey_24x24_0115 = 2130837711;
			
			// aapt resource value: 0x7f0200d0
			public const int ideo_darkgrey_24x24_0116 = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public const int ideo_darkgrey_24x24_0117 = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public const int ideo_darkgrey_24x24_0118 = 2130837714;
			
			// aapt resource value: 0x7f0200d3
			public const int ideo_darkgrey_24x24_0119 = 2130837715;
			
			// aapt resource value: 0x7f0200d4
			public const int ideo_darkgrey_24x24_0120 = 2130837716;
			
			// aapt resource value: 0x7f0200d5
			public const int ideo_darkgrey_24x24_0121 = 2130837717;
			
			// aapt resource value: 0x7f0200d6
			public const int ideo_darkgrey_24x24_0122 = 2130837718;
			
			// aapt resource value: 0x7f0200d7
			public const int ideo_darkgrey_24x24_0123 = 2130837719;
			
			// aapt resource value: 0x7f0200d8
			public const int ideo_darkgrey_24x24_0124 = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public const int ideo_darkgrey_24x24_0125 = 2130837721;
			
			// aapt resource value: 0x7f0200da
			public const int ideo_darkgrey_24x24_0126 = 2130837722;
			
			// aapt resource value: 0x7f0200db
			public const int ideo_darkgrey_24x24_0127 = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public const int ideo_darkgrey_24x24_0128 = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public const int ideo_darkgrey_24x24_0129 = 2130837725;
			
			// aapt resource value: 0x7f0200de
			public const int ideo_darkgrey_24x24_0130 = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public const int ideo_darkgrey_24x24_0131 = 2130837727;
			
			// aapt resource value: 0x7f0200e0
			public const int ideo_darkgrey_24x24_0132 = 2130837728;
			
			// aapt resource value: 0x7f0200e1
			public const int ideo_darkgrey_24x24_0133 = 2130837729;
			
			// aapt resource value: 0x7f0200e2
			public const int ideo_darkgrey_24x24_0134 = 2130837730;
			
			// aapt resource value: 0x7f0200e3
			public const int ideo_darkgrey_24x24_0135 = 2130837731;
			
			// aapt resource value: 0x7f0200e4
			public const int ideo_darkgrey_24x24_0136 = 2130837732;
			
			// aapt resource value: 0x7f0200e5
			public const int ideo_darkgrey_24x24_0137 = 2130837733;
			
			// aapt resource value: 0x7f0200e6
			public const int ideo_darkgrey_24x24_0138 = 2130837734;
			
			// aapt resource value: 0x7f0200e7
			public const int ideo_white_24x24_0001 = 2130837735;
			
			// aapt resource value: 0x7f0200e8
			public const int ideo_white_24x24_0002 = 2130837736;
			
			// aapt resource value: 0x7f0200e9
			public const int ideo_white_24x24_0003 = 2130837737;
			
			// aapt resource value: 0x7f0200ea
			public const int ideo_white_24x24_0004 = 2130837738;
			
			// aapt resource value: 0x7f0200eb
			public const int ideo_white_24x24_0005 = 2130837739;
			
			// aapt resource value: 0x7f0200ec
			public const int ideo_white_24x24_0006 = 2130837740;
			
			// aapt resource value: 0x7f0200ed
			public const int ideo_white_24x24_0007 = 2130837741;
			
			// aapt resource value: 0x7f0200ee
			public const int ideo_white_24x24_0008 = 2130837742;
			
			// aapt resource value: 0x7f0200ef
			public const int ideo_white_24x24_0009 = 2130837743;
			
			// aapt resource value: 0x7f0200f0
			public const int ideo_white_24x24_0010 = 2130837744;
			
			// aapt resource value: 0x7f0200f1
			public const int ideo_white_24x24_0011 = 2130837745;
			
			// aapt resource value: 0x7f0200f2
			public const int ideo_white_24x24_0012 = 2130837746;
			
			// aapt resource value: 0x7f0200f3
			public const int ideo_white_24x24_0013 = 2130837747;
			
			// aapt resource value: 0x7f0200f4
			public const int ideo_white_24x24_0014 = 2130837748;
			
			// aapt resource value: 0x7f0200f5
			public const int ideo_white_24x24_0015 = 2130837749;
			
			// aapt resource value: 0x7f0200f6
			public const int ideo_white_24x24_0016 = 2130837750;
			
			// aapt resource value: 0x7f0200f7
			public const int ideo_white_24x24_0017 = 2130837751;
			
			// aapt resource value: 0x7f0200f8
			public const int ideo_white_24x24_0018 = 2130837752;
			
			// aapt resource value: 0x7f0200f9
			public const int ideo_white_24x24_0019 = 2130837753;
			
			// aapt resource value: 0x7f0200fa
			public const int ideo_white_24x24_0020 = 2130837754;
			
			// aapt resource value: 0x7f0200fb
			public const int ideo_white_24x24_0021 = 2130837755;
			
			// aapt resource value: 0x7f0200fc
			public const int ideo_white_24x24_0022 = 2130837756;
			
			// aapt resource value: 0x7f0200fd
			public const int ideo_white_24x24_0023 = 2130837757;
			
			// aapt resource value: 0x7f0200fe
			public const int ideo_white_24x24_0024 = 2130837758;
			
			// aapt resource value: 0x7f0200ff
			public const int ideo_white_24x24_0025 = 2130837759;
			
			// aapt resource value: 0x7f020100
			public const int ideo_white_24x24_0026 = 2130837760;
			
			// aapt resource value: 0x7f020101
			public const int ideo_white_24x24_0027 = 2130837761;
			
			// aapt resource value: 0x7f020102
			public const int ideo_white_24x24_0028 = 2130837762;
			
			// aapt resource value: 0x7f020103
			public const int ideo_white_24x24_0029 = 2130837763;
			
			// aapt resource value: 0x7f020104
			public const int ideo_white_24x24_0030 = 2130837764;
			
			// aapt resource value: 0x7f020105
			public const int ideo_white_24x24_0031 = 2130837765;
			
			// aapt resource value: 0x7f020106
			public const int ideo_white_24x24_0032 = 2130837766;
			
			// aapt resource value: 0x7f020107
			public const int ideo_white_24x24_0033 = 2130837767;
			
			// aapt resource value: 0x7f020108
			public const int ideo_white_24x24_0034 = 2130837768;
			
			// aapt resource value: 0x7f020109
			public const int ideo_white_24x24_0035 = 2130837769;
			
			// aapt resource value: 0x7f02010a
			public const int ideo_white_24x24_0036 = 2130837770;
			
			// aapt resource value: 0x7f02010b
			public const int ideo_white_24x24_0037 = 2130837771;
			
			// aapt resource value: 0x7f02010c
			public const int ideo_white_24x24_0038 = 2130837772;
			
			// aapt resource value: 0x7f02010d
			public const int ideo_white_24x24_0039 = 2130837773;
			
			// aapt resource value: 0x7f02010e
			public const int ideo_white_24x24_0040 = 2130837774;
			
			// aapt resource value: 0x7f02010f
			public const int ideo_white_24x24_0041 = 2130837775;
			
			// aapt resource value: 0x7f020110
			public const int ideo_white_24x24_0042 = 2130837776;
			
			// aapt resource value: 0x7f020111
			public const int ideo_white_24x24_0043 = 2130837777;
			
			// aapt resource value: 0x7f020112
			public const int ideo_white_24x24_0044 = 2130837778;
			
			// aapt resource value: 0x7f020113
			public const int ideo_white_24x24_0045 = 2130837779;
			
			// aapt resource value: 0x7f020114
			public const int ideo_white_24x24_0046 = 2130837780;
			
			// aapt resource value: 0x7f020115
			public const int ideo_white_24x24_0047 = 2130837781;
			
			// aapt resource value: 0x7f020116
			public const int ideo_white_24x24_0048 = 2130837782;
			
			// aapt resource value: 0x7f020117
			public const int ideo_white_24x24_0049 = 2130837783;
			
			// aapt resource value: 0x7f020118
			public const int ideo_white_24x24_0050 = 2130837784;
			
			// aapt resource value: 0x7f020119
			public const int ideo_white_24x24_0051 = 2130837785;
			
			// aapt resource value: 0x7f02011a
			public const int ideo_white_24x24_0052 = 2130837786;
			
			// aapt resource value: 0x7f02011b
			public const int ideo_white_24x24_0053 = 2130837787;
			
			// aapt resource value: 0x7f02011c
			public const int ideo_white_24x24_0054 = 2130837788;
			
			// aapt resource value: 0x7f02011d
			public const int ideo_white_24x24_0055 = 2130837789;
			
			// aapt resource value: 0x7f02011e
			public const int ideo_white_24x24_0056 = 2130837790;
			
			// aapt resource value: 0x7f02011f
			public const int ideo_white_24x24_0057 = 2130837791;
			
			// aapt resource value: 0x7f020120
			public const int ideo_white_24x24_0058 = 2130837792;
			
			// aapt resource value: 0x7f020121
			public const int ideo_white_24x24_0059 = 2130837793;
			
			// aapt resource value: 0x7f020122
			public const int ideo_white_24x24_0060 = 2130837794;
			
			// aapt resource value: 0x7f020123
			public const int ideo_white_24x24_0061 = 2130837795;
			
			// aapt resource value: 0x7f020124
			public const int ideo_white_24x24_0062 = 2130837796;
			
			// aapt resource value: 0x7f020125
			public const int ideo_white_24x24_0063 = 2130837797;
			
			// aapt resource value: 0x7f020126
			public const int ideo_white_24x24_0064 = 2130837798;
			
			// aapt resource value: 0x7f020127
			public const int ideo_white_24x24_0065 = 2130837799;
			
			// aapt resource value: 0x7f020128
			public const int ideo_white_24x24_0066 = 2130837800;
			
			// aapt resource value: 0x7f020129
			public const int ideo_white_24x24_0067 = 2130837801;
			
			// aapt resource value: 0x7f02012a
			public const int ideo_white_24x24_0068 = 2130837802;
			
			// aapt resource value: 0x7f02012b
			public const int ideo_white_24x24_0069 = 2130837803;
			
			// aapt resource value: 0x7f02012c
			public const int ideo_white_24x24_0070 = 2130837804;
			
			// aapt resource value: 0x7f02012d
			public const int ideo_white_24x24_0071 = 2130837805;
			
			// aapt resource value: 0x7f02012e
			public const int ideo_white_24x24_0072 = 2130837806;
			
			// aapt resource value: 0x7f02012f
			public const int ideo_white_24x24_0073 = 2130837807;
			
			// aapt resource value: 0x7f020130
			public const int ideo_white_24x24_0074 = 2130837808;
			
			// aapt resource value: 0x7f020131
			public const int ideo_white_24x24_0075 = 2130837809;
			
			// aapt resource value: 0x7f020132
			public const int ideo_white_24x24_0076 = 2130837810;
			
			// aapt resource value: 0x7f020133
			public const int ideo_white_24x24_0077 = 2130837811;
			
			// aapt resource value: 0x7f020134
			public const int ideo_white_24x24_0078 = 2130837812;
			
			// aapt resource value: 0x7f020135
			public const int ideo_white_24x24_0079 = 2130837813;
			
			// aapt resource value: 0x7f020136
			public const int ideo_white_24x24_0080 = 2130837814;
			
			// aapt resource value: 0x7f020137
			public const int ideo_white_24x24_0081 = 2130837815;
			
			// aapt resource value: 0x7f020138
			public const int ideo_white_24x24_0082 = 2130837816;
			
			// aapt resource value: 0x7f020139
			public const int ideo_white_24x24_0083 = 2130837817;
			
			// aapt resource value: 0x7f02013a
			public const int ideo_white_24x24_0084 = 2130837818;
			
			// aapt resource value: 0x7f02013b
			public const int ideo_white_24x24_0085 = 2130837819;
			
			// aapt resource value: 0x7f02013c
			public const int ideo_white_24x24_0086 = 2130837820;
			
			// aapt resource value: 0x7f02013d
			public const int ideo_white_24x24_0087 = 2130837821;
			
			// aapt resource value: 0x7f02013e
			public const int ideo_white_24x24_0088 = 2130837822;
			
			// aapt resource value: 0x7f02013f
			public const int ideo_white_24x24_0089 = 2130837823;
			
			// aapt resource value: 0x7f020140
			public const int ideo_white_24x24_0090 = 2130837824;
			
			// aapt resource value: 0x7f020141
			public const int ideo_white_24x24_0091 = 2130837825;
			
			// aapt resource value: 0x7f020142
			public const int ideo_white_24x24_0092 = 2130837826;
			
			// aapt resource value: 0x7f020143
			public const int ideo_white_24x24_0093 = 2130837827;
			
			// aapt resource value: 0x7f020144
			public const int ideo_white_24x24_0094 = 2130837828;
			
			// aapt resource value: 0x7f020145
			public const int ideo_white_24x24_0095 = 2130837829;
			
			// aapt resource value: 0x7f020146
			public const int ideo_white_24x24_0096 = 2130837830;
			
			// aapt resource value: 0x7f020147
			public const int ideo_white_24x24_0097 = 2130837831;
			
			// aapt resource value: 0x7f020148
			public const int ideo_white_24x24_0098 = 2130837832;
			
			// aapt resource value: 0x7f020149
			public const int ideo_white_24x24_0099 = 2130837833;
			
			// aapt resource value: 0x7f02014a
			public const int ideo_white_24x24_0100 = 2130837834;
			
			// aapt resource value: 0x7f02014b
			public const int ideo_white_24x24_0101 = 2130837835;
			
			// aapt resource value: 0x7f02014c
			public const int ideo_white_24x24_0102 = 2130837836;
			
			// aapt resource value: 0x7f02014d
			public const int ideo_white_24x24_0103 = 2130837837;
			
			// aapt resource value: 0x7f02014e
			public const int ideo_white_24x24_0104 = 2130837838;
			
			// aapt resource value: 0x7f02014f
			public const int ideo_white_24x24_0105 = 2130837839;
			
			// aapt resource value: 0x7f020150
			public const int ideo_white_24x24_0106 = 2130837840;
			
			// aapt resource value: 0x7f020151
			public const int ideo_white_24x24_0107 = 2130837841;
			
			// aapt resource value: 0x7f020152
			public const int ideo_white_24x24_0108 = 2130837842;
			
			// aapt resource value: 0x7f020153
			public const int ideo_white_24x24_0109 = 2130837843;
			
			// aapt resource value: 0x7f020154
			public const int ideo_white_24x24_0110 = 2130837844;
			
			// aapt resource value: 0x7f020155
			public const int ideo_white_24x24_0111 = 2130837845;
			
			// aapt resource value: 0x7f020156
			public const int ideo_white_24x24_0112 = 2130837846;
			
			// aapt resource value: 0x7f020157
			public const int ideo_white_24x24_0113 = 2130837847;
			
			// aapt resource value: 0x7f020158
			public const int ideo_white_24x24_0114 = 2130837848;
			
			// aapt resource value: 0x7f020159
			public const int ideo_white_24x24_0115 = 2130837849;
			
			// aapt resource value: 0x7f02015a
			public const int ideo_white_24x24_0116 = 2130837850;
			
			// aapt resource value: 0x7f02015b
			public const int ideo_white_24x24_0117 = 2130837851;
			
			// aapt resource value: 0x7f02015c
			public const int ideo_white_24x24_0118 = 2130837852;
			
			// aapt resource value: 0x7f02015d
			public const int ideo_white_24x24_0119 = 2130837853;
			
			// aapt resource value: 0x7f02015e
			public const int ideo_white_24x24_0120 = 2130837854;
			
			// aapt resource value: 0x7f02015f
			public const int ideo_white_24x24_0121 = 2130837855;
			
			// aapt resource value: 0x7f020160
			public const int ideo_white_24x24_0122 = 2130837856;
			
			// aapt resource value: 0x7f020161
			public const int ideo_white_24x24_0123 = 2130837857;
			
			// aapt resource value: 0x7f020162
			public const int ideo_white_24x24_0124 = 2130837858;
			
			// aapt resource value: 0x7f020163
			public const int ideo_white_24x24_0125 = 2130837859;
			
			// aapt resource value: 0x7f020164
			public const int ideo_white_24x24_0126 = 2130837860;
			
			// aapt resource value: 0x7f020165
			public const int ideo_white_24x24_0127 = 2130837861;
			
			// aapt resource value: 0x7f020166
			public const int ideo_white_24x24_0128 = 2130837862;
			
			// aapt resource value: 0x7f020167
			public const int ideo_white_24x24_0129 = 2130837863;
			
			// aapt resource value: 0x7f020168
			public const int ideo_white_24x24_0130 = 2130837864;
			
			// aapt resource value: 0x7f020169
			public const int ideo_white_24x24_0131 = 2130837865;
			
			// aapt resource value: 0x7f02016a
			public const int ideo_white_24x24_0132 = 2130837866;
			
			// aapt resource value: 0x7f02016b
			public const int ideo_white_24x24_0133 = 2130837867;
			
			// aapt resource value: 0x7f02016c
			public const int ideo_white_24x24_0134 = 2130837868;
			
			// aapt resource value: 0x7f02016d
			public const int ideo_white_24x24_0135 = 2130837869;
			
			// aapt resource value: 0x7f02016e
			public const int ideo_white_24x24_0136 = 2130837870;
			
			// aapt resource value: 0x7f02016f
			public const int ideo_white_24x24_0137 = 2130837871;
			
			// aapt resource value: 0x7f020170
			public const int ideo_white_24x24_0138 = 2130837872;
			
			// aapt resource value: 0x7f020171
			public const int ideo_white_36x36_0001 = 2130837873;
			
			// aapt resource value: 0x7f020172
			public const int ideo_white_36x36_0002 = 2130837874;
			
			// aapt resource value: 0x7f020173
			public const int ideo_white_36x36_0003 = 2130837875;
			
			// aapt resource value: 0x7f020174
			public const int ideo_white_36x36_0004 = 2130837876;
			
			// aapt resource value: 0x7f020175
			public const int ideo_white_36x36_0005 = 2130837877;
			
			// aapt resource value: 0x7f020176
			public const int ideo_white_36x36_0006 = 2130837878;
			
			// aapt resource value: 0x7f020177
			public const int ideo_white_36x36_0007 = 2130837879;
			
			// aapt resource value: 0x7f020178
			public const int ideo_white_36x36_0008 = 2130837880;
			
			// aapt resource value: 0x7f020179
			public const int ideo_white_36x36_0009 = 2130837881;
			
			// aapt resource value: 0x7f02017a
			public const int ideo_white_36x36_0010 = 2130837882;
			
			// aapt resource value: 0x7f02017b
			public const int ideo_white_36x36_0011 = 2130837883;
			
			// aapt resource value: 0x7f02017c
			public const int ideo_white_36x36_0012 = 2130837884;
			
			// aapt resource value: 0x7f02017d
			public const int ideo_white_36x36_0013 = 2130837885;
			
			// aapt resource value: 0x7f02017e
			public const int ideo_white_36x36_0014 = 2130837886;
			
			// aapt resource value: 0x7f02017f
			public const int ideo_white_36x36_0015 = 2130837887;
			
			// aapt resource value: 0x7f020180
			public const int ideo_white_36x36_0016 = 2130837888;
			
			// aapt resource value: 0x7f020181
			public const int ideo_white_36x36_0017 = 2130837889;
			
			// aapt resource value: 0x7f020182
			public const int ideo_white_36x36_0018 = 2130837890;
			
			// aapt resource value: 0x7f020183
			public const int ideo_white_36x36_0019 = 2130837891;
			
			// aapt resource value: 0x7f020184
			public const int ideo_white_36x36_0020 = 2130837892;
			
			// aapt resource value: 0x7f020185
			public const int ideo_white_36x36_0021 = 2130837893;
			
			// aapt resource value: 0x7f020186
			public const int ideo_white_36x36_0022 = 2130837894;
			
			// aapt resource value: 0x7f020187
			public const int ideo_white_36x36_0023 = 2130837895;
			
			// aapt resource value: 0x7f020188
			public const int ideo_white_36x36_0024 = 2130837896;
			
			// aapt resource value: 0x7f020189
			public const int ideo_white_36x36_0025 = 2130837897;
			
			// aapt resource value: 0x7f02018a
			public const int ideo_white_36x36_0026 = 2130837898;
			
			// aapt resource value: 0x7f02018b
			public const int ideo_white_36x36_0027 = 2130837899;
			
			// aapt resource value: 0x7f02018c
			public const int ideo_white_36x36_0028 = 2130837900;
			
			// aapt resource value: 0x7f02018d
			public const int ideo_white_36x36_0029 = 2130837901;
			
			// aapt resource value: 0x7f02018e
			public const int ideo_white_36x36_0030 = 2130837902;
			
			// aapt resource value: 0x7f02018f
			public const int ideo_white_36x36_0031 = 2130837903;
			
			// aapt resource value: 0x7f020190
			public const int ideo_white_36x36_0032 = 2130837904;
			
			// aapt resource value: 0x7f020191
			public const int ideo_white_36x36_0033 = 2130837905;
			
			// aapt resource value: 0x7f020192
			public const int ideo_white_36x36_0034 = 2130837906;
			
			// aapt resource value: 0x7f020193
			public const int ideo_white_36x36_0035 = 2130837907;
			
			// aapt resource value: 0x7f020194
			public const int ideo_white_36x36_0036 = 2130837908;
			
			// aapt resource value: 0x7f020195
			public const int ideo_white_36x36_0037 = 2130837909;
			
			// aapt resource value: 0x7f020196
			public const int ideo_white_36x36_0038 = 2130837910;
			
			// aapt resource value: 0x7f020197
			public const int ideo_white_36x36_0039 = 2130837911;
			
			// aapt resource value: 0x7f020198
			public const int ideo_white_36x36_0040 = 2130837912;
			
			// aapt resource value: 0x7f020199
			public const int ideo_white_36x36_0041 = 2130837913;
			
			// aapt resource value: 0x7f02019a
			public const int ideo_white_36x36_0042 = 2130837914;
			
			// aapt resource value: 0x7f02019b
			public const int ideo_white_36x36_0043 = 2130837915;
			
			// aapt resource value: 0x7f02019c
			public const int ideo_white_36x36_0044 = 2130837916;
			
			// aapt resource value: 0x7f02019d
			public const int ideo_white_36x36_0045 = 2130837917;
			
			// aapt resource value: 0x7f02019e
			public const int ideo_white_36x36_0046 = 2130837918;
			
			// aapt resource value: 0x7f02019f
			public const int ideo_white_36x36_0047 = 2130837919;
			
			// aapt resource value: 0x7f0201a0
			public const int ideo_white_36x36_0048 = 2130837920;
			
			// aapt resource value: 0x7f0201a1
			public const int ideo_white_36x36_0049 = 2130837921;
			
			// aapt resource value: 0x7f0201a2
			public const int ideo_white_36x36_0050 = 2130837922;
			
			// aapt resource value: 0x7f0201a3
			public const int ideo_white_36x36_0051 = 2130837923;
			
			// aapt resource value: 0x7f0201a4
			public const int ideo_white_36x36_0052 = 2130837924;
			
			// aapt resource value: 0x7f0201a5
			public const int ideo_white_36x36_0053 = 2130837925;
			
			// aapt resource value: 0x7f0201a6
			public const int ideo_white_36x36_0054 = 2130837926;
			
			// aapt resource value: 0x7f0201a7
			public const int ideo_white_36x36_0055 = 2130837927;
			
			// aapt resource value: 0x7f0201a8
			public const int ideo_white_36x36_0056 = 2130837928;
			
			// aapt resource value: 0x7f0201a9
			public const int ideo_white_36x36_0057 = 2130837929;
			
			// aapt resource value: 0x7f0201aa
			public const int ideo_white_36x36_0058 = 2130837930;
			
			// aapt resource value: 0x7f0201ab
			public const int ideo_white_36x36_0059 = 2130837931;
			
			// aapt resource value: 0x7f0201ac
			public const int ideo_white_36x36_0060 = 2130837932;
			
			// aapt resource value: 0x7f0201ad
			public const int ideo_white_36x36_0061 = 2130837933;
			
			// aapt resource value: 0x7f0201ae
			public const int ideo_white_36x36_0062 = 2130837934;
			
			// aapt resource value: 0x7f0201af
			public const int ideo_white_36x36_0063 = 2130837935;
			
			// aapt resource value: 0x7f0201b0
			public const int ideo_white_36x36_0064 = 2130837936;
			
			// aapt resource value: 0x7f0201b1
			public const int ideo_white_36x36_0065 = 2130837937;
			
			// aapt resource value: 0x7f0201b2
			public const int ideo_white_36x36_0066 = 2130837938;
			
			// aapt resource value: 0x7f0201b3
			public const int ideo_white_36x36_0067 = 2130837939;
			
			// aapt resource value: 0x7f0201b4
			public const int ideo_white_36x36_0068 = 2130837940;
			
			// aapt resource value: 0x7f0201b5
			public const int ideo_white_36x36_0069 = 2130837941;
			
			// aapt resource value: 0x7f0201b6
			public const int ideo_white_36x36_0070 = 2130837942;
			
			// aapt resource value: 0x7f0201b7
			public const int ideo_white_36x36_0071 = 2130837943;
			
			// aapt resource value: 0x7f0201b8
			public const int ideo_white_36x36_0072 = 2130837944;
			
			// aapt resource value: 0x7f0201b9
			public const int ideo_white_36x36_0073 = 2130837945;
			
			// aapt resource value: 0x7f0201ba
			public const int ideo_white_36x36_0074 = 2130837946;
			
			// aapt resource value: 0x7f0201bb
			public const int ideo_white_36x36_0075 = 2130837947;
			
			// aapt resource value: 0x7f0201bc
			public const int ideo_white_36x36_0076 = 2130837948;
			
			// aapt resource value: 0x7f0201bd
			public const int ideo_white_36x36_0077 = 2130837949;
			
			// aapt resource value: 0x7f0201be
			public const int ideo_white_36x36_0078 = 2130837950;
			
			// aapt resource value: 0x7f0201bf
			public const int ideo_white_36x36_0079 = 2130837951;
			
			// aapt resource value: 0x7f0201c0
			public const int ideo_white_36x36_0080 = 2130837952;
			
			// aapt resource value: 0x7f0201c1
			public const int ideo_white_36x36_0081 = 2130837953;
			
			// aapt resource value: 0x7f0201c2
			public const int ideo_white_36x36_0082 = 2130837954;
			
			// aapt resource value: 0x7f0201c3
			public const int ideo_white_36x36_0083 = 2130837955;
			
			// aapt resource value: 0x7f0201c4
			public const int ideo_white_36x36_0084 = 2130837956;
			
			// aapt resource value: 0x7f0201c5
			public const int ideo_white_36x36_0085 = 2130837957;
			
			// aapt resource value: 0x7f0201c6
			public const int ideo_white_36x36_0086 = 2130837958;
			
			// aapt resource value: 0x7f0201c7
			public const int ideo_white_36x36_0087 = 2130837959;
			
			// aapt resource value: 0x7f0201c8
			public const int ideo_white_36x36_0088 = 2130837960;
			
			// aapt resource value: 0x7f0201c9
			public const int ideo_white_36x36_0089 = 2130837961;
			
			// aapt resource value: 0x7f0201ca
			public const int ideo_white_36x36_0090 = 2130837962;
			
			// aapt resource value: 0x7f0201cb
			public const int ideo_white_36x36_0091 = 2130837963;
			
			// aapt resource value: 0x7f0201cc
			public const int ideo_white_36x36_0092 = 2130837964;
			
			// aapt resource value: 0x7f0201cd
			public const int ideo_white_36x36_0093 = 2130837965;
			
			// aapt resource value: 0x7f0201ce
			public const int ideo_white_36x36_0094 = 2130837966;
			
			// aapt resource value: 0x7f0201cf
			public const int ideo_white_36x36_0095 = 2130837967;
			
			// aapt resource value: 0x7f0201d0
			public const int ideo_white_36x36_0096 = 2130837968;
			
			// aapt resource value: 0x7f0201d1
			public const int ideo_white_36x36_0097 = 2130837969;
			
			// aapt resource value: 0x7f0201d2
			public const int ideo_white_36x36_0098 = 2130837970;
			
			// aapt resource value: 0x7f0201d3
			public const int ideo_white_36x36_0099 = 2130837971;
			
			// aapt resource value: 0x7f0201d4
			public const int ideo_white_36x36_0100 = 2130837972;
			
			// aapt resource value: 0x7f0201d5
			public const int ideo_white_36x36_0101 = 2130837973;
			
			// aapt resource value: 0x7f0201d6
			public const int ideo_white_36x36_0102 = 2130837974;
			
			// aapt resource value: 0x7f0201d7
			public const int ideo_white_36x36_0103 = 2130837975;
			
			// aapt resource value: 0x7f0201d8
			public const int ideo_white_36x36_0104 = 2130837976;
			
			// aapt resource value: 0x7f0201d9
			public const int ideo_white_36x36_0105 = 2130837977;
			
			// aapt resource value: 0x7f0201da
			public const int ideo_white_36x36_0106 = 2130837978;
			
			// aapt resource value: 0x7f0201db
			public const int ideo_white_36x36_0107 = 2130837979;
			
			// aapt resource value: 0x7f0201dc
			public const int ideo_white_36x36_0108 = 2130837980;
			
			// aapt resource value: 0x7f0201dd
			public const int ideo_white_36x36_0109 = 2130837981;
			
			// aapt resource value: 0x7f0201de
			public const int ideo_white_36x36_0110 = 2130837982;
			
			// aapt resource value: 0x7f0201df
			public const int ideo_white_36x36_0111 = 2130837983;
			
			// aapt resource value: 0x7f0201e0
			public const int ideo_white_36x36_0112 = 2130837984;
			
			// aapt resource value: 0x7f0201e1
			public const int ideo_white_36x36_0113 = 2130837985;
			
			// aapt resource value: 0x7f0201e2
			public const int ideo_white_36x36_0114 = 2130837986;
			
			// aapt resource value: 0x7f0201e3
			public const int ideo_white_36x36_0115 = 2130837987;
			
			// aapt resource value: 0x7f0201e4
			public const int ideo_white_36x36_0116 = 2130837988;
			
			// aapt resource value: 0x7f0201e5
			public const int ideo_white_36x36_0117 = 2130837989;
			
			// aapt resource value: 0x7f0201e6
			public const int ideo_white_36x36_0118 = 2130837990;
			
			// aapt resource value: 0x7f0201e7
			public const int ideo_white_36x36_0119 = 2130837991;
			
			// aapt resource value: 0x7f0201e8
			public const int ideo_white_36x36_0120 = 2130837992;
			
			// aapt resource value: 0x7f0201e9
			public const int ideo_white_36x36_0121 = 2130837993;
			
			// aapt resource value: 0x7f0201ea
			public const int ideo_white_36x36_0122 = 2130837994;
			
			// aapt resource value: 0x7f0201eb
			public const int ideo_white_36x36_0123 = 2130837995;
			
			// aapt resource value: 0x7f0201ec
			public const int ideo_white_36x36_0124 = 2130837996;
			
			// aapt resource value: 0x7f0201ed
			public const int ideo_white_36x36_0125 = 2130837997;
			
			// aapt resource value: 0x7f0201ee
			public const int ideo_white_36x36_0126 = 2130837998;
			
			// aapt resource value: 0x7f0201ef
			public const int ideo_white_36x36_0127 = 2130837999;
			
			// aapt resource value: 0x7f0201f0
			public const int ideo_white_36x36_0128 = 2130838000;
			
			// aapt resource value: 0x7f0201f1
			public const int ideo_white_36x36_0129 = 2130838001;
			
			// aapt resource value: 0x7f0201f2
			public const int ideo_white_36x36_0130 = 2130838002;
			
			// aapt resource value: 0x7f0201f3
			public const int ideo_white_36x36_0131 = 2130838003;
			
			// aapt resource value: 0x7f0201f4
			public const int ideo_white_36x36_0132 = 2130838004;
			
			// aapt resource value: 0x7f0201f5
			public const int ideo_white_36x36_0133 = 2130838005;
			
			// aapt resource value: 0x7f0201f6
			public const int ideo_white_36x36_0134 = 2130838006;
			
			// aapt resource value: 0x7f0201f7
			public const int ideo_white_36x36_0135 = 2130838007;
			
			// aapt resource value: 0x7f0201f8
			public const int ideo_white_36x36_0136 = 2130838008;
			
			// aapt resource value: 0x7f0201f9
			public const int ideo_white_36x36_0137 = 2130838009;
			
			// aapt resource value: 0x7f0201fa
			public const int ideo_white_36x36_0138 = 2130838010;
			
			// aapt resource value: 0x7f0201fb
			public const int job1 = 2130838011;
			
			// aapt resource value: 0x7f0201fc
			public const int job3 = 2130838012;
			
			// aapt resource value: 0x7f0201fd
			public const int Job_BLUE = 2130838013;
			
			// aapt resource value: 0x7f0201fe
			public const int job_status_25x25_0001 = 2130838014;
			
			// aapt resource value: 0x7f0201ff
			public const int job_status_25x25_0002 = 2130838015;
			
			// aapt resource value: 0x7f020200
			public const int job_status_25x25_0003 = 2130838016;
			
			// aapt resource value: 0x7f020201
			public const int job_status_25x25_0004 = 2130838017;
			
			// aapt resource value: 0x7f020202
			public const int job_status_25x25_0005 = 2130838018;
			
			// aapt resource value: 0x7f020203
			public const int job_status_25x25_0006 = 2130838019;
			
			// aapt resource value: 0x7f020204
			public const int job_status_25x25_0007 = 2130838020;
			
			// aapt resource value: 0x7f020205
			public const int job_status_25x25_0008 = 2130838021;
			
			// aapt resource value: 0x7f020206
			public const int job_status_50x50_0001 = 2130838022;
			
			// aapt resource value: 0x7f020207
			public const int job_status_50x50_0002 = 2130838023;
			
			// aapt resource value: 0x7f020208
			public const int job_status_50x50_0003 = 2130838024;
			
			// aapt resource value: 0x7f020209
			public const int job_status_50x50_0004 = 2130838025;
			
			// aapt resource value: 0x7f02020a
			public const int job_status_50x50_0005 = 2130838026;
			
			// aapt resource value: 0x7f02020b
			public const int job_status_50x50_0006 = 2130838027;
			
			// aapt resource value: 0x7f02020c
			public const int job_status_50x50_0007 = 2130838028;
			
			// aapt resource value: 0x7f02020d
			public const int job_status_50x50_0008 = 2130838029;
			
			// aapt resource value: 0x7f02020e
			public const int Job_WHITE = 2130838030;
			
			// aapt resource value: 0x7f02020f
			public const int jobstatus_0001 = 2130838031;
			
			// aapt resource value: 0x7f020210
			public const int jobstatus_0002 = 2130838032;
			
			// aapt resource value: 0x7f020211
			public const int jobstatus_0003 = 2130838033;
			
			// aapt resource value: 0x7f020212
			public const int jobstatus_0004 = 2130838034;
			
			// aapt resource value: 0x7f020213
			public const int jobstatus_0005 = 2130838035;
			
			// aapt resource value: 0x7f020214
			public const int jobstatus_0006 = 2130838036;
			
			// aapt resource value: 0x7f020215
			public const int jobstatus_0007 = 2130838037;
			
			// aapt resource value: 0x7f020216
			public const int jobstatus_0008 = 2130838038;
			
			// aapt resource value: 0x7f020217
			public const int dalrirex_mobile_0001ff = 2130838039;
			
			// aapt resource value: 0x7f020218
			public const int dalrirex_mobile_0003 = 2130838040;
			
			// aapt resource value: 0x7f020219
			public const int keyboard_number_36x36_0001 = 2130838041;
			
			// aapt resource value: 0x7f02021a
			public const int keyboard_number_36x36_0002 = 2130838042;
			
			// aapt resource value: 0x7f02021b
			public const int keyboard_number_36x36_0003 = 2130838043;
			
			// aapt resource value: 0x7f02021c
			public const int keyboard_number_36x36_0004 = 2130838044;
			
			// aapt resource value: 0x7f02021d
			public const int keyboard_number_36x36_0005 = 2130838045;
			
			// aapt resource value: 0x7f02021e
			public const int keyboard_number_36x36_0006 = 2130838046;
			
			// aapt resource value: 0x7f02021f
			public const int keyboard_number_36x36_0007 = 2130838047;
			
			// aapt resource value: 0x7f020220
			public const int keyboard_number_36x36_0008 = 2130838048;
			
			// aapt resource value: 0x7f020221
			public const int keyboard_number_36x36_0009 = 2130838049;
			
			// aapt resource value: 0x7f020222
			public const int keyboard_number_36x36_0010 = 2130838050;
			
			// aapt resource value: 0x7f020223
			public const int keyboard_number_36x36_0011 = 2130838051;
			
			// aapt resource value: 0x7f020224
			public const int kpi_80x100_0001 = 2130838052;
			
			// aapt resource value: 0x7f020225
			public const int kpi_80x100_0002 = 2130838053;
			
			// aapt resource value: 0x7f020226
			public const int kpi_80x100_0003 = 2130838054;
			
			// aapt resource value: 0x7f020227
			public const int launch_icon_android = 2130838055;
			
			// aapt resource value: 0x7f020228
			public const int logo_dalrirex_color = 2130838056;
			
			// aapt resource value: 0x7f020229
			public const int logo_dalrirex_darkgrey = 2130838057;
			
			// aapt resource value: 0x7f02022a
			public const int menu_gray = 2130838058;
			
			// aapt resource value: 0x7f02022b
			public const int menu_gray_triangle = 2130838059;
			
			// aapt resource value: 0x7f02022c
			public const int NEW_MESSGAE_WHITE = 2130838060;
			
			// aapt resource value: 0x7f02022d
			public const int notification_icon = 2130838061;
			
			// aapt resource value: 0x7f02022e
			public const int OK = 2130838062;
			
			// aapt resource value: 0x7f02022f
			public const int OKNO = 2130838063;
			
			// aapt resource value: 0x7f020230
			public const int OKYES = 2130838064;
			
			// aapt resource value: 0x7f020231
			public const int p1 = 2130838065;
			
			// aapt resource value: 0x7f020232
			public const int p10 = 2130838066;
			
			// aapt resource value: 0x7f020233
			public const int p11 = 2130838067;
			
			// aapt resource value: 0x7f020234
			public const int p12 = 2130838068;
			
			// aapt resource value: 0x7f020235
			public const int p13 = 2130838069;
			
			// aapt resource value: 0x7f020236
			public const int p14 = 2130838070;
			
			// aapt resource value: 0x7f020237
			public const int p15 = 2130838071;
			
			// aapt resource value: 0x7f020238
			public const int p16 = 2130838072;
			
			// aapt resource value: 0x7f020239
			public const int p17 = 2130838073;
			
			// aapt resource value: 0x7f02023a
			public const int p18 = 2130838074;
			
			// aapt resource value: 0x7f02023b
			public const int p19 = 2130838075;
			
			// aapt resource value: 0x7f02023c
			public const int p2 = 2130838076;
			
			// aapt resource value: 0x7f02023d
			public const int p20 = 2130838077;
			
			// aapt resource value: 0x7f02023e
			public const int p3 = 2130838078;
			
			// aapt resource value: 0x7f02023f
			public const int p4 = 2130838079;
			
			// aapt resource value: 0x7f020240
			public const int p5 = 2130838080;
			
			// aapt resource value: 0x7f020241
			public const int p6 = 2130838081;
			
			// aapt resource value: 0x7f020242
			public const int p7 = 2130838082;
			
			// aapt resource value: 0x7f020243
			public const int p8 = 2130838083;
			
			// aapt resource value: 0x7f020244
			public const int p9 = 2130838084;
			
			// aapt resource value: 0x7f020245
			public const int picture_thumbnail = 2130838085;
			
			// aapt resource value: 0x7f020246
			public const int r1 = 2130838086;
			
			// aapt resource value: 0x7f020247
			public const int r10 = 2130838087;
			
			// aapt resource value: 0x7f020248
			public const int r11 = 2130838088;
			
			// aapt resource value: 0x7f020249
			public const int r12 = 2130838089;
			
			// aapt resource value: 0x7f02024a
			public const int r13 = 2130838090;
			
			// aapt resource value: 0x7f02024b
			public const int r14 = 2130838091;
			
			// aapt resource value: 0x7f02024c
			public const int r15 = 2130838092;
			
			// aapt resource value: 0x7f02024d
			public const int r16 = 2130838093;
			
			// aapt resource value: 0x7f02024e
			public const int r17 = 2130838094;
			
			// aapt resource value: 0x7f02024f
			public const int r18 = 2130838095;
			
			// aapt resource value: 0x7f020250
			public const int r19 = 2130838096;
			
			// aapt resource value: 0x7f020251
			public const int r2 = 2130838097;
			
			// aapt resource value: 0x7f020252
			public const int r20 = 2130838098;
			
			// aapt resource value: 0x7f020253
			public const int r3 = 2130838099;
			
			// aapt resource value: 0x7f020254
			public const int r4 = 2130838100;
			
			// aapt resource value: 0x7f020255
			public const int r5 = 2130838101;
			
			// aapt resource value: 0x7f020256
			public const int r6 = 2130838102;
			
			// aapt resource value: 0x7f020257
			public const int r7 = 2130838103;
			
			// aapt resource value: 0x7f020258
			public const int r8 = 2130838104;
			
			// aapt resource value: 0x7f020259
			public const int r9 = 2130838105;
			
			// aapt resource value: 0x7f02025a
			public const int SignHere = 2130838106;
			
			// aapt resource value: 0x7f02025b
			public const int SignHereBis = 2130838107;
			
			// aapt resource value: 0x7f02025c
			public const int SN1 = 2130838108;
			
			// aapt resource value: 0x7f02025d
			public const int SN1T = 2130838109;
			
			// aapt resource value: 0x7f02025e
			public const int SN1W = 2130838110;
			
			// aapt resource value: 0x7f02025f
			public const int SN2 = 2130838111;
			
			// aapt resource value: 0x7f020260
			public const int SN2T = 2130838112;
			
			// aapt resource value: 0x7f020261
			public const int SN2W = 2130838113;
			
			// aapt resource value: 0x7f020262
			public const int SN3 = 2130838114;
			
			// aapt resource value: 0x7f020263
			public const int SN3T = 2130838115;
			
			// aapt resource value: 0x7f020264
			public const int SN3W = 2130838116;
			
			// aapt resource value: 0x7f020265
			public const int toggle_0001 = 2130838117;
			
			// aapt resource value: 0x7f020266
			public const int toggle_0002 = 2130838118;
			
			// aapt resource value: 0x7f020267
			public const int toggle_0003 = 2130838119;
			
			// aapt resource value: 0x7f020268
			public const int toggle_no = 2130838120;
			
			// aapt resource value: 0x7f020269
			public const int toggle_nog = 2130838121;
			
			// aapt resource value: 0x7f02026a
			public const int toggle_yes = 2130838122;
			
			// aapt resource value: 0x7f02026b
			public const int toggle_yesg = 2130838123;
			
			// aapt resource value: 0x7f02026c
			public const int ToggleBackground = 2130838124;
			
			// aapt resource value: 0x7f02026d
			public const int WHITE_ARROW_DOWN = 2130838125;
			
			// aapt resource value: 0x7f02026e
			public const int WORK_ICON = 2130838126;
			
			// aapt resource value: 0x7f020276
			public const int accept = 2130838134;
			
			// aapt resource value: 0x7f020277
			public const int acceptwhite = 2130838135;
			
			// aapt resource value: 0x7f020278
			public const int achanger = 2130838136;
			
			// aapt resource value: 0x7f020279
			public const int Amber = 2130838137;
			
			// aapt resource value: 0x7f02027a
			public const int apple = 2130838138;
			
			// aapt resource value: 0x7f02027b
			public const int attente = 2130838139;
			
			// aapt resource value: 0x7f02027c
			public const int BACK = 2130838140;
			
			// aapt resource value: 0x7f02027d
			public const int back = 2130838141;
			
			// aapt resource value: 0x7f02027e
			public const int background_transparent = 2130838142;
			
			// aapt resource value: 0x7f02027f
			public const int BACKV2 = 2130838143;
			
			// aapt resource value: 0x7f020280
			public const int bitmap_green = 2130838144;
			
			// aapt resource value: 0x7f020281
			public const int bitmap_orange = 2130838145;
			
			// aapt resource value: 0x7f020282
			public const int bitmap_red = 2130838146;
			
			// aapt resource value: 0x7f020283
			public const int box = 2130838147;
			
			// aapt resource value: 0x7f020284
			public const int BT_CHECK = 2130838148;
			
			// aapt resource value: 0x7f020285
			public const int bt_jw53_back_add = 2130838149;
			
			// aapt resource value: 0x7f020286
			public const int bt_jw53_backarrow = 2130838150;
			
			// aapt resource value: 0x7f020287
			public const int BT_NOMENU_TABLET = 2130838151;
			
			// aapt resource value: 0x7f020288
			public const int btnscan = 2130838152;
			
			// aapt resource value: 0x7f020289
			public const int button_reload = 2130838153;
			
			// aapt resource value: 0x7f02028a
			public const int canvasrtate = 2130838154;
			
			// aapt resource value: 0x7f02028b
			public const int check = 2130838155;
			
			// aapt resource value: 0x7f02028c
			public const int checkbox = 2130838156;
			
			// aapt resource value: 0x7f02028d
			public const int checkwhite = 2130838157;
			
			// aapt resource value: 0x7f02028e
			public const int CloseButton = 2130838158;
			
			// aapt resource value: 0x7f02028f
			public const int compass = 2130838159;
			
			// aapt resource value: 0x7f020290
			public const int complete = 2130838160;
			
			// aapt resource value: 0x7f020291
			public const int Contact_SEARCH = 2130838161;
			
			// aapt resource value: 0x7f020292
			public const int CONTEXT_MENU = 2130838162;
			
			// aapt resource value: 0x7f020293
			public const int detailsexpense_menucolor = 2130838163;
			
			// aapt resource value: 0x7f020294
			public const int detailsexpense_menugray = 2130838164;
			
			// aapt resource value: 0x7f020295
			public const int doit = 2130838165;
			
			// aapt resource value: 0x7f020296
			public const int done = 2130838166;
			
			// aapt resource value: 0x7f020297
			public const int done2 = 2130838167;
			
			// aapt resource value: 0x7f020298
			public const int driver_bad_amber = 2130838168;
			
			// aapt resource value: 0x7f020299
			public const int driver_bad_green = 2130838169;
			
			// aapt resource value: 0x7f02029a
			public const int driver_bad_red = 2130838170;
			
			// aapt resource value: 0x7f02029b
			public const int Green = 2130838171;
			
			// aapt resource value: 0x7f02029c
			public const int HOME = 2130838172;
			
			// aapt resource value: 0x7f02029d
			public const int Hudson_Valley_7 = 2130838173;
			
			// aapt resource value: 0x7f02029e
			public const int ic_menu_back = 2130838174;
			
			// aapt resource value: 0x7f02029f
			public const int icon = 2130838175;
			
			// aapt resource value: 0x7f0202a0
			public const int icon_back = 2130838176;
			
			// aapt resource value: 0x7f0202a1
			public const int icon_ok = 2130838177;
			
			// aapt resource value: 0x7f0202a2
			public const int icon_sqr_break = 2130838178;
			
			// aapt resource value: 0x7f0202a3
			public const int icon_sqr_tick = 2130838179;
			
			// aapt resource value: 0x7f0202a4
			public const int icon_sqr_user = 2130838180;
			
			// aapt resource value: 0x7f0202a5
			public const int IMAGE_JOB_RESULT = 2130838181;
			
			// aapt resource value: 0x7f0202a6
			public const int ImageBack = 2130838182;
			
			// aapt resource value: 0x7f0202a7
			public const int JOB_D = 2130838183;
			
			// aapt resource value: 0x7f0202a8
			public const int Layout_TrailerInspectionListRow = 2130838184;
			
			// aapt resource value: 0x7f0202a9
			public const int login = 2130838185;
			
			// aapt resource value: 0x7f0202aa
			public const int Menu = 2130838186;
			
			// aapt resource value: 0x7f0202ab
			public const int menu2 = 2130838187;
			
			// aapt resource value: 0x7f0202ac
			public const int menubt = 2130838188;
			
			// aapt resource value: 0x7f0202ad
			public const int next = 2130838189;
			
			// aapt resource value: 0x7f0202ae
			public const int NO = 2130838190;
			
			// aapt resource value: 0x7f0202af
			public const int NOBUTTON = 2130838191;
			
			// aapt resource value: 0x7f0202b0
			public const int NOBUTTON_SELECT = 2130838192;
			
			// aapt resource value: 0x7f0202b1
			public const int NOTCHECKED = 2130838193;
			
			// aapt resource value: 0x7f0202b2
			public const int offline = 2130838194;
			
			// aapt resource value: 0x7f0202b3
			public const int onjob = 2130838195;
			
			// aapt resource value: 0x7f0202b4
			public const int online = 2130838196;
			
			// aapt resource value: 0x7f0202b5
			public const int pause = 2130838197;
			
			// aapt resource value: 0x7f0202b6
			public const int POINT_1 = 2130838198;
			
			// aapt resource value: 0x7f0202b7
			public const int POINT_2 = 2130838199;
			
			// aapt resource value: 0x7f0202b8
			public const int POINT_3 = 2130838200;
			
			// aapt resource value: 0x7f0202b9
			public const int prev = 2130838201;
			
			// aapt resource value: 0x7f0202ba
			public const int question = 2130838202;
			
			// aapt resource value: 0x7f0202bb
			public const int R_J = 2130838203;
			
			// aapt resource value: 0x7f0202bc
			public const int R_S = 2130838204;
			
			// aapt resource value: 0x7f0202bd
			public const int reactive_menu = 2130838205;
			
			// aapt resource value: 0x7f0202be
			public const int Red = 2130838206;
			
			// aapt resource value: 0x7f0202bf
			public const int reschedule = 2130838207;
			
			// aapt resource value: 0x7f0202c0
			public const int Ressource_Icon_Key_White30 = 2130838208;
			
			// aapt resource value: 0x7f0202c1
			public const int Ressource_Icon_On_White30 = 2130838209;
			
			// aapt resource value: 0x7f0202c2
			public const int Save_button = 2130838210;
			
			// aapt resource value: 0x7f0202c3
			public const int SIGN = 2130838211;
			
			// aapt resource value: 0x7f0202c4
			public const int SIGNATURE = 2130838212;
			
			// aapt resource value: 0x7f0202c5
			public const int statusgold = 2130838213;
			
			// aapt resource value: 0x7f0202c6
			public const int statusgreen = 2130838214;
			
			// aapt resource value: 0x7f0202c7
			public const int statusgrey = 2130838215;
			
			// aapt resource value: 0x7f0202c8
			public const int statuslight = 2130838216;
			
			// aapt resource value: 0x7f0202c9
			public const int statusorange = 2130838217;
			
			// aapt resource value: 0x7f0202ca
			public const int statuswhite = 2130838218;
			
			// aapt resource value: 0x7f0202cb
			public const int submitorderformborder = 2130838219;
			
			// aapt resource value: 0x7f0202cc
			public const int thumbs_down = 2130838220;
			
			// aapt resource value: 0x7f0202cd
			public const int thumbs_down_n = 2130838221;
			
			// aapt resource value: 0x7f0202ce
			public const int thumbs_up = 2130838222;
			
			// aapt resource value: 0x7f0202cf
			public const int thumbs_up_y = 2130838223;
			
			// aapt resource value: 0x7f0202d0
			public const int TICK = 2130838224;
			
			// aapt resource value: 0x7f0202d1
			public const int timered = 2130838225;
			
			// aapt resource value: 0x7f0202d2
			public const int TOP_BT_ACTION = 2130838226;
			
			// aapt resource value: 0x7f0202d3
			public const int TOP_BT_RESSOURCE = 2130838227;
			
			// aapt resource value: 0x7f0202d4
			public const int TOPACTION_BACKN_S = 2130838228;
			
			// aapt resource value: 0x7f0202d5
			public const int TOPBAR_CONNECTED = 2130838229;
			
			// aapt resource value: 0x7f0202d6
			public const int trailer = 2130838230;
			
			// aapt resource value: 0x7f0202d7
			public const int truck = 2130838231;
			
			// aapt resource value: 0x7f0202d8
			public const int worksheet_small = 2130838232;
			
			// aapt resource value: 0x7f0202d9
			public const int YES = 2130838233;
			
			// aapt resource value: 0x7f0202da
			public const int YESBUTTON = 2130838234;
			
			// aapt resource value: 0x7f0202db
			public const int YESBUTTON_SELECT = 2130838235;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public class Id
		{
			
			// aapt resource value: 0x7f04002a
			public const int ASSET_ITEM_YESNO = 2130968618;
			
			// aapt resource value: 0x7f040014
			public const int ASSET_LIST_EXITING = 2130968596;
			
			// aapt resource value: 0x7f040017
			public const int ASSET_OUT_LIST = 2130968599;
			
			// aapt resource value: 0x7f040030
			public const int ASSET_POD = 2130968624;
			
			// aapt resource value: 0x7f04001f
			public const int ASSET_PREVIOUS_COMBO = 2130968607;
			
			// aapt resource value: 0x7f040020
			public const int ASSET_PREVIOUS_WEBVIEW = 2130968608;
			
			// aapt resource value: 0x7f040022
			public const int ASSET_RESPONSE_DEFECT_DETAILS = 2130968610;
			
			// aapt resource value: 0x7f040021
			public const int ASSET_RESPONSE_DEFECT_TITLE = 2130968609;
			
			// aapt resource value: 0x7f04002f
			public const int ASSET_RESPONSE_LIST = 2130968623;
			
			// aapt resource value: 0x7f04002c
			public const int ASSET_RESPONSE_MILEAGE = 2130968620;
			
			// aapt resource value: 0x7f04001c
			public const int ASSET_RESPONSE_OUT_DEFECT_ = 2130968604;
			
			// aapt resource value: 0x7f04001a
			public const int ASSET_RESPONSE_OUT_DEFECT_ACTION = 2130968602;
			
			// aapt resource value: 0x7f04001b
			public const int ASSET_RESPONSE_OUT_DEFECT_DATE = 2130968603;
			
			// aapt resource value: 0x7f04001e
			public const int ASSET_RESPONSE_OUT_DEFECT_DETAILS = 2130968606;
			
			// aapt resource value: 0x7f04001d
			public const int ASSET_RESPONSE_OUT_DEFECT_REPORTEDBY = 2130968605;
			
			// aapt resource value: 0x7f040019
			public const int ASSET_RESPONSE_OUT_DEFECT_TITLE = 2130968601;
			
			// aapt resource value: 0x7f04002e
			public const int ASSET_RESPONSE_TRAILER = 2130968622;
			
			// aapt resource value: 0x7f040006
			public const int Activity_List_ListView = 2130968582;
			
			// aapt resource value: 0x7f0400dd
			public const int App_Version = 2130968797;
			
			// aapt resource value: 0x7f04012f
			public const int BARBRIGTHNESS = 2130968879;
			
			// aapt resource value: 0x7f040039
			public const int BATIMG = 2130968633;
			
			// aapt resource value: 0x7f040132
			public const int BATLEVEL = 2130968882;
			
			// aapt resource value: 0x7f0400f9
			public const int BTFILE = 2130968825;
			
			// aapt resource value: 0x7f040041
			public const int CONTACT_CITY = 2130968641;
			
			// aapt resource value: 0x7f040043
			public const int CONTACT_DETAILS = 2130968643;
			
			// aapt resource value: 0x7f040045
			public const int CONTACT_GROUP = 2130968645;
			
			// aapt resource value: 0x7f040051
			public const int CONTACT_JOB_TYPE = 2130968657;
			
			// aapt resource value: 0x7f040016
			public const int CONTACT_LIST = 2130968598;
			
			// aapt resource value: 0x7f040047
			public const int CONTACT_MAIL = 2130968647;
			
			// aapt resource value: 0x7f040015
			public const int CONTACT_NAME = 2130968597;
			
			// aapt resource value: 0x7f040052
			public const int CONTACT_NEW_DATETIME = 2130968658;
			
			// aapt resource value: 0x7f040053
			public const int CONTACT_NEW_DETAILS = 2130968659;
			
			// aapt resource value: 0x7f040044
			public const int CONTACT_PERSON = 2130968644;
			
			// aapt resource value: 0x7f040046
			public const int CONTACT_PHONE = 2130968646;
			
			// aapt resource value: 0x7f040042
			public const int CONTACT_POSTCODE = 2130968642;
			
			// aapt resource value: 0x7f040040
			public const int CONTACT_ROAD = 2130968640;
			
			// aapt resource value: 0x7f04010a
			public const int CREATEJOBLAYOUT = 2130968842;
			
			// aapt resource value: 0x7f040133
			public const int DEVICESERIAL = 2130968883;
			
			// aapt resource value: 0x7f040134
			public const int DEV_ORIEN = 2130968884;
			
			// aapt resource value: 0x7f040089
			public const int DRIVERG1 = 2130968713;
			
			// aapt resource value: 0x7f04006c
			public const int DRIVERN1 = 2130968684;
			
			// aapt resource value: 0x7f040070
			public const int DRIVERN2 = 2130968688;
			
			// aapt resource value: 0x7f040078
			public const int DRIVERN3 = 2130968696;
			
			// aapt resource value: 0x7f04007c
			public const int DRIVERN4 = 2130968700;
			
			// aapt resource value: 0x7f040074
			public const int DRIVERN5 = 2130968692;
			
			// aapt resource value: 0x7f040080
			public const int DRIVERN6 = 2130968704;
			
			// aapt resource value: 0x7f040086
			public const int DRIVERNOTES1 = 2130968710;
			
			// aapt resource value: 0x7f040064
			public const int DRIVERNOTES11 = 2130968676;
			
			// aapt resource value: 0x7f040065
			public const int DRIVERNOTES12 = 2130968677;
			
			// aapt resource value: 0x7f040081
			public const int DRIVERNOTES16 = 2130968705;
			
			// aapt resource value: 0x7f040087
			public const int DRIVERNOTES2 = 2130968711;
			
			// aapt resource value: 0x7f040067
			public const int DRIVERNOTES21 = 2130968679;
			
			// aapt resource value: 0x7f040068
			public const int DRIVERNOTES22 = 2130968680;
			
			// aapt resource value: 0x7f040082
			public const int DRIVERNOTES26 = 2130968706;
			
			// aapt resource value: 0x7f040088
			public const int DRIVERNOTES3 = 2130968712;
			
			// aapt resource value: 0x7f04006a
			public const int DRIVERNOTES31 = 2130968682;
			
			// aapt resource value: 0x7f04006b
			public const int DRIVERNOTES32 = 2130968683;
			
			// aapt resource value: 0x7f040085
			public const int DRIVERTEXT1 = 2130968709;
			
			// aapt resource value: 0x7f04005c
			public const int DRIVERTITLE = 2130968668;
			
			// aapt resource value: 0x7f040083
			public const int DRIVERTITLERRRR = 2130968707;
			
			// aapt resource value: 0x7f0400e6
			public const int DT1TEXT = 2130968806;
			
			// aapt resource value: 0x7f0400e7
			public const int DT2TEXT = 2130968807;
			
			// aapt resource value: 0x7f0400e8
			public const int DT3TEXT = 2130968808;
			
			// aapt resource value: 0x7f0400aa
			public const int DUEDATEDAY = 2130968746;
			
			// aapt resource value: 0x7f0400ab
			public const int DUEDATEMONTH = 2130968747;
			
			// aapt resource value: 0x7f040056
			public const int EDITTEXT1 = 2130968662;
			
			// aapt resource value: 0x7f0400a2
			public const int EXPENSE_POD = 2130968738;
			
			// aapt resource value: 0x7f040093
			public const int EXP_AMT_EXCL_VAT = 2130968723;
			
			// aapt resource value: 0x7f040098
			public const int EXP_AMT_INC_VAT = 2130968728;
			
			// aapt resource value: 0x7f040096
			public const int EXP_AMT_VAT = 2130968726;
			
			// aapt resource value: 0x7f04008f
			public const int EXP_CATEGORY = 2130968719;
			
			// aapt resource value: 0x7f040094
			public const int EXP_CURRENCY = 2130968724;
			
			// aapt resource value: 0x7f040091
			public const int EXP_DETAILS = 2130968721;
			
			// aapt resource value: 0x7f040099
			public const int EXP_LAYOUT1 = 2130968729;
			
			// aapt resource value: 0x7f04009b
			public const int EXP_LAYOUT2 = 2130968731;
			
			// aapt resource value: 0x7f04009a
			public const int EXP_LITRES = 2130968730;
			
			// aapt resource value: 0x7f04009c
			public const int EXP_MILEAGE = 2130968732;
			
			// aapt resource value: 0x7f0400a1
			public const int EXP_SIGNOFF_TTC = 2130968737;
			
			// aapt resource value: 0x7f0400a0
			public const int EXP_SIGN_HT = 2130968736;
			
			// aapt resource value: 0x7f040012
			public const int EXP_SUBCAT_LAYOUT = 2130968594;
			
			// aapt resource value: 0x7f040090
			public const int EXP_SUB_CATEGORY = 2130968720;
			
			// aapt resource value: 0x7f04009f
			public const int Expense_List_ListView = 2130968735;
			
			// aapt resource value: 0x7f0400b8
			public const int FILESLIST = 2130968760;
			
			// aapt resource value: 0x7f0400a3
			public const int HELP_MESSAGE = 2130968739;
			
			// aapt resource value: 0x7f0400bd
			public const int IMG1 = 2130968765;
			
			// aapt resource value: 0x7f040027
			public const int JOBPICBUTON = 2130968615;
			
			// aapt resource value: 0x7f0400c2
			public const int JOBRESULTCUSTMEMO = 2130968770;
			
			// aapt resource value: 0x7f0400bf
			public const int JOBRESULTMEMO = 2130968767;
			
			// aapt resource value: 0x7f0400c3
			public const int JOBRESULTPOD = 2130968771;
			
			// aapt resource value: 0x7f0400c1
			public const int JOBRESULTPODNAME = 2130968769;
			
			// aapt resource value: 0x7f04003f
			public const int JOBRESULTSCROLLVIEW = 2130968639;
			
			// aapt resource value: 0x7f0400ae
			public const int JOBWAYPOINTS = 2130968750;
			
			// aapt resource value: 0x7f0400b0
			public const int JOBWAYPOINTSLIST = 2130968752;
			
			// aapt resource value: 0x7f04004f
			public const int JOB_DETAILS_ADDRESS = 2130968655;
			
			// aapt resource value: 0x7f0400b6
			public const int JOB_DETAILS_ASSISTANT = 2130968758;
			
			// aapt resource value: 0x7f04004d
			public const int JOB_DETAILS_CALL = 2130968653;
			
			// aapt resource value: 0x7f040050
			public const int JOB_DETAILS_CITYPOSTCODCE = 2130968656;
			
			// aapt resource value: 0x7f04004a
			public const int JOB_DETAILS_CONTACT = 2130968650;
			
			// aapt resource value: 0x7f040049
			public const int JOB_DETAILS_CUSTOMER = 2130968649;
			
			// aapt resource value: 0x7f04008d
			public const int JOB_DETAILS_DISTANCE_LAYOUT = 2130968717;
			
			// aapt resource value: 0x7f0400ac
			public const int JOB_DETAILS_DUE_DATE_START = 2130968748;
			
			// aapt resource value: 0x7f0400ad
			public const int JOB_DETAILS_DUE_DATE_STOP = 2130968749;
			
			// aapt resource value: 0x7f0400b7
			public const int JOB_DETAILS_EXTRAS = 2130968759;
			
			// aapt resource value: 0x7f0400b4
			public const int JOB_DETAILS_JDETAILS = 2130968756;
			
			// aapt resource value: 0x7f0400b3
			public const int JOB_DETAILS_JJOBREFERENCE = 2130968755;
			
			// aapt resource value: 0x7f0400b1
			public const int JOB_DETAILS_JOBTYPE = 2130968753;
			
			// aapt resource value: 0x7f04004c
			public const int JOB_DETAILS_PHONE = 2130968652;
			
			// aapt resource value: 0x7f040026
			public const int JOB_DETPICLEFT = 2130968614;
			
			// aapt resource value: 0x7f040028
			public const int JOB_DETPICRIGHT = 2130968616;
			
			// aapt resource value: 0x7f040024
			public const int JOB_DET_IMAGES_TEXT = 2130968612;
			
			// aapt resource value: 0x7f040023
			public const int JOB_DET_PIC_LAYOUT = 2130968611;
			
			// aapt resource value: 0x7f04009d
			public const int JOB_LIST_ITEM_C1L1 = 2130968733;
			
			// aapt resource value: 0x7f04009e
			public const int JOB_LIST_ITEM_C1L2 = 2130968734;
			
			// aapt resource value: 0x7f040129
			public const int JOB_LIST_ITEM_C1L3 = 2130968873;
			
			// aapt resource value: 0x7f040007
			public const int JOB_LIST_ITEM_C2L1 = 2130968583;
			
			// aapt resource value: 0x7f040009
			public const int JOB_LIST_ITEM_C2L2 = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int JOB_LIST_ITEM_C2L3 = 2130968586;
			
			// aapt resource value: 0x7f0400be
			public const int JOB_LIST_ITEM_C2L4 = 2130968766;
			
			// aapt resource value: 0x7f0400b9
			public const int JOB_LIST_ITEM_HEADER = 2130968761;
			
			// aapt resource value: 0x7f0400ba
			public const int JOB_LIST_ITEM_HEADER1 = 2130968762;
			
			// aapt resource value: 0x7f0400bb
			public const int JOB_LIST_ITEM_HEADER2 = 2130968763;
			
			// aapt resource value: 0x7f0400bc
			public const int JOB_LIST_ITEM_HEADER3 = 2130968764;
			
			// aapt resource value: 0x7f0400c5
			public const int JOB_POD = 2130968773;
			
			// aapt resource value: 0x7f0400c0
			public const int JOB_RESULT_RESULT = 2130968768;
			
			// aapt resource value: 0x7f0400c4
			public const int JOB_RESULT_SIGN = 2130968772;
			
			// aapt resource value: 0x7f0400b2
			public const int JOB_TYPE_BUTTON = 2130968754;
			
			// aapt resource value: 0x7f0400cb
			public const int JOB_WORK_LISTVIEW = 2130968779;
			
			// aapt resource value: 0x7f0400ca
			public const int Job_List_ListView = 2130968778;
			
			// aapt resource value: 0x7f0400b5
			public const int LAYOUT_ASSI = 2130968757;
			
			// aapt resource value: 0x7f0400fb
			public const int LINMENU1 = 2130968827;
			
			// aapt resource value: 0x7f04003c
			public const int LoginDate1 = 2130968636;
			
			// aapt resource value: 0x7f04003d
			public const int LoginDate2 = 2130968637;
			
			// aapt resource value: 0x7f040032
			public const int LoginTitle = 2130968626;
			
			// aapt resource value: 0x7f04003b
			public const int LoginTitle2 = 2130968635;
			
			// aapt resource value: 0x7f0400df
			public const int MAINLAYOUTJOB = 2130968799;
			
			// aapt resource value: 0x7f0400e3
			public const int MAINLAYOUTMESSAGE = 2130968803;
			
			// aapt resource value: 0x7f040034
			public const int MAINMENUMENU = 2130968628;
			
			// aapt resource value: 0x7f040037
			public const int MAINMENUMENU1 = 2130968631;
			
			// aapt resource value: 0x7f04003a
			public const int MAINMENUMENU2 = 2130968634;
			
			// aapt resource value: 0x7f040033
			public const int MAINMENUMENUBT = 2130968627;
			
			// aapt resource value: 0x7f040035
			public const int MAINMENUVIEW = 2130968629;
			
			// aapt resource value: 0x7f0400db
			public const int MAINPASSWORD = 2130968795;
			
			// aapt resource value: 0x7f040005
			public const int MAINVIEWMAIN = 2130968581;
			
			// aapt resource value: 0x7f0400d9
			public const int MAIN_BT_0 = 2130968793;
			
			// aapt resource value: 0x7f0400cf
			public const int MAIN_BT_1 = 2130968783;
			
			// aapt resource value: 0x7f0400d0
			public const int MAIN_BT_2 = 2130968784;
			
			// aapt resource value: 0x7f0400d1
			public const int MAIN_BT_3 = 2130968785;
			
			// aapt resource value: 0x7f0400d2
			public const int MAIN_BT_4 = 2130968786;
			
			// aapt resource value: 0x7f0400d3
			public const int MAIN_BT_5 = 2130968787;
			
			// aapt resource value: 0x7f0400d4
			public const int MAIN_BT_6 = 2130968788;
			
			// aapt resource value: 0x7f0400d5
			public const int MAIN_BT_7 = 2130968789;
			
			// aapt resource value: 0x7f0400d6
			public const int MAIN_BT_8 = 2130968790;
			
			// aapt resource value: 0x7f0400d7
			public const int MAIN_BT_9 = 2130968791;
			
			// aapt resource value: 0x7f0400da
			public const int MAIN_BT_D = 2130968794;
			
			// aapt resource value: 0x7f0400cd
			public const int MAIN_BT_LOGIN = 2130968781;
			
			// aapt resource value: 0x7f0400ce
			public const int MAIN_BT_LOGIN_PRIVATE = 2130968782;
			
			// aapt resource value: 0x7f0400d8
			public const int MAIN_BT_S = 2130968792;
			
			// aapt resource value: 0x7f0400e4
			public const int MAIN_SCREEN_NB_MESSAGE = 2130968804;
			
			// aapt resource value: 0x7f04003e
			public const int MENUBUUTONVIEW = 2130968638;
			
			// aapt resource value: 0x7f0400f8
			public const int MENULOGOFF = 2130968824;
			
			// aapt resource value: 0x7f0400ee
			public const int MENU_BT1 = 2130968814;
			
			// aapt resource value: 0x7f0400f5
			public const int MENU_BT10 = 2130968821;
			
			// aapt resource value: 0x7f0400f7
			public const int MENU_BT12 = 2130968823;
			
			// aapt resource value: 0x7f0400fa
			public const int MENU_BT13 = 2130968826;
			
			// aapt resource value: 0x7f0400f0
			public const int MENU_BT2 = 2130968816;
			
			// aapt resource value: 0x7f0400f2
			public const int MENU_BT3 = 2130968818;
			
			// aapt resource value: 0x7f0400f4
			public const int MENU_BT4 = 2130968820;
			
			// aapt resource value: 0x7f0400f6
			public const int MENU_BT5 = 2130968822;
			
			// aapt resource value: 0x7f0400ef
			public const int MENU_BT7 = 2130968815;
			
			// aapt resource value: 0x7f0400f1
			public const int MENU_BT8 = 2130968817;
			
			// aapt resource value: 0x7f0400f3
			public const int MENU_BT9 = 2130968819;
			
			// aapt resource value: 0x7f040114
			public const int MENU_CBT10 = 2130968852;
			
			// aapt resource value: 0x7f040116
			public const int MENU_CBT11 = 2130968854;
			
			// aapt resource value: 0x7f040117
			public const int MENU_CBT12 = 2130968855;
			
			// aapt resource value: 0x7f040103
			public const int MENU_CBT15 = 2130968835;
			
			// aapt resource value: 0x7f04010f
			public const int MENU_CBT2 = 2130968847;
			
			// aapt resource value: 0x7f040110
			public const int MENU_CBT3 = 2130968848;
			
			// aapt resource value: 0x7f040111
			public const int MENU_CBT4 = 2130968849;
			
			// aapt resource value: 0x7f040112
			public const int MENU_CBT5 = 2130968850;
			
			// aapt resource value: 0x7f040115
			public const int MENU_CBT8 = 2130968853;
			
			// aapt resource value: 0x7f040113
			public const int MENU_CBT9 = 2130968851;
			
			// aapt resource value: 0x7f0400c7
			public const int MENU_SBT1 = 2130968775;
			
			// aapt resource value: 0x7f0400c8
			public const int MENU_SBT2 = 2130968776;
			
			// aapt resource value: 0x7f04012c
			public const int MENU_SBT3 = 2130968876;
			
			// aapt resource value: 0x7f04012d
			public const int MENU_SBT4 = 2130968877;
			
			// aapt resource value: 0x7f04012e
			public const int MENU_SBT5 = 2130968878;
			
			// aapt resource value: 0x7f0400fc
			public const int MENU_TBT1 = 2130968828;
			
			// aapt resource value: 0x7f040102
			public const int MENU_TBT10 = 2130968834;
			
			// aapt resource value: 0x7f04011b
			public const int MENU_TBT100 = 2130968859;
			
			// aapt resource value: 0x7f04011c
			public const int MENU_TBT101 = 2130968860;
			
			// aapt resource value: 0x7f040106
			public const int MENU_TBT11 = 2130968838;
			
			// aapt resource value: 0x7f040107
			public const int MENU_TBT12 = 2130968839;
			
			// aapt resource value: 0x7f04010d
			public const int MENU_TBT12E = 2130968845;
			
			// aapt resource value: 0x7f040108
			public const int MENU_TBT15 = 2130968840;
			
			// aapt resource value: 0x7f040109
			public const int MENU_TBT16 = 2130968841;
			
			// aapt resource value: 0x7f0400fd
			public const int MENU_TBT2 = 2130968829;
			
			// aapt resource value: 0x7f04010b
			public const int MENU_TBT20 = 2130968843;
			
			// aapt resource value: 0x7f04010c
			public const int MENU_TBT21 = 2130968844;
			
			// aapt resource value: 0x7f040105
			public const int MENU_TBT3 = 2130968837;
			
			// aapt resource value: 0x7f040104
			public const int MENU_TBT4 = 2130968836;
			
			// aapt resource value: 0x7f040118
			public const int MENU_TBT5 = 2130968856;
			
			// aapt resource value: 0x7f04010e
			public const int MENU_TBT50 = 2130968846;
			
			// aapt resource value: 0x7f040100
			public const int MENU_TBT6 = 2130968832;
			
			// aapt resource value: 0x7f0400fe
			public const int MENU_TBT7 = 2130968830;
			
			// aapt resource value: 0x7f0400ff
			public const int MENU_TBT8 = 2130968831;
			
			// aapt resource value: 0x7f040101
			public const int MENU_TBT9 = 2130968833;
			
			// aapt resource value: 0x7f04011d
			public const int MESSAGE_COMPOSE_DATE = 2130968861;
			
			// aapt resource value: 0x7f040121
			public const int MESSAGE_COMPOSE_MESSAGE = 2130968865;
			
			// aapt resource value: 0x7f04011f
			public const int MESSAGE_COMPOSE_RECIPIENT = 2130968863;
			
			// aapt resource value: 0x7f040120
			public const int MESSAGE_COMPOSE_SUBJECT = 2130968864;
			
			// aapt resource value: 0x7f040122
			public const int MESSAGE_DEATILS_DATE = 2130968866;
			
			// aapt resource value: 0x7f040126
			public const int MESSAGE_DEATILS_MESSAGE = 2130968870;
			
			// aapt resource value: 0x7f040123
			public const int MESSAGE_DEATILS_SENDER = 2130968867;
			
			// aapt resource value: 0x7f040125
			public const int MESSAGE_DEATILS_SUBJECT = 2130968869;
			
			// aapt resource value: 0x7f04011e
			public const int MESSAGE_DETAILS_PRE_LAYOUT = 2130968862;
			
			// aapt resource value: 0x7f040124
			public const int MESSAGE_DETAILS_RESPONSE = 2130968868;
			
			// aapt resource value: 0x7f040128
			public const int MESSAGE_ITEM_PICTURE = 2130968872;
			
			// aapt resource value: 0x7f040031
			public const int MainAppMenuButton = 2130968625;
			
			// aapt resource value: 0x7f0400de
			public const int Main_App_screen_username = 2130968798;
			
			// aapt resource value: 0x7f0400e1
			public const int Main_screen_nb_job = 2130968801;
			
			// aapt resource value: 0x7f040127
			public const int Message_List_ListView = 2130968871;
			
			// aapt resource value: 0x7f0400cc
			public const int PASSWORD = 2130968780;
			
			// aapt resource value: 0x7f04012a
			public const int PBOOK_LIST = 2130968874;
			
			// aapt resource value: 0x7f0400c9
			public const int POD = 2130968777;
			
			// aapt resource value: 0x7f040061
			public const int SCORE1 = 2130968673;
			
			// aapt resource value: 0x7f040066
			public const int SCORE2 = 2130968678;
			
			// aapt resource value: 0x7f040069
			public const int SCORE3 = 2130968681;
			
			// aapt resource value: 0x7f040084
			public const int SCORE4 = 2130968708;
			
			// aapt resource value: 0x7f040059
			public const int SCORE_ITEM_PIC = 2130968665;
			
			// aapt resource value: 0x7f04005a
			public const int SCORE_ITEM_TEXT1 = 2130968666;
			
			// aapt resource value: 0x7f04005b
			public const int SCORE_ITEM_TEXT2 = 2130968667;
			
			// aapt resource value: 0x7f040058
			public const int SCORE_ITEM_TITLE = 2130968664;
			
			// aapt resource value: 0x7f040057
			public const int SCORE_MAIN = 2130968663;
			
			// aapt resource value: 0x7f04005d
			public const int SCORE_MAIN_PIC = 2130968669;
			
			// aapt resource value: 0x7f04006d
			public const int SCORE_MAIN_PIC1 = 2130968685;
			
			// aapt resource value: 0x7f040071
			public const int SCORE_MAIN_PIC2 = 2130968689;
			
			// aapt resource value: 0x7f040079
			public const int SCORE_MAIN_PIC3 = 2130968697;
			
			// aapt resource value: 0x7f04007d
			public const int SCORE_MAIN_PIC4 = 2130968701;
			
			// aapt resource value: 0x7f040075
			public const int SCORE_MAIN_PIC5 = 2130968693;
			
			// aapt resource value: 0x7f04005e
			public const int SCORE_MAIN_TEXT1 = 2130968670;
			
			// aapt resource value: 0x7f04006e
			public const int SCORE_MAIN_TEXT11 = 2130968686;
			
			// aapt resource value: 0x7f040072
			public const int SCORE_MAIN_TEXT12 = 2130968690;
			
			// aapt resource value: 0x7f04007a
			public const int SCORE_MAIN_TEXT13 = 2130968698;
			
			// aapt resource value: 0x7f04007e
			public const int SCORE_MAIN_TEXT14 = 2130968702;
			
			// aapt resource value: 0x7f040076
			public const int SCORE_MAIN_TEXT15 = 2130968694;
			
			// aapt resource value: 0x7f04005f
			public const int SCORE_MAIN_TEXT2 = 2130968671;
			
			// aapt resource value: 0x7f04006f
			public const int SCORE_MAIN_TEXT21 = 2130968687;
			
			// aapt resource value: 0x7f040073
			public const int SCORE_MAIN_TEXT22 = 2130968691;
			
			// aapt resource value: 0x7f04007b
			public const int SCORE_MAIN_TEXT23 = 2130968699;
			
			// aapt resource value: 0x7f04007f
			public const int SCORE_MAIN_TEXT24 = 2130968703;
			
			// aapt resource value: 0x7f040077
			public const int SCORE_MAIN_TEXT25 = 2130968695;
			
			// aapt resource value: 0x7f0400ed
			public const int SERIALNUMBER = 2130968813;
			
			// aapt resource value: 0x7f04013a
			public const int STOCK_1 = 2130968890;
			
			// aapt resource value: 0x7f04013b
			public const int STOCK_2 = 2130968891;
			
			// aapt resource value: 0x7f04013c
			public const int STOCK_3 = 2130968892;
			
			// aapt resource value: 0x7f04013d
			public const int STOCK_4 = 2130968893;
			
			// aapt resource value: 0x7f04013e
			public const int STOCK_5 = 2130968894;
			
			// aapt resource value: 0x7f040136
			public const int STOCK_DETAILS_NAME = 2130968886;
			
			// aapt resource value: 0x7f040139
			public const int STOCK_SEARCH = 2130968889;
			
			// aapt resource value: 0x7f040138
			public const int STOCK_USAGE = 2130968888;
			
			// aapt resource value: 0x7f04000b
			public const int TIMESCROLLVIEW = 2130968587;
			
			// aapt resource value: 0x7f040010
			public const int TIME_NOTES = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int TIME_POD = 2130968593;
			
			// aapt resource value: 0x7f04000f
			public const int TIME_TOTAL_WORKING = 2130968591;
			
			// aapt resource value: 0x7f0400a4
			public const int TRACKDEBUG = 2130968740;
			
			// aapt resource value: 0x7f0400a5
			public const int TRACKDEBUG1 = 2130968741;
			
			// aapt resource value: 0x7f0400a6
			public const int TRACKDEBUG2 = 2130968742;
			
			// aapt resource value: 0x7f0400a7
			public const int TRACKDEBUG3 = 2130968743;
			
			// aapt resource value: 0x7f0400a8
			public const int TRACKDEBUG4 = 2130968744;
			
			// aapt resource value: 0x7f040137
			public const int USAGELAYOUT = 2130968887;
			
			// aapt resource value: 0x7f04012b
			public const int VERTLAYOUT = 2130968875;
			
			// aapt resource value: 0x7f040131
			public const int VOLUMEMIC = 2130968881;
			
			// aapt resource value: 0x7f040130
			public const int VOLUMESOUND = 2130968880;
			
			// aapt resource value: 0x7f04013f
			public const int WORKDETLAYOUT = 2130968895;
			
			// aapt resource value: 0x7f040150
			public const int WORKREPSTATEMENT = 2130968912;
			
			// aapt resource value: 0x7f040092
			public const int WORKREP_L1 = 2130968722;
			
			// aapt resource value: 0x7f04002b
			public const int WORKREP_L2 = 2130968619;
			
			// aapt resource value: 0x7f04002d
			public const int WORKREP_L3 = 2130968621;
			
			// aapt resource value: 0x7f040095
			public const int WORKREP_L4 = 2130968725;
			
			// aapt resource value: 0x7f040097
			public const int WORKREP_L5 = 2130968727;
			
			// aapt resource value: 0x7f04014b
			public const int WORKREP_L6 = 2130968907;
			
			// aapt resource value: 0x7f04014d
			public const int WORKREP_L7 = 2130968909;
			
			// aapt resource value: 0x7f04014f
			public const int WORKREP_L8 = 2130968911;
			
			// aapt resource value: 0x7f04008c
			public const int WORKREP_SCROLLVIEW = 2130968716;
			
			// aapt resource value: 0x7f040029
			public const int WORKSHEET_ITEM_LAYOUTYESNO = 2130968617;
			
			// aapt resource value: 0x7f040140
			public const int WORKSHEET_ITEM_NO = 2130968896;
			
			// aapt resource value: 0x7f040141
			public const int WORKSHEET_ITEM_YES = 2130968897;
			
			// aapt resource value: 0x7f04014c
			public const int WORK_REP_POD = 2130968908;
			
			// aapt resource value: 0x7f040143
			public const int WORK_REP_QUESTION = 2130968899;
			
			// aapt resource value: 0x7f040144
			public const int WORK_REP_QUESTION33 = 2130968900;
			
			// aapt resource value: 0x7f040145
			public const int WORK_REP_REP1 = 2130968901;
			
			// aapt resource value: 0x7f040147
			public const int WORK_REP_REP2 = 2130968903;
			
			// aapt resource value: 0x7f040148
			public const int WORK_REP_REP3 = 2130968904;
			
			// aapt resource value: 0x7f040149
			public const int WORK_REP_REP4 = 2130968905;
			
			// aapt resource value: 0x7f04014a
			public const int WORK_REP_REP5 = 2130968906;
			
			// aapt resource value: 0x7f04014e
			public const int WORK_REP_REPNOTES = 2130968910;
			
			// aapt resource value: 0x7f0400af
			public const int WWWWWW = 2130968751;
			
			// aapt resource value: 0x7f0400e2
			public const int button1 = 2130968802;
			
			// aapt resource value: 0x7f040055
			public const int button2 = 2130968661;
			
			// aapt resource value: 0x7f04004e
			public const int ddd = 2130968654;
			
			// aapt resource value: 0x7f040003
			public const int fullscreen = 2130968579;
			
			// aapt resource value: 0x7f040142
			public const int imageButton1 = 2130968898;
			
			// aapt resource value: 0x7f040038
			public const int imageView1 = 2130968632;
			
			// aapt resource value: 0x7f0400e0
			public const int imageView2 = 2130968800;
			
			// aapt resource value: 0x7f0400dc
			public const int imageView3 = 2130968796;
			
			// aapt resource value: 0x7f040001
			public const int left = 2130968577;
			
			// aapt resource value: 0x7f0400c6
			public const int linearLayout = 2130968774;
			
			// aapt resource value: 0x7f040008
			public const int linearLayout1 = 2130968584;
			
			// aapt resource value: 0x7f040060
			public const int linearLayout10 = 2130968672;
			
			// aapt resource value: 0x7f040063
			public const int linearLayout11 = 2130968675;
			
			// aapt resource value: 0x7f0400eb
			public const int linearLayout12 = 2130968811;
			
			// aapt resource value: 0x7f0400ea
			public const int linearLayout13 = 2130968810;
			
			// aapt resource value: 0x7f0400ec
			public const int linearLayout14 = 2130968812;
			
			// aapt resource value: 0x7f0400e9
			public const int linearLayout15 = 2130968809;
			
			// aapt resource value: 0x7f0400e5
			public const int linearLayout16 = 2130968805;
			
			// aapt resource value: 0x7f040036
			public const int linearLayout2 = 2130968630;
			
			// aapt resource value: 0x7f040018
			public const int linearLayout3 = 2130968600;
			
			// aapt resource value: 0x7f04000d
			public const int linearLayout4 = 2130968589;
			
			// aapt resource value: 0x7f04000c
			public const int linearLayout5 = 2130968588;
			
			// aapt resource value: 0x7f040025
			public const int linearLayout6 = 2130968613;
			
			// aapt resource value: 0x7f0400a9
			public const int linearLayout7 = 2130968745;
			
			// aapt resource value: 0x7f04008a
			public const int linearLayout8 = 2130968714;
			
			// aapt resource value: 0x7f04004b
			public const int linearLayout9 = 2130968651;
			
			// aapt resource value: 0x7f040119
			public const int linearLayoutV1 = 2130968857;
			
			// aapt resource value: 0x7f04011a
			public const int linearLayoutV2 = 2130968858;
			
			// aapt resource value: 0x7f040004
			public const int margin = 2130968580;
			
			// aapt resource value: 0x7f040146
			public const int my_spin = 2130968902;
			
			// aapt resource value: 0x7f040054
			public const int numberPicker1 = 2130968660;
			
			// aapt resource value: 0x7f040002
			public const int right = 2130968578;
			
			// aapt resource value: 0x7f040048
			public const int scrollView1 = 2130968648;
			
			// aapt resource value: 0x7f040000
			public const int selected_view = 2130968576;
			
			// aapt resource value: 0x7f040135
			public const int slidingmenumain = 2130968885;
			
			// aapt resource value: 0x7f040062
			public const int textView1 = 2130968674;
			
			// aapt resource value: 0x7f04000e
			public const int textView2 = 2130968590;
			
			// aapt resource value: 0x7f040013
			public const int textView3 = 2130968595;
			
			// aapt resource value: 0x7f04008b
			public const int textView4 = 2130968715;
			
			// aapt resource value: 0x7f04008e
			public const int textView6 = 2130968718;
			
			// aapt resource value: 0x7f040151
			public const int actionsbar = 2130968913;
			
			// aapt resource value: 0x7f040152
			public const int ACTIVITY_LIST = 2130968914;
			
			// aapt resource value: 0x7f040153
			public const int activity_menu = 2130968915;
			
			// aapt resource value: 0x7f040154
			public const int answerText = 2130968916;
			
			// aapt resource value: 0x7f040155
			public const int APP_LABEL_NAME = 2130968917;
			
			// aapt resource value: 0x7f040156
			public const int Assetlistview1 = 2130968918;
			
			// aapt resource value: 0x7f040157
			public const int Assetspinner = 2130968919;
			
			// aapt resource value: 0x7f040158
			public const int Attendence_Done = 2130968920;
			
			// aapt resource value: 0x7f040159
			public const int AttendenceSelector = 2130968921;
			
			// aapt resource value: 0x7f04015a
			public const int b2 = 2130968922;
			
			// aapt resource value: 0x7f04015b
			public const int back = 2130968923;
			
			// aapt resource value: 0x7f04015c
			public const int BatLevel = 2130968924;
			
			// aapt resource value: 0x7f04015d
			public const int BooksListView = 2130968925;
			
			// aapt resource value: 0x7f04015e
			public const int BT = 2130968926;
			
			// aapt resource value: 0x7f04015f
			public const int bt = 2130968927;
			
			// aapt resource value: 0x7f040160
			public const int BT1 = 2130968928;
			
			// aapt resource value: 0x7f040161
			public const int bt1 = 2130968929;
			
			// aapt resource value: 0x7f040162
			public const int BT2 = 2130968930;
			
			// aapt resource value: 0x7f040163
			public const int BT3 = 2130968931;
			
			// aapt resource value: 0x7f040164
			public const int BT_ADD = 2130968932;
			
			// aapt resource value: 0x7f040165
			public const int bt_bigbt = 2130968933;
			
			// aapt resource value: 0x7f040166
			public const int BT_BLACK = 2130968934;
			
			// aapt resource value: 0x7f040167
			public const int BT_CALENDAR = 2130968935;
			
			// aapt resource value: 0x7f040168
			public const int BT_CANCEL = 2130968936;
			
			// aapt resource value: 0x7f040169
			public const int BT_CHANGE = 2130968937;
			
			// aapt resource value: 0x7f04016a
			public const int BT_CHANGE_ASSET = 2130968938;
			
			// aapt resource value: 0x7f04016b
			public const int BT_CONFIG = 2130968939;
			
			// aapt resource value: 0x7f04016c
			public const int BT_DETAILS = 2130968940;
			
			// aapt resource value: 0x7f04016d
			public const int BT_ETA = 2130968941;
			
			// aapt resource value: 0x7f04016e
			public const int BT_ITEM = 2130968942;
			
			// aapt resource value: 0x7f04016f
			public const int BT_LEFT = 2130968943;
			
			// aapt resource value: 0x7f040170
			public const int BT_NEW_JOB = 2130968944;
			
			// aapt resource value: 0x7f040171
			public const int bt_No = 2130968945;
			
			// aapt resource value: 0x7f040172
			public const int BT_OK = 2130968946;
			
			// aapt resource value: 0x7f040173
			public const int BT_OUT = 2130968947;
			
			// aapt resource value: 0x7f040174
			public const int BT_PREVIOUS = 2130968948;
			
			// aapt resource value: 0x7f040175
			public const int BT_PUSH = 2130968949;
			
			// aapt resource value: 0x7f040176
			public const int BT_REFUSE = 2130968950;
			
			// aapt resource value: 0x7f040177
			public const int BT_RESCHEDULE = 2130968951;
			
			// aapt resource value: 0x7f040178
			public const int BT_RIGHT = 2130968952;
			
			// aapt resource value: 0x7f040179
			public const int BT_SAVE = 2130968953;
			
			// aapt resource value: 0x7f04017a
			public const int BT_SIGN = 2130968954;
			
			// aapt resource value: 0x7f04017b
			public const int BT_SPEND = 2130968955;
			
			// aapt resource value: 0x7f04017c
			public const int BT_START = 2130968956;
			
			// aapt resource value: 0x7f04017d
			public const int BT_UPDATE = 2130968957;
			
			// aapt resource value: 0x7f04017e
			public const int BT_VALIDATE_ALL = 2130968958;
			
			// aapt resource value: 0x7f04017f
			public const int BT_WEATHER = 2130968959;
			
			// aapt resource value: 0x7f040180
			public const int bt_Yes = 2130968960;
			
			// aapt resource value: 0x7f040181
			public const int btBack = 2130968961;
			
			// aapt resource value: 0x7f040182
			public const int btDelivered = 2130968962;
			
			// aapt resource value: 0x7f040183
			public const int btHome = 2130968963;
			
			// aapt resource value: 0x7f040184
			public const int btMenu = 2130968964;
			
			// aapt resource value: 0x7f040185
			public const int btn_black = 2130968965;
			
			// aapt resource value: 0x7f040186
			public const int btn_del = 2130968966;
			
			// aapt resource value: 0x7f040187
			public const int btn_red = 2130968967;
			
			// aapt resource value: 0x7f040188
			public const int BTNJOBListContext2backtohome = 2130968968;
			
			// aapt resource value: 0x7f040189
			public const int btnlogin = 2130968969;
			
			// aapt resource value: 0x7f04018a
			public const int btnNo = 2130968970;
			
			// aapt resource value: 0x7f04018b
			public const int btnYes = 2130968971;
			
			// aapt resource value: 0x7f04018c
			public const int btOK = 2130968972;
			
			// aapt resource value: 0x7f04018d
			public const int btOtherCrew = 2130968973;
			
			// aapt resource value: 0x7f04018e
			public const int btp0 = 2130968974;
			
			// aapt resource value: 0x7f04018f
			public const int btp1 = 2130968975;
			
			// aapt resource value: 0x7f040190
			public const int btp2 = 2130968976;
			
			// aapt resource value: 0x7f040191
			public const int btp3 = 2130968977;
			
			// aapt resource value: 0x7f040192
			public const int btp4 = 2130968978;
			
			// aapt resource value: 0x7f040193
			public const int btp5 = 2130968979;
			
			// aapt resource value: 0x7f040194
			public const int btp6 = 2130968980;
			
			// aapt resource value: 0x7f040195
			public const int btp7 = 2130968981;
			
			// aapt resource value: 0x7f040196
			public const int btp8 = 2130968982;
			
			// aapt resource value: 0x7f040197
			public const int btp9 = 2130968983;
			
			// aapt resource value: 0x7f040198
			public const int btpap = 2130968984;
			
			// aapt resource value: 0x7f040199
			public const int btpdel = 2130968985;
			
			// aapt resource value: 0x7f04019a
			public const int buttadd = 2130968986;
			
			// aapt resource value: 0x7f04019b
			public const int Button02 = 2130968987;
			
			// aapt resource value: 0x7f04019c
			public const int Button04 = 2130968988;
			
			// aapt resource value: 0x7f04019d
			public const int Button1 = 2130968989;
			
			// aapt resource value: 0x7f04019e
			public const int button3 = 2130968990;
			
			// aapt resource value: 0x7f04019f
			public const int BUTTON_1 = 2130968991;
			
			// aapt resource value: 0x7f0401a0
			public const int buttonA = 2130968992;
			
			// aapt resource value: 0x7f0401a1
			public const int buttonC = 2130968993;
			
			// aapt resource value: 0x7f0401a2
			public const int buttonClearSignature = 2130968994;
			
			// aapt resource value: 0x7f0401a3
			public const int buttonD = 2130968995;
			
			// aapt resource value: 0x7f0401a4
			public const int buttonHome = 2130968996;
			
			// aapt resource value: 0x7f0401a5
			public const int BUTTONLAYER = 2130968997;
			
			// aapt resource value: 0x7f0401a6
			public const int buttonNext = 2130968998;
			
			// aapt resource value: 0x7f0401a7
			public const int buttonNO = 2130968999;
			
			// aapt resource value: 0x7f0401a8
			public const int buttonSaveToPNG = 2130969000;
			
			// aapt resource value: 0x7f0401a9
			public const int buttonSign = 2130969001;
			
			// aapt resource value: 0x7f0401aa
			public const int buttonYES = 2130969002;
			
			// aapt resource value: 0x7f0401ab
			public const int canvLayout = 2130969003;
			
			// aapt resource value: 0x7f0401ac
			public const int clear = 2130969004;
			
			// aapt resource value: 0x7f0401ad
			public const int COMPANYID = 2130969005;
			
			// aapt resource value: 0x7f0401ae
			public const int Confirm = 2130969006;
			
			// aapt resource value: 0x7f0401af
			public const int CONTACT_ADDRESS1_VALUE = 2130969007;
			
			// aapt resource value: 0x7f0401b0
			public const int CONTACT_ADDRESS2_VALUE = 2130969008;
			
			// aapt resource value: 0x7f0401b1
			public const int CONTACT_ADDRESS3_VALUE = 2130969009;
			
			// aapt resource value: 0x7f0401b2
			public const int CONTACT_ADDRESS4_VALUE = 2130969010;
			
			// aapt resource value: 0x7f0401b3
			public const int CONTACT_NEW_JOB_AddBu = 2130969011;
			
			// aapt resource value: 0x7f0401b4
			public const int CONTACT_NEW_JOB_AddTV = 2130969012;
			
			// aapt resource value: 0x7f0401b5
			public const int CONTACT_NEW_JOB_AddTV2 = 2130969013;
			
			// aapt resource value: 0x7f0401b6
			public const int CONTACT_NEW_JOB_BackBi = 2130969014;
			
			// aapt resource value: 0x7f0401b7
			public const int CONTACT_NEW_JOB_BoxSpin = 2130969015;
			
			// aapt resource value: 0x7f0401b8
			public const int CONTACT_NEW_JOB_Bu = 2130969016;
			
			// aapt resource value: 0x7f0401b9
			public const int CONTACT_NEW_JOB_CustomerTV = 2130969017;
			
			// aapt resource value: 0x7f0401ba
			public const int CONTACT_NEW_JOB_DateTV = 2130969018;
			
			// aapt resource value: 0x7f0401bb
			public const int CONTACT_NEW_JOB_DraftBu = 2130969019;
			
			// aapt resource value: 0x7f0401bc
			public const int CONTACT_NEW_JOB_Label = 2130969020;
			
			// aapt resource value: 0x7f0401bd
			public const int CONTACT_NEW_JOB_NoteET = 2130969021;
			
			// aapt resource value: 0x7f0401be
			public const int CONTACT_NEW_JOB_QuoteTV = 2130969022;
			
			// aapt resource value: 0x7f0401bf
			public const int ContactMenuBt = 2130969023;
			
			// aapt resource value: 0x7f0401c0
			public const int ContactMenuBt2 = 2130969024;
			
			// aapt resource value: 0x7f0401c1
			public const int ContactMenuBt3 = 2130969025;
			
			// aapt resource value: 0x7f0401c2
			public const int container = 2130969026;
			
			// aapt resource value: 0x7f0401c3
			public const int containerBody = 2130969027;
			
			// aapt resource value: 0x7f0401c4
			public const int containerMenu = 2130969028;
			
			// aapt resource value: 0x7f0401c5
			public const int CONTENT = 2130969029;
			
			// aapt resource value: 0x7f0401c6
			public const int content_body = 2130969030;
			
			// aapt resource value: 0x7f0401c7
			public const int CONTENT_SWITCHER_MENU = 2130969031;
			
			// aapt resource value: 0x7f0401c8
			public const int CONTEXT = 2130969032;
			
			// aapt resource value: 0x7f0401c9
			public const int CONTEXT_BT1 = 2130969033;
			
			// aapt resource value: 0x7f0401ca
			public const int CONTEXT_MENU_1_DESC = 2130969034;
			
			// aapt resource value: 0x7f0401cb
			public const int CONTEXT_MENU_1_TITLE = 2130969035;
			
			// aapt resource value: 0x7f0401cc
			public const int CONTEXT_MENU_CONTENT_1 = 2130969036;
			
			// aapt resource value: 0x7f0401cd
			public const int CONTEXT_MENU_CONTENT_2 = 2130969037;
			
			// aapt resource value: 0x7f0401ce
			public const int ContextMenu = 2130969038;
			
			// aapt resource value: 0x7f0401cf
			public const int contextMenuSwitcher = 2130969039;
			
			// aapt resource value: 0x7f0401d0
			public const int cornering = 2130969040;
			
			// aapt resource value: 0x7f0401d1
			public const int cornering_score = 2130969041;
			
			// aapt resource value: 0x7f0401d2
			public const int cornering_score_decimal = 2130969042;
			
			// aapt resource value: 0x7f0401d3
			public const int COUNT_EMAIL = 2130969043;
			
			// aapt resource value: 0x7f0401d4
			public const int COUNT_TEL = 2130969044;
			
			// aapt resource value: 0x7f0401d5
			public const int CT_STOCK = 2130969045;
			
			// aapt resource value: 0x7f0401d6
			public const int CurrentMenuName = 2130969046;
			
			// aapt resource value: 0x7f0401d7
			public const int customer_signature_cancel = 2130969047;
			
			// aapt resource value: 0x7f0401d8
			public const int customer_signature_ok = 2130969048;
			
			// aapt resource value: 0x7f0401d9
			public const int CUSTS = 2130969049;
			
			// aapt resource value: 0x7f0401da
			public const int DELETE = 2130969050;
			
			// aapt resource value: 0x7f0401db
			public const int DOWN = 2130969051;
			
			// aapt resource value: 0x7f0401dc
			public const int driver_last_two_weeks = 2130969052;
			
			// aapt resource value: 0x7f0401dd
			public const int driver_last_week = 2130969053;
			
			// aapt resource value: 0x7f0401de
			public const int driver_main_label = 2130969054;
			
			// aapt resource value: 0x7f0401df
			public const int driving = 2130969055;
			
			// aapt resource value: 0x7f0401e0
			public const int driving_score = 2130969056;
			
			// aapt resource value: 0x7f0401e1
			public const int driving_score_decimal = 2130969057;
			
			// aapt resource value: 0x7f0401e2
			public const int dw_BT = 2130969058;
			
			// aapt resource value: 0x7f0401e3
			public const int editText = 2130969059;
			
			// aapt resource value: 0x7f0401e4
			public const int EditText02 = 2130969060;
			
			// aapt resource value: 0x7f0401e5
			public const int EditText1 = 2130969061;
			
			// aapt resource value: 0x7f0401e6
			public const int editText1 = 2130969062;
			
			// aapt resource value: 0x7f0401e7
			public const int EditText2 = 2130969063;
			
			// aapt resource value: 0x7f0401e8
			public const int editText2 = 2130969064;
			
			// aapt resource value: 0x7f0401e9
			public const int EditTextMessage = 2130969065;
			
			// aapt resource value: 0x7f0401ea
			public const int edtNotes = 2130969066;
			
			// aapt resource value: 0x7f0401eb
			public const int edtNotesTxt = 2130969067;
			
			// aapt resource value: 0x7f0401ec
			public const int edtWCQ = 2130969068;
			
			// aapt resource value: 0x7f0401ed
			public const int et_JOB_REFUSE_REASON = 2130969069;
			
			// aapt resource value: 0x7f0401ee
			public const int et_JOB_RESULT_CUSTNOTE = 2130969070;
			
			// aapt resource value: 0x7f0401ef
			public const int et_JOB_RESULT_NOTE = 2130969071;
			
			// aapt resource value: 0x7f0401f0
			public const int et_JOB_RESULT_SIGNNAME = 2130969072;
			
			// aapt resource value: 0x7f0401f1
			public const int ET_Template_Filter = 2130969073;
			
			// aapt resource value: 0x7f0401f2
			public const int EXIT = 2130969074;
			
			// aapt resource value: 0x7f0401f3
			public const int Exp_Amount = 2130969075;
			
			// aapt resource value: 0x7f0401f4
			public const int Exp_GroupName = 2130969076;
			
			// aapt resource value: 0x7f0401f5
			public const int Exp_ListView = 2130969077;
			
			// aapt resource value: 0x7f0401f6
			public const int Exp_Ref = 2130969078;
			
			// aapt resource value: 0x7f0401f7
			public const int Exp_Value = 2130969079;
			
			// aapt resource value: 0x7f0401f8
			public const int expbt = 2130969080;
			
			// aapt resource value: 0x7f0401f9
			public const int expbut = 2130969081;
			
			// aapt resource value: 0x7f0401fa
			public const int expcat = 2130969082;
			
			// aapt resource value: 0x7f0401fb
			public const int expcur = 2130969083;
			
			// aapt resource value: 0x7f0401fc
			public const int expdate = 2130969084;
			
			// aapt resource value: 0x7f0401fd
			public const int expdetcat = 2130969085;
			
			// aapt resource value: 0x7f0401fe
			public const int Expense_LIST_BACK_BUTTON = 2130969086;
			
			// aapt resource value: 0x7f0401ff
			public const int Expense_LIST_BALANCE = 2130969087;
			
			// aapt resource value: 0x7f040200
			public const int Expense_LIST_CLEAR_BUTTON = 2130969088;
			
			// aapt resource value: 0x7f040201
			public const int Expense_LIST_CONTEXT_VIEW_SWITCHER = 2130969089;
			
			// aapt resource value: 0x7f040202
			public const int Expense_LIST_CREATE_BUTTON = 2130969090;
			
			// aapt resource value: 0x7f040203
			public const int Expense_LIST_CURRENCY = 2130969091;
			
			// aapt resource value: 0x7f040204
			public const int Expense_List_CurrentMenu = 2130969092;
			
			// aapt resource value: 0x7f040205
			public const int Expense_LIST_DONE_BUTTON = 2130969093;
			
			// aapt resource value: 0x7f040206
			public const int Expense_LIST_SIGN_BUTTON = 2130969094;
			
			// aapt resource value: 0x7f040207
			public const int expgroup = 2130969095;
			
			// aapt resource value: 0x7f040208
			public const int explit = 2130969096;
			
			// aapt resource value: 0x7f040209
			public const int expmile = 2130969097;
			
			// aapt resource value: 0x7f04020a
			public const int expref = 2130969098;
			
			// aapt resource value: 0x7f04020b
			public const int ExtraMenu = 2130969099;
			
			// aapt resource value: 0x7f04020c
			public const int F3 = 2130969100;
			
			// aapt resource value: 0x7f04020d
			public const int F4 = 2130969101;
			
			// aapt resource value: 0x7f04020e
			public const int fab = 2130969102;
			
			// aapt resource value: 0x7f04020f
			public const int FirstName = 2130969103;
			
			// aapt resource value: 0x7f040210
			public const int flipper = 2130969104;
			
			// aapt resource value: 0x7f040211
			public const int Footer_DriverScore_Area = 2130969105;
			
			// aapt resource value: 0x7f040212
			public const int Footer_DriverScore_Image = 2130969106;
			
			// aapt resource value: 0x7f040213
			public const int Footer_DriverScore_TextP = 2130969107;
			
			// aapt resource value: 0x7f040214
			public const int Footer_DriverScore_TextV = 2130969108;
			
			// aapt resource value: 0x7f040215
			public const int Footer_Messages = 2130969109;
			
			// aapt resource value: 0x7f040216
			public const int FooterSwitcher = 2130969110;
			
			// aapt resource value: 0x7f040217
			public const int full_view = 2130969111;
			
			// aapt resource value: 0x7f040218
			public const int GAL_SCROLL = 2130969112;
			
			// aapt resource value: 0x7f040219
			public const int GROUP = 2130969113;
			
			// aapt resource value: 0x7f04021a
			public const int harsh = 2130969114;
			
			// aapt resource value: 0x7f04021b
			public const int harsh_braking_score = 2130969115;
			
			// aapt resource value: 0x7f04021c
			public const int harsh_braking_score_decimal = 2130969116;
			
			// aapt resource value: 0x7f04021d
			public const int HEADER_TXT = 2130969117;
			
			// aapt resource value: 0x7f04021e
			public const int HOME_BACK = 2130969118;
			
			// aapt resource value: 0x7f04021f
			public const int ieditText1 = 2130969119;
			
			// aapt resource value: 0x7f040220
			public const int ieditText2 = 2130969120;
			
			// aapt resource value: 0x7f040221
			public const int imageButton3 = 2130969121;
			
			// aapt resource value: 0x7f040222
			public const int imageButton_MENU = 2130969122;
			
			// aapt resource value: 0x7f040223
			public const int ImageButtonMenu = 2130969123;
			
			// aapt resource value: 0x7f040224
			public const int imageButtonVoice = 2130969124;
			
			// aapt resource value: 0x7f040225
			public const int ImageView1 = 2130969125;
			
			// aapt resource value: 0x7f040226
			public const int imgexp = 2130969126;
			
			// aapt resource value: 0x7f040227
			public const int imgstatus = 2130969127;
			
			// aapt resource value: 0x7f040228
			public const int InJobs = 2130969128;
			
			// aapt resource value: 0x7f040229
			public const int InventoryListView2 = 2130969129;
			
			// aapt resource value: 0x7f04022a
			public const int ItImg = 2130969130;
			
			// aapt resource value: 0x7f04022b
			public const int ItTitle = 2130969131;
			
			// aapt resource value: 0x7f04022c
			public const int ItValueOne = 2130969132;
			
			// aapt resource value: 0x7f04022d
			public const int ItValueTwo = 2130969133;
			
			// aapt resource value: 0x7f04022e
			public const int JOB_HISTORY_BACK_BT = 2130969134;
			
			// aapt resource value: 0x7f04022f
			public const int job_list = 2130969135;
			
			// aapt resource value: 0x7f040230
			public const int JOB_NAME = 2130969136;
			
			// aapt resource value: 0x7f040231
			public const int JOB_REFUSE_BACK_BT = 2130969137;
			
			// aapt resource value: 0x7f040232
			public const int JOB_REFUSE_OK_BT = 2130969138;
			
			// aapt resource value: 0x7f040233
			public const int JOB_RESULT_BACK_BT = 2130969139;
			
			// aapt resource value: 0x7f040234
			public const int JOB_RESULT_BACK_BT3 = 2130969140;
			
			// aapt resource value: 0x7f040235
			public const int JOB_RESULT_BT = 2130969141;
			
			// aapt resource value: 0x7f040236
			public const int JOB_RESULT_POD_BT = 2130969142;
			
			// aapt resource value: 0x7f040237
			public const int JobBT1 = 2130969143;
			
			// aapt resource value: 0x7f040238
			public const int JobBT2 = 2130969144;
			
			// aapt resource value: 0x7f040239
			public const int JobBT3 = 2130969145;
			
			// aapt resource value: 0x7f04023a
			public const int JobDate = 2130969146;
			
			// aapt resource value: 0x7f04023b
			public const int jobfilter1 = 2130969147;
			
			// aapt resource value: 0x7f04023c
			public const int jobfilter10 = 2130969148;
			
			// aapt resource value: 0x7f04023d
			public const int jobfilter11 = 2130969149;
			
			// aapt resource value: 0x7f04023e
			public const int jobfilter12 = 2130969150;
			
			// aapt resource value: 0x7f04023f
			public const int jobfilter13 = 2130969151;
			
			// aapt resource value: 0x7f040240
			public const int jobfilter14 = 2130969152;
			
			// aapt resource value: 0x7f040241
			public const int jobfilter2 = 2130969153;
			
			// aapt resource value: 0x7f040242
			public const int jobfilter3 = 2130969154;
			
			// aapt resource value: 0x7f040243
			public const int jobfilter7 = 2130969155;
			
			// aapt resource value: 0x7f040244
			public const int jobfilter8 = 2130969156;
			
			// aapt resource value: 0x7f040245
			public const int JOBITEM_BT_CANCEL = 2130969157;
			
			// aapt resource value: 0x7f040246
			public const int joblist = 2130969158;
			
			// aapt resource value: 0x7f040247
			public const int JOBLIST_BAT = 2130969159;
			
			// aapt resource value: 0x7f040248
			public const int JOBLIST_BT = 2130969160;
			
			// aapt resource value: 0x7f040249
			public const int joblisttitle = 2130969161;
			
			// aapt resource value: 0x7f04024a
			public const int jobserach = 2130969162;
			
			// aapt resource value: 0x7f04024b
			public const int jobstock = 2130969163;
			
			// aapt resource value: 0x7f04024c
			public const int js_JOB_PODSIGN = 2130969164;
			
			// aapt resource value: 0x7f04024d
			public const int kktextview1 = 2130969165;
			
			// aapt resource value: 0x7f04024e
			public const int kktextview2 = 2130969166;
			
			// aapt resource value: 0x7f04024f
			public const int kktextview3 = 2130969167;
			
			// aapt resource value: 0x7f040250
			public const int kktextviewPROD = 2130969168;
			
			// aapt resource value: 0x7f040251
			public const int Layout1 = 2130969169;
			
			// aapt resource value: 0x7f040252
			public const int Layout2 = 2130969170;
			
			// aapt resource value: 0x7f040253
			public const int Layout_BoardRowAttach_CheckBox = 2130969171;
			
			// aapt resource value: 0x7f040254
			public const int Layout_BoardRowAttach_Name = 2130969172;
			
			// aapt resource value: 0x7f040255
			public const int LAYOUT_DRIVER_DRIVING = 2130969173;
			
			// aapt resource value: 0x7f040256
			public const int LAYOUT_DRIVER_ELEMENT = 2130969174;
			
			// aapt resource value: 0x7f040257
			public const int LAYOUT_DRIVER_ON_TIME = 2130969175;
			
			// aapt resource value: 0x7f040258
			public const int LAYOUT_DRIVER_OVERALL = 2130969176;
			
			// aapt resource value: 0x7f040259
			public const int LAYOUT_DRIVER_OVERALL_1 = 2130969177;
			
			// aapt resource value: 0x7f04025a
			public const int LAYOUT_DRIVER_OVERALL_2 = 2130969178;
			
			// aapt resource value: 0x7f04025b
			public const int LAYOUT_DRIVER_OVERALL_3 = 2130969179;
			
			// aapt resource value: 0x7f04025c
			public const int LAYOUT_DRIVER_OVERALL_4 = 2130969180;
			
			// aapt resource value: 0x7f04025d
			public const int LAYOUT_DRIVER_OVERALL_5 = 2130969181;
			
			// aapt resource value: 0x7f04025e
			public const int LAYOUT_DRIVER_TIMEKEEPING = 2130969182;
			
			// aapt resource value: 0x7f04025f
			public const int Layout_MainMenu_MenuButton = 2130969183;
			
			// aapt resource value: 0x7f040260
			public const int Layout_MainMenu_UserLoged = 2130969184;
			
			// aapt resource value: 0x7f040261
			public const int Layout_MainMenu_ViewSwitcher = 2130969185;
			
			// aapt resource value: 0x7f040262
			public const int Layout_MainMenu_ViewSwitcherHorizontal = 2130969186;
			
			// aapt resource value: 0x7f040263
			public const int layout_MENU_TOP = 2130969187;
			
			// aapt resource value: 0x7f040264
			public const int Layout_Signature = 2130969188;
			
			// aapt resource value: 0x7f040265
			public const int Layout_Signature_Button_Back = 2130969189;
			
			// aapt resource value: 0x7f040266
			public const int Layout_Signature_Button_Clear = 2130969190;
			
			// aapt resource value: 0x7f040267
			public const int Layout_Signature_Button_ok = 2130969191;
			
			// aapt resource value: 0x7f040268
			public const int Layout_Signature_ScrollView = 2130969192;
			
			// aapt resource value: 0x7f040269
			public const int Layout_Signature_Text = 2130969193;
			
			// aapt resource value: 0x7f04026a
			public const int Layout_Signature_TotalHours = 2130969194;
			
			// aapt resource value: 0x7f04026b
			public const int layoutloadsheetmenu1 = 2130969195;
			
			// aapt resource value: 0x7f04026c
			public const int lbl_Desc = 2130969196;
			
			// aapt resource value: 0x7f04026d
			public const int lblAnsw = 2130969197;
			
			// aapt resource value: 0x7f04026e
			public const int lblCapt = 2130969198;
			
			// aapt resource value: 0x7f04026f
			public const int lblCONTACT_NAME = 2130969199;
			
			// aapt resource value: 0x7f040270
			public const int lblCONTACT_STREET = 2130969200;
			
			// aapt resource value: 0x7f040271
			public const int lblTxt = 2130969201;
			
			// aapt resource value: 0x7f040272
			public const int lblWS_DATE = 2130969202;
			
			// aapt resource value: 0x7f040273
			public const int lieditText1 = 2130969203;
			
			// aapt resource value: 0x7f040274
			public const int lieditText2 = 2130969204;
			
			// aapt resource value: 0x7f040275
			public const int LINAR_PAGE = 2130969205;
			
			// aapt resource value: 0x7f040276
			public const int LINAR_PAGECOST = 2130969206;
			
			// aapt resource value: 0x7f040277
			public const int LINEAR1 = 2130969207;
			
			// aapt resource value: 0x7f040278
			public const int LINEAR5 = 2130969208;
			
			// aapt resource value: 0x7f040279
			public const int LINEAR_PDF = 2130969209;
			
			// aapt resource value: 0x7f04027a
			public const int LINEAR_PHOTO = 2130969210;
			
			// aapt resource value: 0x7f04027b
			public const int LINEAR_SIGN = 2130969211;
			
			// aapt resource value: 0x7f04027c
			public const int LinearHEADER = 2130969212;
			
			// aapt resource value: 0x7f04027d
			public const int linearLayout0 = 2130969213;
			
			// aapt resource value: 0x7f04027e
			public const int linearLayout_Sign = 2130969214;
			
			// aapt resource value: 0x7f04027f
			public const int linearLayout_test = 2130969215;
			
			// aapt resource value: 0x7f040280
			public const int LINEARSIGN = 2130969216;
			
			// aapt resource value: 0x7f040281
			public const int linTime = 2130969217;
			
			// aapt resource value: 0x7f040282
			public const int list = 2130969218;
			
			// aapt resource value: 0x7f040283
			public const int listView = 2130969219;
			
			// aapt resource value: 0x7f040284
			public const int listView1 = 2130969220;
			
			// aapt resource value: 0x7f040285
			public const int listView2 = 2130969221;
			
			// aapt resource value: 0x7f040286
			public const int listView_Question = 2130969222;
			
			// aapt resource value: 0x7f040287
			public const int Lit = 2130969223;
			
			// aapt resource value: 0x7f040288
			public const int LL_JOB_RESULT_POD = 2130969224;
			
			// aapt resource value: 0x7f040289
			public const int locationstock = 2130969225;
			
			// aapt resource value: 0x7f04028a
			public const int lvitems = 2130969226;
			
			// aapt resource value: 0x7f04028b
			public const int lvJobs = 2130969227;
			
			// aapt resource value: 0x7f04028c
			public const int lvphonebook = 2130969228;
			
			// aapt resource value: 0x7f04028d
			public const int M2dScrollView = 2130969229;
			
			// aapt resource value: 0x7f04028e
			public const int MAIN = 2130969230;
			
			// aapt resource value: 0x7f04028f
			public const int MAIN2 = 2130969231;
			
			// aapt resource value: 0x7f040290
			public const int main_content_view_switcher = 2130969232;
			
			// aapt resource value: 0x7f040291
			public const int Main_Menu_BT = 2130969233;
			
			// aapt resource value: 0x7f040292
			public const int Main_Menu_Job_Part = 2130969234;
			
			// aapt resource value: 0x7f040293
			public const int Main_Screen_Count = 2130969235;
			
			// aapt resource value: 0x7f040294
			public const int Main_Screen_ID = 2130969236;
			
			// aapt resource value: 0x7f040295
			public const int Main_Screen_Messages_Count = 2130969237;
			
			// aapt resource value: 0x7f040296
			public const int Main_Screen_TIME_Hours = 2130969238;
			
			// aapt resource value: 0x7f040297
			public const int Main_Screen_TIME_Mins = 2130969239;
			
			// aapt resource value: 0x7f040298
			public const int Main_Screen_Time_Month = 2130969240;
			
			// aapt resource value: 0x7f040299
			public const int Main_Screen_Version = 2130969241;
			
			// aapt resource value: 0x7f04029a
			public const int MAINLAYOUT = 2130969242;
			
			// aapt resource value: 0x7f04029b
			public const int mainmenubt = 2130969243;
			
			// aapt resource value: 0x7f04029c
			public const int MENU = 2130969244;
			
			// aapt resource value: 0x7f04029d
			public const int menu = 2130969245;
			
			// aapt resource value: 0x7f04029e
			public const int Menu1btLink1 = 2130969246;
			
			// aapt resource value: 0x7f04029f
			public const int MENU_ACTIVITY_LIST = 2130969247;
			
			// aapt resource value: 0x7f0402a0
			public const int MENU_BT_ACTIVITY = 2130969248;
			
			// aapt resource value: 0x7f0402a1
			public const int MENU_BT_BACK = 2130969249;
			
			// aapt resource value: 0x7f0402a2
			public const int MENU_BT_CHECK = 2130969250;
			
			// aapt resource value: 0x7f0402a3
			public const int MENU_BT_DRIVER = 2130969251;
			
			// aapt resource value: 0x7f0402a4
			public const int MENU_BT_ENDSHIFT = 2130969252;
			
			// aapt resource value: 0x7f0402a5
			public const int MENU_BT_EXPENCE = 2130969253;
			
			// aapt resource value: 0x7f0402a6
			public const int MENU_BT_FILE = 2130969254;
			
			// aapt resource value: 0x7f0402a7
			public const int MENU_BT_GPS = 2130969255;
			
			// aapt resource value: 0x7f0402a8
			public const int MENU_BT_HELP = 2130969256;
			
			// aapt resource value: 0x7f0402a9
			public const int MENU_BT_JOB = 2130969257;
			
			// aapt resource value: 0x7f0402aa
			public const int MENU_BT_LOGOFF = 2130969258;
			
			// aapt resource value: 0x7f0402ab
			public const int MENU_BT_MESSAGE = 2130969259;
			
			// aapt resource value: 0x7f0402ac
			public const int MENU_BT_PHONE = 2130969260;
			
			// aapt resource value: 0x7f0402ad
			public const int MENU_CONTEXT3_BACK = 2130969261;
			
			// aapt resource value: 0x7f0402ae
			public const int MENU_CONTEXT3_OK = 2130969262;
			
			// aapt resource value: 0x7f0402af
			public const int MENU_CONTEXT3_TAB_2 = 2130969263;
			
			// aapt resource value: 0x7f0402b0
			public const int menu_header = 2130969264;
			
			// aapt resource value: 0x7f0402b1
			public const int MENU_HEADER_BT = 2130969265;
			
			// aapt resource value: 0x7f0402b2
			public const int MENU_HEADER_BT_BATTERY = 2130969266;
			
			// aapt resource value: 0x7f0402b3
			public const int MENU_HEADER_BT_MENU = 2130969267;
			
			// aapt resource value: 0x7f0402b4
			public const int MENU_HEADER_SUB = 2130969268;
			
			// aapt resource value: 0x7f0402b5
			public const int menu_help = 2130969269;
			
			// aapt resource value: 0x7f0402b6
			public const int MENU_LAY_CENTER = 2130969270;
			
			// aapt resource value: 0x7f0402b7
			public const int MENU_LAY_MENU = 2130969271;
			
			// aapt resource value: 0x7f0402b8
			public const int MENU_LAY_T2 = 2130969272;
			
			// aapt resource value: 0x7f0402b9
			public const int menu_phonebook = 2130969273;
			
			// aapt resource value: 0x7f0402ba
			public const int MENU_root = 2130969274;
			
			// aapt resource value: 0x7f0402bb
			public const int MENU_SLIDE_SUB = 2130969275;
			
			// aapt resource value: 0x7f0402bc
			public const int menu_title = 2130969276;
			
			// aapt resource value: 0x7f0402bd
			public const int MenuAll = 2130969277;
			
			// aapt resource value: 0x7f0402be
			public const int MenuBT = 2130969278;
			
			// aapt resource value: 0x7f0402bf
			public const int menubt = 2130969279;
			
			// aapt resource value: 0x7f0402c0
			public const int MenuMessages = 2130969280;
			
			// aapt resource value: 0x7f0402c1
			public const int MenuSwitcher = 2130969281;
			
			// aapt resource value: 0x7f0402c2
			public const int MES = 2130969282;
			
			// aapt resource value: 0x7f0402c3
			public const int Message = 2130969283;
			
			// aapt resource value: 0x7f0402c4
			public const int MESSAGE_SENDER = 2130969284;
			
			// aapt resource value: 0x7f0402c5
			public const int MESSAGE_SUBJECT = 2130969285;
			
			// aapt resource value: 0x7f0402c6
			public const int MESSAGE_TEXT = 2130969286;
			
			// aapt resource value: 0x7f0402c7
			public const int MESSAGE_TIME = 2130969287;
			
			// aapt resource value: 0x7f0402c8
			public const int Mileage = 2130969288;
			
			// aapt resource value: 0x7f0402c9
			public const int Msure_BT = 2130969289;
			
			// aapt resource value: 0x7f0402ca
			public const int mSwitcher = 2130969290;
			
			// aapt resource value: 0x7f0402cb
			public const int multi_switch = 2130969291;
			
			// aapt resource value: 0x7f0402cc
			public const int myViewSwitcher = 2130969292;
			
			// aapt resource value: 0x7f0402cd
			public const int nbUsage = 2130969293;
			
			// aapt resource value: 0x7f0402ce
			public const int NEXTBUTTON = 2130969294;
			
			// aapt resource value: 0x7f0402cf
			public const int NO_DATA = 2130969295;
			
			// aapt resource value: 0x7f0402d0
			public const int Notes = 2130969296;
			
			// aapt resource value: 0x7f0402d1
			public const int NotesEdt = 2130969297;
			
			// aapt resource value: 0x7f0402d2
			public const int NotesView = 2130969298;
			
			// aapt resource value: 0x7f0402d3
			public const int noteText = 2130969299;
			
			// aapt resource value: 0x7f0402d4
			public const int NUMBER_PICKER = 2130969300;
			
			// aapt resource value: 0x7f0402d5
			public const int NumberPicker = 2130969301;
			
			// aapt resource value: 0x7f0402d6
			public const int OK = 2130969302;
			
			// aapt resource value: 0x7f0402d7
			public const int ok_BT = 2130969303;
			
			// aapt resource value: 0x7f0402d8
			public const int OPENCONTACT = 2130969304;
			
			// aapt resource value: 0x7f0402d9
			public const int other = 2130969305;
			
			// aapt resource value: 0x7f0402da
			public const int over_all_compliance_score = 2130969306;
			
			// aapt resource value: 0x7f0402db
			public const int over_all_compliance_score_decimal = 2130969307;
			
			// aapt resource value: 0x7f0402dc
			public const int over_all_response_speed_score = 2130969308;
			
			// aapt resource value: 0x7f0402dd
			public const int over_all_response_speed_score_decimal = 2130969309;
			
			// aapt resource value: 0x7f0402de
			public const int over_all_time_to_score = 2130969310;
			
			// aapt resource value: 0x7f0402df
			public const int over_all_time_to_score_decimal = 2130969311;
			
			// aapt resource value: 0x7f0402e0
			public const int overall_score = 2130969312;
			
			// aapt resource value: 0x7f0402e1
			public const int overall_score_decimal = 2130969313;
			
			// aapt resource value: 0x7f0402e2
			public const int PersonListView = 2130969314;
			
			// aapt resource value: 0x7f0402e3
			public const int Photo = 2130969315;
			
			// aapt resource value: 0x7f0402e4
			public const int PhotoPic = 2130969316;
			
			// aapt resource value: 0x7f0402e5
			public const int picker = 2130969317;
			
			// aapt resource value: 0x7f0402e6
			public const int POPUP_ASSET_NO_STREE = 2130969318;
			
			// aapt resource value: 0x7f0402e7
			public const int POPUP_CONTRACT_REP = 2130969319;
			
			// aapt resource value: 0x7f0402e8
			public const int POPUP_PostCode = 2130969320;
			
			// aapt resource value: 0x7f0402e9
			public const int POPUP_TOWN = 2130969321;
			
			// aapt resource value: 0x7f0402ea
			public const int QR_txt = 2130969322;
			
			// aapt resource value: 0x7f0402eb
			public const int quest_bool = 2130969323;
			
			// aapt resource value: 0x7f0402ec
			public const int QuestionList = 2130969324;
			
			// aapt resource value: 0x7f0402ed
			public const int questionText = 2130969325;
			
			// aapt resource value: 0x7f0402ee
			public const int Recipient = 2130969326;
			
			// aapt resource value: 0x7f0402ef
			public const int RED_BLACK = 2130969327;
			
			// aapt resource value: 0x7f0402f0
			public const int rej_BT = 2130969328;
			
			// aapt resource value: 0x7f0402f1
			public const int Remove = 2130969329;
			
			// aapt resource value: 0x7f0402f2
			public const int response_solid_state_freq = 2130969330;
			
			// aapt resource value: 0x7f0402f3
			public const int response_solid_state_freq_decimal = 2130969331;
			
			// aapt resource value: 0x7f0402f4
			public const int response_speed_class = 2130969332;
			
			// aapt resource value: 0x7f0402f5
			public const int response_speed_class_decimal = 2130969333;
			
			// aapt resource value: 0x7f0402f6
			public const int rooot = 2130969334;
			
			// aapt resource value: 0x7f0402f7
			public const int ROOT = 2130969335;
			
			// aapt resource value: 0x7f0402f8
			public const int sb_b = 2130969336;
			
			// aapt resource value: 0x7f0402f9
			public const int sb_r = 2130969337;
			
			// aapt resource value: 0x7f0402fa
			public const int sb_v = 2130969338;
			
			// aapt resource value: 0x7f0402fb
			public const int SC = 2130969339;
			
			// aapt resource value: 0x7f0402fc
			public const int sc_JOB_RESULT = 2130969340;
			
			// aapt resource value: 0x7f0402fd
			public const int scan = 2130969341;
			
			// aapt resource value: 0x7f0402fe
			public const int scrollView_digitalSignature = 2130969342;
			
			// aapt resource value: 0x7f0402ff
			public const int Second_MENU_root = 2130969343;
			
			// aapt resource value: 0x7f040300
			public const int SetBt = 2130969344;
			
			// aapt resource value: 0x7f040301
			public const int settbt = 2130969345;
			
			// aapt resource value: 0x7f040302
			public const int Setting_Required = 2130969346;
			
			// aapt resource value: 0x7f040303
			public const int Setting_TEXT_ID = 2130969347;
			
			// aapt resource value: 0x7f040304
			public const int sHT = 2130969348;
			
			// aapt resource value: 0x7f040305
			public const int signaturebut = 2130969349;
			
			// aapt resource value: 0x7f040306
			public const int signatureLayout = 2130969350;
			
			// aapt resource value: 0x7f040307
			public const int sP = 2130969351;
			
			// aapt resource value: 0x7f040308
			public const int sp_JOB_RESULT_RES = 2130969352;
			
			// aapt resource value: 0x7f040309
			public const int SP_MAKE = 2130969353;
			
			// aapt resource value: 0x7f04030a
			public const int SP_MODEL = 2130969354;
			
			// aapt resource value: 0x7f04030b
			public const int SP_NUMBER = 2130969355;
			
			// aapt resource value: 0x7f04030c
			public const int sp_o = 2130969356;
			
			// aapt resource value: 0x7f04030d
			public const int SP_SELECT1 = 2130969357;
			
			// aapt resource value: 0x7f04030e
			public const int speeding = 2130969358;
			
			// aapt resource value: 0x7f04030f
			public const int speeding_score = 2130969359;
			
			// aapt resource value: 0x7f040310
			public const int speeding_score_decimal = 2130969360;
			
			// aapt resource value: 0x7f040311
			public const int spin_answers = 2130969361;
			
			// aapt resource value: 0x7f040312
			public const int spin_answers_layout = 2130969362;
			
			// aapt resource value: 0x7f040313
			public const int spnlist = 2130969363;
			
			// aapt resource value: 0x7f040314
			public const int start_adress = 2130969364;
			
			// aapt resource value: 0x7f040315
			public const int start_authorname = 2130969365;
			
			// aapt resource value: 0x7f040316
			public const int start_contact = 2130969366;
			
			// aapt resource value: 0x7f040317
			public const int start_contact2 = 2130969367;
			
			// aapt resource value: 0x7f040318
			public const int start_date = 2130969368;
			
			// aapt resource value: 0x7f040319
			public const int start_date2 = 2130969369;
			
			// aapt resource value: 0x7f04031a
			public const int start_date22 = 2130969370;
			
			// aapt resource value: 0x7f04031b
			public const int start_day = 2130969371;
			
			// aapt resource value: 0x7f04031c
			public const int start_hour2 = 2130969372;
			
			// aapt resource value: 0x7f04031d
			public const int start_job = 2130969373;
			
			// aapt resource value: 0x7f04031e
			public const int start_jobnumber = 2130969374;
			
			// aapt resource value: 0x7f04031f
			public const int start_sociality2 = 2130969375;
			
			// aapt resource value: 0x7f040320
			public const int start_state = 2130969376;
			
			// aapt resource value: 0x7f040321
			public const int Subject = 2130969377;
			
			// aapt resource value: 0x7f040322
			public const int Switcher = 2130969378;
			
			// aapt resource value: 0x7f040323
			public const int SwitcherMenu = 2130969379;
			
			// aapt resource value: 0x7f040324
			public const int T1PLACEJOB = 2130969380;
			
			// aapt resource value: 0x7f040325
			public const int T2LEFT = 2130969381;
			
			// aapt resource value: 0x7f040326
			public const int T2RIGHT = 2130969382;
			
			// aapt resource value: 0x7f040327
			public const int T3 = 2130969383;
			
			// aapt resource value: 0x7f040328
			public const int tag1 = 2130969384;
			
			// aapt resource value: 0x7f040329
			public const int tag2 = 2130969385;
			
			// aapt resource value: 0x7f04032a
			public const int tag3 = 2130969386;
			
			// aapt resource value: 0x7f04032b
			public const int tag4 = 2130969387;
			
			// aapt resource value: 0x7f04032c
			public const int TAGS = 2130969388;
			
			// aapt resource value: 0x7f04032d
			public const int TB_MAKE = 2130969389;
			
			// aapt resource value: 0x7f04032e
			public const int TB_MODEL = 2130969390;
			
			// aapt resource value: 0x7f04032f
			public const int TB_NUMBER = 2130969391;
			
			// aapt resource value: 0x7f040330
			public const int TB_QTY = 2130969392;
			
			// aapt resource value: 0x7f040331
			public const int TB_REF = 2130969393;
			
			// aapt resource value: 0x7f040332
			public const int tBCommentInput = 2130969394;
			
			// aapt resource value: 0x7f040333
			public const int teammu = 2130969395;
			
			// aapt resource value: 0x7f040334
			public const int text = 2130969396;
			
			// aapt resource value: 0x7f040335
			public const int TextView01 = 2130969397;
			
			// aapt resource value: 0x7f040336
			public const int TextView1 = 2130969398;
			
			// aapt resource value: 0x7f040337
			public const int textView10 = 2130969399;
			
			// aapt resource value: 0x7f040338
			public const int textView11 = 2130969400;
			
			// aapt resource value: 0x7f040339
			public const int textView111 = 2130969401;
			
			// aapt resource value: 0x7f04033a
			public const int textView112 = 2130969402;
			
			// aapt resource value: 0x7f04033b
			public const int TextView3 = 2130969403;
			
			// aapt resource value: 0x7f04033c
			public const int textView5 = 2130969404;
			
			// aapt resource value: 0x7f04033d
			public const int textview5 = 2130969405;
			
			// aapt resource value: 0x7f04033e
			public const int textView8 = 2130969406;
			
			// aapt resource value: 0x7f04033f
			public const int textView_lat = 2130969407;
			
			// aapt resource value: 0x7f040340
			public const int textView_long = 2130969408;
			
			// aapt resource value: 0x7f040341
			public const int textView_speed = 2130969409;
			
			// aapt resource value: 0x7f040342
			public const int textView_trackinstatus = 2130969410;
			
			// aapt resource value: 0x7f040343
			public const int TextViewTM1 = 2130969411;
			
			// aapt resource value: 0x7f040344
			public const int timekeeping = 2130969412;
			
			// aapt resource value: 0x7f040345
			public const int TIT = 2130969413;
			
			// aapt resource value: 0x7f040346
			public const int title = 2130969414;
			
			// aapt resource value: 0x7f040347
			public const int titleTV = 2130969415;
			
			// aapt resource value: 0x7f040348
			public const int Total = 2130969416;
			
			// aapt resource value: 0x7f040349
			public const int tv = 2130969417;
			
			// aapt resource value: 0x7f04034a
			public const int TV_DATE = 2130969418;
			
			// aapt resource value: 0x7f04034b
			public const int TV_files = 2130969419;
			
			// aapt resource value: 0x7f04034c
			public const int TV_MENU1_LIS3 = 2130969420;
			
			// aapt resource value: 0x7f04034d
			public const int tvAddress = 2130969421;
			
			// aapt resource value: 0x7f04034e
			public const int tvAgency = 2130969422;
			
			// aapt resource value: 0x7f04034f
			public const int tvDD = 2130969423;
			
			// aapt resource value: 0x7f040350
			public const int tvHHMM = 2130969424;
			
			// aapt resource value: 0x7f040351
			public const int tvLocation = 2130969425;
			
			// aapt resource value: 0x7f040352
			public const int tvMM = 2130969426;
			
			// aapt resource value: 0x7f040353
			public const int tvSTName = 2130969427;
			
			// aapt resource value: 0x7f040354
			public const int TXT = 2130969428;
			
			// aapt resource value: 0x7f040355
			public const int TXT_J = 2130969429;
			
			// aapt resource value: 0x7f040356
			public const int TXT_L = 2130969430;
			
			// aapt resource value: 0x7f040357
			public const int txt_li_begin_date = 2130969431;
			
			// aapt resource value: 0x7f040358
			public const int txt_li_end_date = 2130969432;
			
			// aapt resource value: 0x7f040359
			public const int txt_li_name = 2130969433;
			
			// aapt resource value: 0x7f04035a
			public const int TXT_T = 2130969434;
			
			// aapt resource value: 0x7f04035b
			public const int txtAdress = 2130969435;
			
			// aapt resource value: 0x7f04035c
			public const int txtCustomer = 2130969436;
			
			// aapt resource value: 0x7f04035d
			public const int txtCustomField = 2130969437;
			
			// aapt resource value: 0x7f04035e
			public const int txtDate = 2130969438;
			
			// aapt resource value: 0x7f04035f
			public const int txtDaysFrom = 2130969439;
			
			// aapt resource value: 0x7f040360
			public const int txtHOurs = 2130969440;
			
			// aapt resource value: 0x7f040361
			public const int txtMoth = 2130969441;
			
			// aapt resource value: 0x7f040362
			public const int txtPassword = 2130969442;
			
			// aapt resource value: 0x7f040363
			public const int txtSTeditView_title = 2130969443;
			
			// aapt resource value: 0x7f040364
			public const int txtType = 2130969444;
			
			// aapt resource value: 0x7f040365
			public const int typeP = 2130969445;
			
			// aapt resource value: 0x7f040366
			public const int types = 2130969446;
			
			// aapt resource value: 0x7f040367
			public const int types_box = 2130969447;
			
			// aapt resource value: 0x7f040368
			public const int UP = 2130969448;
			
			// aapt resource value: 0x7f040369
			public const int up_BT = 2130969449;
			
			// aapt resource value: 0x7f04036a
			public const int Usage = 2130969450;
			
			// aapt resource value: 0x7f04036b
			public const int Use = 2130969451;
			
			// aapt resource value: 0x7f04036c
			public const int Use_Other = 2130969452;
			
			// aapt resource value: 0x7f04036d
			public const int Use_van = 2130969453;
			
			// aapt resource value: 0x7f04036e
			public const int val_DisplayDate_Date = 2130969454;
			
			// aapt resource value: 0x7f04036f
			public const int val_DisplayDate_Day = 2130969455;
			
			// aapt resource value: 0x7f040370
			public const int vanstock = 2130969456;
			
			// aapt resource value: 0x7f040371
			public const int vat = 2130969457;
			
			// aapt resource value: 0x7f040372
			public const int view = 2130969458;
			
			// aapt resource value: 0x7f040373
			public const int View1 = 2130969459;
			
			// aapt resource value: 0x7f040374
			public const int view_switcher = 2130969460;
			
			// aapt resource value: 0x7f040375
			public const int ViewSpitGlobal = 2130969461;
			
			// aapt resource value: 0x7f040376
			public const int ViewSpitJoblist = 2130969462;
			
			// aapt resource value: 0x7f040377
			public const int ViewSwitcher = 2130969463;
			
			// aapt resource value: 0x7f040378
			public const int viewSwitcher = 2130969464;
			
			// aapt resource value: 0x7f040379
			public const int viewswitcher = 2130969465;
			
			// aapt resource value: 0x7f04037a
			public const int ViewSwitcher01 = 2130969466;
			
			// aapt resource value: 0x7f04037b
			public const int ViewSwitcher02 = 2130969467;
			
			// aapt resource value: 0x7f04037c
			public const int ViewSwitcher1 = 2130969468;
			
			// aapt resource value: 0x7f04037d
			public const int viewSwitcher1 = 2130969469;
			
			// aapt resource value: 0x7f04037e
			public const int ViewSwitcher2 = 2130969470;
			
			// aapt resource value: 0x7f04037f
			public const int viewSwitcher2 = 2130969471;
			
			// aapt resource value: 0x7f040380
			public const int VIEWSWITHER = 2130969472;
			
			// aapt resource value: 0x7f040381
			public const int VS1 = 2130969473;
			
			// aapt resource value: 0x7f040382
			public const int VS2 = 2130969474;
			
			// aapt resource value: 0x7f040383
			public const int VS_CONTEXT = 2130969475;
			
			// aapt resource value: 0x7f040384
			public const int vs_JOB_RESULT = 2130969476;
			
			// aapt resource value: 0x7f040385
			public const int VS_MAIN = 2130969477;
			
			// aapt resource value: 0x7f040386
			public const int VSCM = 2130969478;
			
			// aapt resource value: 0x7f040387
			public const int work_date = 2130969479;
			
			// aapt resource value: 0x7f040388
			public const int wv_JOB_HISTORY = 2130969480;
			
			// aapt resource value: 0x7f040389
			public const int Ynbuttonrow = 2130969481;
			
			// aapt resource value: 0x7f04038a
			public const int zonep = 2130969482;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Layout
		{
			
			// aapt resource value: 0x7f030000
			public const int Activity_List = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int Activity_List_Item = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int Activity_SignOff = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int Asset_List = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int Asset_Out_Item = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int Asset_Out_List = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int Asset_Out_Response = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int Asset_Previous_Check = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int Asset_Response_Details = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int Asset_Response_Item = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int Asset_Response_List = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int Asset_sign_off = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int color = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int COMMONMENU = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int COMMONMENUBEHIND = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int Contact_Edit = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int Contact_ITEM = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int CONTACT_LIST = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int Contact_New = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int CONTACT_NEW_JOB = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int DialogNumber = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int DialogSerial = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int Driver_Item = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int Driver_score = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int Driver_score_old = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int Expense_Details = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int Expense_Item = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int Expense_List = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int Expense_signOff = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int Help_Screen = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int Job_Details = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int Job_History = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int Job_List_Item = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int Job_Refuse = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int Job_Result = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int Job_Sign = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int Job_View_list = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int Job_workSheetView = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int Login_PageL = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int Main_App_ScreenL = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int Main_Company = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int Main_Screen_Menu = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int Main_Screen_Menu1 = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int Main_Screen_Menu2 = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int MainL = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int Menu_Activity_list = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int Menu_activity_SignOff = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int Menu_Asset_Defect_List = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int Menu_Asset_Defect_List1 = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int Menu_Asset_Defect_List2 = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int Menu_Asset_List = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int Menu_asset_out_list = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int Menu_Asset_Out_Response = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int Menu_Back = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int Menu_Back_Home = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int Menu_Back_Stock = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int Menu_Create_Contact = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int Menu_Create_job = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int Menu_Create_job1 = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int menu_driver_score_main = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int menu_driver_score_main1 = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int menu_driver_score_main2 = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int Menu_Empty = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int Menu_exp_SignOff = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int Menu_expense_details = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int Menu_expense_list = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int Menu_expense_list1 = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int Menu_expense_list2 = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int Menu_Help = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int Menu_Home = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int Menu_Job_Details = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int Menu_Job_Details1 = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int Menu_Job_Details1_ForAtt = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int Menu_Job_Details2 = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int Menu_Job_Details2_ForAtt = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int Menu_Job_Details_ForAtt = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int Menu_Job_list = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int Menu_Job_list1 = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int Menu_Job_list2 = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int Menu_Job_result = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int Menu_Job_worksheet_list = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int Menu_Job_worksheet_list1 = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int Menu_Job_worksheet_list2 = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int Menu_message_compose = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int Menu_message_compose1 = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int Menu_Message_details = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int Menu_Message_details1 = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int Menu_Message_details2 = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int Menu_Message_List = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int Menu_Message_List1 = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int Menu_Message_List2 = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public const int Menu_NewContact = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int Menu_OK = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public const int Menu_OK_Sign = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int Menu_Phone_book = 2130903134;
			
			// aapt resource value: 0x7f03005f
			public const int Menu_Stcok1 = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int Menu_Stcok2 = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int Menu_STOCK_Add = 2130903137;
			
			// aapt resource value: 0x7f030062
			public const int Menu_Stock_Details = 2130903138;
			
			// aapt resource value: 0x7f030063
			public const int Menu_Stock_list = 2130903139;
			
			// aapt resource value: 0x7f030064
			public const int Menu_StockLIST = 2130903140;
			
			// aapt resource value: 0x7f030065
			public const int Menu_van_stock = 2130903141;
			
			// aapt resource value: 0x7f030066
			public const int Menu_Van_stock2 = 2130903142;
			
			// aapt resource value: 0x7f030067
			public const int Menu_Work_YesNo = 2130903143;
			
			// aapt resource value: 0x7f030068
			public const int Menu_Worksheet_Details = 2130903144;
			
			// aapt resource value: 0x7f030069
			public const int MenuH1 = 2130903145;
			
			// aapt resource value: 0x7f03006a
			public const int MenuH2 = 2130903146;
			
			// aapt resource value: 0x7f03006b
			public const int Message_Compose = 2130903147;
			
			// aapt resource value: 0x7f03006c
			public const int Message_Details = 2130903148;
			
			// aapt resource value: 0x7f03006d
			public const int Message_list = 2130903149;
			
			// aapt resource value: 0x7f03006e
			public const int Message_list_item = 2130903150;
			
			// aapt resource value: 0x7f03006f
			public const int Phone_Book = 2130903151;
			
			// aapt resource value: 0x7f030070
			public const int Phone_Book_Item = 2130903152;
			
			// aapt resource value: 0x7f030071
			public const int PictureEditt = 2130903153;
			
			// aapt resource value: 0x7f030072
			public const int Setting_Screen = 2130903154;
			
			// aapt resource value: 0x7f030073
			public const int slidingmenumain = 2130903155;
			
			// aapt resource value: 0x7f030074
			public const int Spinner_job_Item = 2130903156;
			
			// aapt resource value: 0x7f030075
			public const int Stock_Details = 2130903157;
			
			// aapt resource value: 0x7f030076
			public const int StockItem = 2130903158;
			
			// aapt resource value: 0x7f030077
			public const int StockList = 2130903159;
			
			// aapt resource value: 0x7f030078
			public const int Van_Stock_Create_Cons = 2130903160;
			
			// aapt resource value: 0x7f030079
			public const int Van_Stock_Create_Ser = 2130903161;
			
			// aapt resource value: 0x7f03007a
			public const int WorkSheet_List_Item = 2130903162;
			
			// aapt resource value: 0x7f03007b
			public const int WorksheetDet = 2130903163;
			
			// aapt resource value: 0x7f03007c
			public const int ACTIVITY_LIST = 2130903164;
			
			// aapt resource value: 0x7f03007d
			public const int activity_menu = 2130903165;
			
			// aapt resource value: 0x7f03007e
			public const int ASSET_OUT_LIST = 2130903166;
			
			// aapt resource value: 0x7f03007f
			public const int ASSET_OUT_RESPONSE = 2130903167;
			
			// aapt resource value: 0x7f030080
			public const int ASSET_PREVIOUS_CHECK = 2130903168;
			
			// aapt resource value: 0x7f030081
			public const int ASSET_RESPONSE_DETAILS = 2130903169;
			
			// aapt resource value: 0x7f030082
			public const int ASSET_RESPONSE_ITEM = 2130903170;
			
			// aapt resource value: 0x7f030083
			public const int ASSET_SIGN_OFF = 2130903171;
			
			// aapt resource value: 0x7f030084
			public const int AssetListTexts = 2130903172;
			
			// aapt resource value: 0x7f030085
			public const int BUTT = 2130903173;
			
			// aapt resource value: 0x7f030086
			public const int Caption = 2130903174;
			
			// aapt resource value: 0x7f030087
			public const int cJOB_CONTEX_MENU = 2130903175;
			
			// aapt resource value: 0x7f030088
			public const int CON_FIND_LIST = 2130903176;
			
			// aapt resource value: 0x7f030089
			public const int CONFIG_DETAILS = 2130903177;
			
			// aapt resource value: 0x7f03008a
			public const int CONTACT_EDIT = 2130903178;
			
			// aapt resource value: 0x7f03008b
			public const int CONTACT_FIND_L = 2130903179;
			
			// aapt resource value: 0x7f03008c
			public const int CONTACT_LIST_ADAPTATER = 2130903180;
			
			// aapt resource value: 0x7f03008d
			public const int CONTACT_LIST_ADAPTATER_JOB = 2130903181;
			
			// aapt resource value: 0x7f03008e
			public const int CONTACT_LIST_ROWL = 2130903182;
			
			// aapt resource value: 0x7f03008f
			public const int CONTACT_MAIN = 2130903183;
			
			// aapt resource value: 0x7f030090
			public const int CONTACT_NEW_CONTEXT_BUTTON1_L = 2130903184;
			
			// aapt resource value: 0x7f030091
			public const int CONTACT_NEW_CONTEXT_BUTTON2_L = 2130903185;
			
			// aapt resource value: 0x7f030092
			public const int CONTACT_NEW_CONTEXT_BUTTON2_NEW_L = 2130903186;
			
			// aapt resource value: 0x7f030093
			public const int CONTACT_NEW_JOB_MENU1 = 2130903187;
			
			// aapt resource value: 0x7f030094
			public const int CONTACT_NEW_JOB_MENU2 = 2130903188;
			
			// aapt resource value: 0x7f030095
			public const int CONTACT_NEW_JOB_MENU3 = 2130903189;
			
			// aapt resource value: 0x7f030096
			public const int CONTACT_STOCK_LIST_ITEM = 2130903190;
			
			// aapt resource value: 0x7f030097
			public const int CONTACT_STOCK_LIST_ITEM2 = 2130903191;
			
			// aapt resource value: 0x7f030098
			public const int CONTEXT = 2130903192;
			
			// aapt resource value: 0x7f030099
			public const int CONTEXT_MENU1 = 2130903193;
			
			// aapt resource value: 0x7f03009a
			public const int CONTEXT_MENU2 = 2130903194;
			
			// aapt resource value: 0x7f03009b
			public const int CONTEXT_MENU_1 = 2130903195;
			
			// aapt resource value: 0x7f03009c
			public const int CONTEXT_MENU_3 = 2130903196;
			
			// aapt resource value: 0x7f03009d
			public const int CONTEXT_MENU_5 = 2130903197;
			
			// aapt resource value: 0x7f03009e
			public const int context_workitem = 2130903198;
			
			// aapt resource value: 0x7f03009f
			public const int context_workitem1 = 2130903199;
			
			// aapt resource value: 0x7f0300a0
			public const int context_workitem2 = 2130903200;
			
			// aapt resource value: 0x7f0300a1
			public const int CustomerInitial = 2130903201;
			
			// aapt resource value: 0x7f0300a2
			public const int driver_context_menu = 2130903202;
			
			// aapt resource value: 0x7f0300a3
			public const int Driver_Home = 2130903203;
			
			// aapt resource value: 0x7f0300a4
			public const int DRIVER_LIST_ITEM = 2130903204;
			
			// aapt resource value: 0x7f0300a5
			public const int driver_menu = 2130903205;
			
			// aapt resource value: 0x7f0300a6
			public const int driver_menu_context_1 = 2130903206;
			
			// aapt resource value: 0x7f0300a7
			public const int driver_menu_context_2 = 2130903207;
			
			// aapt resource value: 0x7f0300a8
			public const int EXPENSE_DETAILS = 2130903208;
			
			// aapt resource value: 0x7f0300a9
			public const int Expense_LIST = 2130903209;
			
			// aapt resource value: 0x7f0300aa
			public const int Expense_LIST_CONTEXT_MENU = 2130903210;
			
			// aapt resource value: 0x7f0300ab
			public const int Expense_LIST_MENU = 2130903211;
			
			// aapt resource value: 0x7f0300ac
			public const int Expense_LIST_SECONDARY_CONTEXT_MENU = 2130903212;
			
			// aapt resource value: 0x7f0300ad
			public const int Expense_LIST_SOFTKEY_MENU = 2130903213;
			
			// aapt resource value: 0x7f0300ae
			public const int Expense_SIGN_OFF = 2130903214;
			
			// aapt resource value: 0x7f0300af
			public const int Expense_SIGN_OFF_CONTEXT_MENU = 2130903215;
			
			// aapt resource value: 0x7f0300b0
			public const int Expense_SIGN_OFF_SECONDARY_CONTEXT_MENU = 2130903216;
			
			// aapt resource value: 0x7f0300b1
			public const int Expense_SIGN_OFF_SOFTKEY_MENU = 2130903217;
			
			// aapt resource value: 0x7f0300b2
			public const int FASTCHECK_RESP = 2130903218;
			
			// aapt resource value: 0x7f0300b3
			public const int File_List = 2130903219;
			
			// aapt resource value: 0x7f0300b4
			public const int Footer_Action_Template1 = 2130903220;
			
			// aapt resource value: 0x7f0300b5
			public const int Footer_Severity_Template1 = 2130903221;
			
			// aapt resource value: 0x7f0300b6
			public const int Footer_Severity_Template_1 = 2130903222;
			
			// aapt resource value: 0x7f0300b7
			public const int HEADER_STD = 2130903223;
			
			// aapt resource value: 0x7f0300b8
			public const int Help_screen = 2130903224;
			
			// aapt resource value: 0x7f0300b9
			public const int inner_asset_responses = 2130903225;
			
			// aapt resource value: 0x7f0300ba
			public const int J_DETAIL_CONTEXT = 2130903226;
			
			// aapt resource value: 0x7f0300bb
			public const int J_DETAIL_CONTEXT2 = 2130903227;
			
			// aapt resource value: 0x7f0300bc
			public const int JOB_DETAILS = 2130903228;
			
			// aapt resource value: 0x7f0300bd
			public const int JOB_LIST = 2130903229;
			
			// aapt resource value: 0x7f0300be
			public const int JOB_PODSIGN_CONTEXTMENU = 2130903230;
			
			// aapt resource value: 0x7f0300bf
			public const int JOB_RESULT_CONTEXTMENU = 2130903231;
			
			// aapt resource value: 0x7f0300c0
			public const int JOB_RESULT_CONTEXTMENU2 = 2130903232;
			
			// aapt resource value: 0x7f0300c1
			public const int JOB_RESULT_MENU = 2130903233;
			
			// aapt resource value: 0x7f0300c2
			public const int JOB_RESULT_SPINNER_ITEM = 2130903234;
			
			// aapt resource value: 0x7f0300c3
			public const int JOB_RESULT_V = 2130903235;
			
			// aapt resource value: 0x7f0300c4
			public const int JOB_ROW = 2130903236;
			
			// aapt resource value: 0x7f0300c5
			public const int JOB_WORKSHEET_DETAILS = 2130903237;
			
			// aapt resource value: 0x7f0300c6
			public const int JOB_WORKSHEET_LIST = 2130903238;
			
			// aapt resource value: 0x7f0300c7
			public const int Layout_BoardRowAttach = 2130903239;
			
			// aapt resource value: 0x7f0300c8
			public const int Layout_ButtonsSignatureOff = 2130903240;
			
			// aapt resource value: 0x7f0300c9
			public const int layout_filter_header = 2130903241;
			
			// aapt resource value: 0x7f0300ca
			public const int Layout_MenuUser = 2130903242;
			
			// aapt resource value: 0x7f0300cb
			public const int Layout_PartTemporary = 2130903243;
			
			// aapt resource value: 0x7f0300cc
			public const int Layout_PartUTS = 2130903244;
			
			// aapt resource value: 0x7f0300cd
			public const int layout_sign = 2130903245;
			
			// aapt resource value: 0x7f0300ce
			public const int Layout_Signature = 2130903246;
			
			// aapt resource value: 0x7f0300cf
			public const int layout_top_context = 2130903247;
			
			// aapt resource value: 0x7f0300d0
			public const int layout_top_context2 = 2130903248;
			
			// aapt resource value: 0x7f0300d1
			public const int layout_top_context3 = 2130903249;
			
			// aapt resource value: 0x7f0300d2
			public const int LI_Activity_User_ListItem = 2130903250;
			
			// aapt resource value: 0x7f0300d3
			public const int LINE_ASSET_OUT = 2130903251;
			
			// aapt resource value: 0x7f0300d4
			public const int LINE_TELEPHONE = 2130903252;
			
			// aapt resource value: 0x7f0300d5
			public const int main = 2130903253;
			
			// aapt resource value: 0x7f0300d6
			public const int MAIN_MENU = 2130903254;
			
			// aapt resource value: 0x7f0300d7
			public const int MAIN_MENU_CONTEXT1 = 2130903255;
			
			// aapt resource value: 0x7f0300d8
			public const int MAIN_MENU_CONTEXT2 = 2130903256;
			
			// aapt resource value: 0x7f0300d9
			public const int main_menu_JOB_Layout = 2130903257;
			
			// aapt resource value: 0x7f0300da
			public const int main_menu_layout = 2130903258;
			
			// aapt resource value: 0x7f0300db
			public const int main_menu_NO_JOB_Context = 2130903259;
			
			// aapt resource value: 0x7f0300dc
			public const int main_menu_WITHOUT_JOB_layout = 2130903260;
			
			// aapt resource value: 0x7f0300dd
			public const int ment_menu_layout = 2130903261;
			
			// aapt resource value: 0x7f0300de
			public const int MENU = 2130903262;
			
			// aapt resource value: 0x7f0300df
			public const int menu = 2130903263;
			
			// aapt resource value: 0x7f0300e0
			public const int MENU1 = 2130903264;
			
			// aapt resource value: 0x7f0300e1
			public const int MENU2 = 2130903265;
			
			// aapt resource value: 0x7f0300e2
			public const int MENU_1 = 2130903266;
			
			// aapt resource value: 0x7f0300e3
			public const int MENU_ALL = 2130903267;
			
			// aapt resource value: 0x7f0300e4
			public const int MENU_BMC_COLOR = 2130903268;
			
			// aapt resource value: 0x7f0300e5
			public const int menu_btn = 2130903269;
			
			// aapt resource value: 0x7f0300e6
			public const int menu_btn1 = 2130903270;
			
			// aapt resource value: 0x7f0300e7
			public const int menu_btn2 = 2130903271;
			
			// aapt resource value: 0x7f0300e8
			public const int menu_btn3 = 2130903272;
			
			// aapt resource value: 0x7f0300e9
			public const int menu_btn4 = 2130903273;
			
			// aapt resource value: 0x7f0300ea
			public const int menu_btn5 = 2130903274;
			
			// aapt resource value: 0x7f0300eb
			public const int MENU_CONTEXT = 2130903275;
			
			// aapt resource value: 0x7f0300ec
			public const int MENU_CONTEXT1 = 2130903276;
			
			// aapt resource value: 0x7f0300ed
			public const int MENU_CONTEXT1_CONTEXT2_DOUBLE_ARROW = 2130903277;
			
			// aapt resource value: 0x7f0300ee
			public const int MENU_CONTEXT2 = 2130903278;
			
			// aapt resource value: 0x7f0300ef
			public const int MENU_CONTEXT2_ACTIVITY_LIST = 2130903279;
			
			// aapt resource value: 0x7f0300f0
			public const int MENU_CONTEXT2_MESSAGE_COMPOSE = 2130903280;
			
			// aapt resource value: 0x7f0300f1
			public const int MENU_CONTEXT_1 = 2130903281;
			
			// aapt resource value: 0x7f0300f2
			public const int MENU_CONTEXT_2 = 2130903282;
			
			// aapt resource value: 0x7f0300f3
			public const int MENU_CONTEXT_3 = 2130903283;
			
			// aapt resource value: 0x7f0300f4
			public const int MENU_CONTEXT_ACTIVITY_LIST = 2130903284;
			
			// aapt resource value: 0x7f0300f5
			public const int menu_context_empty = 2130903285;
			
			// aapt resource value: 0x7f0300f6
			public const int menu_context_expense = 2130903286;
			
			// aapt resource value: 0x7f0300f7
			public const int menu_context_help = 2130903287;
			
			// aapt resource value: 0x7f0300f8
			public const int menu_context_help2 = 2130903288;
			
			// aapt resource value: 0x7f0300f9
			public const int MENU_CONTEXT_MESSAGE_DETAILS = 2130903289;
			
			// aapt resource value: 0x7f0300fa
			public const int MENU_CONTEXT_MESSAGE_DETAILS_2 = 2130903290;
			
			// aapt resource value: 0x7f0300fb
			public const int MENU_CONTEXT_MESSAGE_DETAILS_SMT = 2130903291;
			
			// aapt resource value: 0x7f0300fc
			public const int MENU_CONTEXT_MESSAGE_LIST = 2130903292;
			
			// aapt resource value: 0x7f0300fd
			public const int MENU_CONTEXT_MESSAGE_LIST_2 = 2130903293;
			
			// aapt resource value: 0x7f0300fe
			public const int MENU_CONTEXT_MESSAGE_LIST_SMT = 2130903294;
			
			// aapt resource value: 0x7f0300ff
			public const int MENU_CONTEXT_ONLY = 2130903295;
			
			// aapt resource value: 0x7f030100
			public const int menu_context_ressoucerow = 2130903296;
			
			// aapt resource value: 0x7f030101
			public const int MENU_CONTEXT_TABLET = 2130903297;
			
			// aapt resource value: 0x7f030102
			public const int MENU_FASTCHECK = 2130903298;
			
			// aapt resource value: 0x7f030103
			public const int MENU_FASTCHECK_BACK = 2130903299;
			
			// aapt resource value: 0x7f030104
			public const int MENU_Footer = 2130903300;
			
			// aapt resource value: 0x7f030105
			public const int MENU_FooterPage1 = 2130903301;
			
			// aapt resource value: 0x7f030106
			public const int MENU_FooterPage2 = 2130903302;
			
			// aapt resource value: 0x7f030107
			public const int menu_help_context = 2130903303;
			
			// aapt resource value: 0x7f030108
			public const int MENU_JOBLIST = 2130903304;
			
			// aapt resource value: 0x7f030109
			public const int MENU_JOBLIST_CONTEXT1 = 2130903305;
			
			// aapt resource value: 0x7f03010a
			public const int MENU_JOBLIST_CONTEXT2 = 2130903306;
			
			// aapt resource value: 0x7f03010b
			public const int MENU_JOBLIST_CONTEXTGLOBAL = 2130903307;
			
			// aapt resource value: 0x7f03010c
			public const int MENU_MAIN = 2130903308;
			
			// aapt resource value: 0x7f03010d
			public const int MENU_ONLY_DOUBLE_ARROW = 2130903309;
			
			// aapt resource value: 0x7f03010e
			public const int menu_ressorce_response_context = 2130903310;
			
			// aapt resource value: 0x7f03010f
			public const int MENU_TABLET = 2130903311;
			
			// aapt resource value: 0x7f030110
			public const int MENUMAIN = 2130903312;
			
			// aapt resource value: 0x7f030111
			public const int MenuSlide = 2130903313;
			
			// aapt resource value: 0x7f030112
			public const int MESSAGE_COMPOSE = 2130903314;
			
			// aapt resource value: 0x7f030113
			public const int MESSAGE_COMPOSE_NAME_ROW = 2130903315;
			
			// aapt resource value: 0x7f030114
			public const int MESSAGE_DETAILS = 2130903316;
			
			// aapt resource value: 0x7f030115
			public const int MESSAGE_LIST = 2130903317;
			
			// aapt resource value: 0x7f030116
			public const int MESSAGE_LIST_RAW = 2130903318;
			
			// aapt resource value: 0x7f030117
			public const int NEW_CONTACT = 2130903319;
			
			// aapt resource value: 0x7f030118
			public const int NUMBER_PICKER = 2130903320;
			
			// aapt resource value: 0x7f030119
			public const int Number_Picker = 2130903321;
			
			// aapt resource value: 0x7f03011a
			public const int Phone_Book_LIST = 2130903322;
			
			// aapt resource value: 0x7f03011b
			public const int PICKER = 2130903323;
			
			// aapt resource value: 0x7f03011c
			public const int Picture_Edit = 2130903324;
			
			// aapt resource value: 0x7f03011d
			public const int ROW_EXPENSE_LIST = 2130903325;
			
			// aapt resource value: 0x7f03011e
			public const int Setting = 2130903326;
			
			// aapt resource value: 0x7f03011f
			public const int Setting_Orientation = 2130903327;
			
			// aapt resource value: 0x7f030120
			public const int Signature = 2130903328;
			
			// aapt resource value: 0x7f030121
			public const int simple_spinner_item1 = 2130903329;
			
			// aapt resource value: 0x7f030122
			public const int SLIDINGMENU_6 = 2130903330;
			
			// aapt resource value: 0x7f030123
			public const int slidingmenumenu = 2130903331;
			
			// aapt resource value: 0x7f030124
			public const int slidingmenumenu_context1 = 2130903332;
			
			// aapt resource value: 0x7f030125
			public const int slidingmenumenu_context2 = 2130903333;
			
			// aapt resource value: 0x7f030126
			public const int SPIN1 = 2130903334;
			
			// aapt resource value: 0x7f030127
			public const int SPINNER_LAYOUT = 2130903335;
			
			// aapt resource value: 0x7f030128
			public const int SPINNER_SIMPLE = 2130903336;
			
			// aapt resource value: 0x7f030129
			public const int spinnerrow = 2130903337;
			
			// aapt resource value: 0x7f03012a
			public const int ST_CUST = 2130903338;
			
			// aapt resource value: 0x7f03012b
			public const int STOCK_DETAILS = 2130903339;
			
			// aapt resource value: 0x7f03012c
			public const int STOCK_LIST_ITEM = 2130903340;
			
			// aapt resource value: 0x7f03012d
			public const int support_simple_spinner_dropdown_item = 2130903341;
			
			// aapt resource value: 0x7f03012e
			public const int Top_Header_Template1 = 2130903342;
			
			// aapt resource value: 0x7f03012f
			public const int USER_CONTEXT_NEW_SMALL = 2130903343;
			
			// aapt resource value: 0x7f030130
			public const int VAN_CS4 = 2130903344;
			
			// aapt resource value: 0x7f030131
			public const int VAN_STOCK_LIST = 2130903345;
			
			// aapt resource value: 0x7f030132
			public const int WC_DETAILS = 2130903346;
			
			// aapt resource value: 0x7f030133
			public const int WORKSHEET_CONTEXT = 2130903347;
			
			// aapt resource value: 0x7f030134
			public const int WORKSHEET_CONTEXT_OTHER = 2130903348;
			
			// aapt resource value: 0x7f030135
			public const int WORKSHEET_CONTEXTBOOL = 2130903349;
			
			// aapt resource value: 0x7f030136
			public const int WORKSHEET_CONTEXTSIGN = 2130903350;
			
			// aapt resource value: 0x7f030137
			public const int WORKSHEET_LIST_ITEMS = 2130903351;
			
			// aapt resource value: 0x7f030138
			public const int WORKSHEET_SIGN = 2130903352;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class String
		{
			
			// aapt resource value: 0x7f0500b8
			public const int ACTIVITYADD = 2131034296;
			
			// aapt resource value: 0x7f0500ba
			public const int ACTIVITYSIGN = 2131034298;
			
			// aapt resource value: 0x7f0500b9
			public const int ACTIVITYSTOP = 2131034297;
			
			// aapt resource value: 0x7f050067
			public const int AllClosedAndOpenJob = 2131034215;
			
			// aapt resource value: 0x7f050068
			public const int AllOpenJobDistance = 2131034216;
			
			// aapt resource value: 0x7f050039
			public const int ApplicationName = 2131034169;
			
			// aapt resource value: 0x7f050022
			public const int AttachStockVan = 2131034146;
			
			// aapt resource value: 0x7f050023
			public const int AttachTroiler = 2131034147;
			
			// aapt resource value: 0x7f05015c
			public const int CONFIRMUSE = 2131034460;
			
			// aapt resource value: 0x7f05002c
			public const int CanStartEarlier = 2131034156;
			
			// aapt resource value: 0x7f05002b
			public const int CanStopEarlier = 2131034155;
			
			// aapt resource value: 0x7f05001d
			public const int CantMoveContact = 2131034141;
			
			// aapt resource value: 0x7f05001c
			public const int CantMoveError = 2131034140;
			
			// aapt resource value: 0x7f05001a
			public const int ChoiceSelect = 2131034138;
			
			// aapt resource value: 0x7f050153
			public const int ContactEditText = 2131034451;
			
			// aapt resource value: 0x7f05001e
			public const int ContactUpdated = 2131034142;
			
			// aapt resource value: 0x7f0500f2
			public const int D24HoursSupport = 2131034354;
			
			// aapt resource value: 0x7f05003e
			public const int DIALOG_OK = 2131034174;
			
			// aapt resource value: 0x7f05003d
			public const int DIALOG_WRONG_USER = 2131034173;
			
			// aapt resource value: 0x7f05002d
			public const int DateInFuture = 2131034157;
			
			// aapt resource value: 0x7f05003a
			public const int Device_Orientation = 2131034170;
			
			// aapt resource value: 0x7f050151
			public const int DialFinishJob = 2131034449;
			
			// aapt resource value: 0x7f0500e1
			public const int DialogAssetListWrongReg = 2131034337;
			
			// aapt resource value: 0x7f0500c8
			public const int DialogExpenseAmount = 2131034312;
			
			// aapt resource value: 0x7f0500ca
			public const int DialogExpenseFuelLitre = 2131034314;
			
			// aapt resource value: 0x7f0500c9
			public const int DialogExpenseMilage = 2131034313;
			
			// aapt resource value: 0x7f0500c7
			public const int DialogExpenseRef = 2131034311;
			
			// aapt resource value: 0x7f05009b
			public const int DialogSatNav = 2131034267;
			
			// aapt resource value: 0x7f0500b7
			public const int ENDWORK = 2131034295;
			
			// aapt resource value: 0x7f050032
			public const int EnterTimeSheet = 2131034162;
			
			// aapt resource value: 0x7f050038
			public const int Hello = 2131034168;
			
			// aapt resource value: 0x7f0500b4
			public const int INBOX = 2131034292;
			
			// aapt resource value: 0x7f050077
			public const int JOBACCEPT = 2131034231;
			
			// aapt resource value: 0x7f050152
			public const int JOBLOC = 2131034450;
			
			// aapt resource value: 0x7f050078
			public const int JOBREFUSE = 2131034232;
			
			// aapt resource value: 0x7f05007a
			public const int JOBSTART = 2131034234;
			
			// aapt resource value: 0x7f050079
			public const int JOBSTARTDRIVE = 2131034233;
			
			// aapt resource value: 0x7f05007b
			public const int JOBSTOP = 2131034235;
			
			// aapt resource value: 0x7f050043
			public const int JOURNEY_OF = 2131034179;
			
			// aapt resource value: 0x7f050028
			public const int JobUpdated = 2131034152;
			
			// aapt resource value: 0x7f05011c
			public const int LASTWEEK = 2131034396;
			
			// aapt resource value: 0x7f05003b
			public const int MAIN_COMAPNY_TITLE = 2131034171;
			
			// aapt resource value: 0x7f05003f
			public const int MAIN_JOB_LIST_TITLE = 2131034175;
			
			// aapt resource value: 0x7f05003c
			public const int MAIN_MAIN_TITLE = 2131034172;
			
			// aapt resource value: 0x7f0500b2
			public const int MESSAGEINBOX = 2131034290;
			
			// aapt resource value: 0x7f0500b1
			public const int MESSAGEOUTBOX = 2131034289;
			
			// aapt resource value: 0x7f05001b
			public const int MoveNotConnected = 2131034139;
			
			// aapt resource value: 0x7f050132
			public const int NEEDDRIVERCHECK = 2131034418;
			
			// aapt resource value: 0x7f05013a
			public const int NEEDTIME = 2131034426;
			
			// aapt resource value: 0x7f05008d
			public const int NO = 2131034253;
			
			// aapt resource value: 0x7f050087
			public const int NOTIFDELETEJOB = 2131034247;
			
			// aapt resource value: 0x7f050085
			public const int NOTIFNEWJOB = 2131034245;
			
			// aapt resource value: 0x7f050086
			public const int NOTIFUPDATEJOB = 2131034246;
			
			// aapt resource value: 0x7f050035
			public const int NewAsset = 2131034165;
			
			// aapt resource value: 0x7f050029
			public const int NewJob = 2131034153;
			
			// aapt resource value: 0x7f05002a
			public const int NewMessage = 2131034154;
			
			// aapt resource value: 0x7f050033
			public const int NoCheck = 2131034163;
			
			// aapt resource value: 0x7f050020
			public const int NoDate = 2131034144;
			
			// aapt resource value: 0x7f050160
			public const int NoGps = 2131034464;
			
			// aapt resource value: 0x7f050036
			public const int NoVehicle = 2131034166;
			
			// aapt resource value: 0x7f050164
			public const int PleaseAddNote = 2131034468;
			
			// aapt resource value: 0x7f050024
			public const int PleaseAddPic = 2131034148;
			
			// aapt resource value: 0x7f050163
			public const int PleaseAddPic2 = 2131034467;
			
			// aapt resource value: 0x7f050025
			public const int PleaseCorrectMileage = 2131034149;
			
			// aapt resource value: 0x7f05011e
			public const int PleaseEnterYourDriverId = 2131034398;
			
			// aapt resource value: 0x7f050026
			public const int PleaseSignExp = 2131034150;
			
			// aapt resource value: 0x7f050027
			public const int PleaseSignExpense = 2131034151;
			
			// aapt resource value: 0x7f05015d
			public const int PleaseSignVehicle = 2131034461;
			
			// aapt resource value: 0x7f050167
			public const int PressingTheTickAtTheTopRightOfTheScreenWillAmendTheLocationToYourCurrentPositionYouCanAlsoEditTheAddressDetailsBelowIfRequiredThisIsNotEssential = 2131034471;
			
			// aapt resource value: 0x7f050021
			public const int QuickJob = 2131034145;
			
			// aapt resource value: 0x7f050135
			public const int RefudeJobs = 2131034421;
			
			// aapt resource value: 0x7f0500d8
			public const int SCOREACCEL = 2131034328;
			
			// aapt resource value: 0x7f0500d9
			public const int SCOREBREAKING = 2131034329;
			
			// aapt resource value: 0x7f0500da
			public const int SCORECORNERING = 2131034330;
			
			// aapt resource value: 0x7f0500d5
			public const int SCOREDISTANCE = 2131034325;
			
			// aapt resource value: 0x7f0500d7
			public const int SCOREFUECONSUMPTION = 2131034327;
			
			// aapt resource value: 0x7f0500d6
			public const int SCOREFUELUSED = 2131034326;
			
			// aapt resource value: 0x7f0500d4
			public const int SCOREGROUPAVERAGE = 2131034324;
			
			// aapt resource value: 0x7f0500d3
			public const int SCOREGROUPRANK = 2131034323;
			
			// aapt resource value: 0x7f0500db
			public const int SCOREIDDLING = 2131034331;
			
			// aapt resource value: 0x7f0500dc
			public const int SCOREOVERSPEED = 2131034332;
			
			// aapt resource value: 0x7f0500dd
			public const int SCORERPM = 2131034333;
			
			// aapt resource value: 0x7f050156
			public const int STOPSCANNING = 2131034454;
			
			// aapt resource value: 0x7f05010d
			public const int STRST1 = 2131034381;
			
			// aapt resource value: 0x7f050116
			public const int STRST10 = 2131034390;
			
			// aapt resource value: 0x7f050117
			public const int STRST11 = 2131034391;
			
			// aapt resource value: 0x7f050118
			public const int STRST12 = 2131034392;
			
			// aapt resource value: 0x7f050119
			public const int STRST13 = 2131034393;
			
			// aapt resource value: 0x7f05011a
			public const int STRST14 = 2131034394;
			
			// aapt resource value: 0x7f05010e
			public const int STRST2 = 2131034382;
			
			// aapt resource value: 0x7f05010f
			public const int STRST3 = 2131034383;
			
			// aapt resource value: 0x7f050110
			public const int STRST4 = 2131034384;
			
			// aapt resource value: 0x7f050111
			public const int STRST5 = 2131034385;
			
			// aapt resource value: 0x7f050112
			public const int STRST6 = 2131034386;
			
			// aapt resource value: 0x7f050113
			public const int STRST7 = 2131034387;
			
			// aapt resource value: 0x7f050114
			public const int STRST8 = 2131034388;
			
			// aapt resource value: 0x7f050115
			public const int STRST9 = 2131034389;
			
			// aapt resource value: 0x7f05010c
			public const int STRSTA1 = 2131034380;
			
			// aapt resource value: 0x7f05002f
			public const int SelDate = 2131034159;
			
			// aapt resource value: 0x7f05002e
			public const int SelTime = 2131034158;
			
			// aapt resource value: 0x7f050096
			public const int StatementRead = 2131034262;
			
			// aapt resource value: 0x7f050154
			public const int StockAddAnother = 2131034452;
			
			// aapt resource value: 0x7f05001f
			public const int StockMakeModel = 2131034143;
			
			// aapt resource value: 0x7f050155
			public const int StockScanAnother = 2131034453;
			
			// aapt resource value: 0x7f050165
			public const int TEXTLIMIT = 2131034469;
			
			// aapt resource value: 0x7f050047
			public const int TXT_CLOSESTCOLLEGUES = 2131034183;
			
			// aapt resource value: 0x7f050046
			public const int TXT_DRIVINGBEHAVIOUR = 2131034182;
			
			// aapt resource value: 0x7f050041
			public const int TXT_JOBS = 2131034177;
			
			// aapt resource value: 0x7f050042
			public const int TXT_DALRIREX = 2131034178;
			
			// aapt resource value: 0x7f050045
			public const int TXT_MESSAGES = 2131034181;
			
			// aapt resource value: 0x7f050048
			public const int TXT_TODAY_OPEN_JOB = 2131034184;
			
			// aapt resource value: 0x7f050066
			public const int TodayOpenJob = 2131034214;
			
			// aapt resource value: 0x7f050162
			public const int WORKNOTEANSWER = 2131034466;
			
			// aapt resource value: 0x7f050037
			public const int WaitMessage = 2131034167;
			
			// aapt resource value: 0x7f05008c
			public const int YES = 2131034252;
			
			// aapt resource value: 0x7f050001
			public const int aCCELERATION = 2131034113;
			
			// aapt resource value: 0x7f05005e
			public const int aCCEPTALL = 2131034206;
			
			// aapt resource value: 0x7f0500f1
			public const int aCTIONED = 2131034353;
			
			// aapt resource value: 0x7f05015a
			public const int aDDFROMCONTACTLOCATION = 2131034458;
			
			// aapt resource value: 0x7f05015b
			public const int aDDFROMCONTACTLOCATIONONTHISITEM = 2131034459;
			
			// aapt resource value: 0x7f050158
			public const int aDDFROMJOBLOCATION = 2131034456;
			
			// aapt resource value: 0x7f050159
			public const int aDDFROMJOBLOCATIONONTHISITEM = 2131034457;
			
			// aapt resource value: 0x7f050157
			public const int aDDFROMVANONTHISITEM = 2131034455;
			
			// aapt resource value: 0x7f0500c5
			public const int aDDITEM = 2131034309;
			
			// aapt resource value: 0x7f05006d
			public const int aDDRESS = 2131034221;
			
			// aapt resource value: 0x7f050061
			public const int aLLJOBS = 2131034209;
			
			// aapt resource value: 0x7f050065
			public const int aLLOPENJOBS = 2131034213;
			
			// aapt resource value: 0x7f050092
			public const int aMOUNTEXCLVAT = 2131034258;
			
			// aapt resource value: 0x7f0500bf
			public const int aMOUNTEXCLVAT2 = 2131034303;
			
			// aapt resource value: 0x7f050090
			public const int aMOUNTINCVAT = 2131034256;
			
			// aapt resource value: 0x7f050123
			public const int aNSWER = 2131034403;
			
			// aapt resource value: 0x7f0500de
			public const int aSSETSELECTION = 2131034334;
			
			// aapt resource value: 0x7f050161
			public const int aSSISTANT2 = 2131034465;
			
			// aapt resource value: 0x7f0500b6
			public const int aTIVITYIES = 2131034294;
			
			// aapt resource value: 0x7f05000c
			public const int aVERAGE = 2131034124;
			
			// aapt resource value: 0x7f05014a
			public const int addFromVan = 2131034442;
			
			// aapt resource value: 0x7f05013b
			public const int addStockItem = 2131034427;
			
			// aapt resource value: 0x7f050134
			public const int allOpenJobs = 2131034420;
			
			// aapt resource value: 0x7f050108
			public const int andChooseHowToConnect = 2131034376;
			
			// aapt resource value: 0x7f050049
			public const int andChooseHowYouConnect = 2131034185;
			
			// aapt resource value: 0x7f0500fa
			public const int app_name = 2131034362;
			
			// aapt resource value: 0x7f050168
			public const int assistant = 2131034472;
			
			// aapt resource value: 0x7f050076
			public const int bACK = 2131034230;
			
			// aapt resource value: 0x7f05000d
			public const int bEHAVIOUR = 2131034125;
			
			// aapt resource value: 0x7f050003
			public const int bRAKING = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int bREAKING = 2131034116;
			
			// aapt resource value: 0x7f050143
			public const int barcodeselect = 2131034435;
			
			// aapt resource value: 0x7f05014e
			public const int batteryLevel = 2131034446;
			
			// aapt resource value: 0x7f050131
			public const int black = 2131034417;
			
			// aapt resource value: 0x7f050072
			public const int cALL = 2131034226;
			
			// aapt resource value: 0x7f0500bd
			public const int cATEGORY = 2131034301;
			
			// aapt resource value: 0x7f0500e3
			public const int cHECKSLIST = 2131034339;
			
			// aapt resource value: 0x7f0500ec
			public const int cHOOSEDATE = 2131034348;
			
			// aapt resource value: 0x7f0500e6
			public const int cHOOSEFORMS = 2131034342;
			
			// aapt resource value: 0x7f050018
			public const int cITY = 2131034136;
			
			// aapt resource value: 0x7f050106
			public const int cLEARPICTURE = 2131034374;
			
			// aapt resource value: 0x7f050084
			public const int cLEARSIGNATURE = 2131034244;
			
			// aapt resource value: 0x7f05006e
			public const int cONTACT = 2131034222;
			
			// aapt resource value: 0x7f05012b
			public const int cONTACTNAME = 2131034411;
			
			// aapt resource value: 0x7f050005
			public const int cORNERING = 2131034117;
			
			// aapt resource value: 0x7f05010b
			public const int cREATEJOB = 2131034379;
			
			// aapt resource value: 0x7f050014
			public const int cREATEJOB2 = 2131034132;
			
			// aapt resource value: 0x7f0500c1
			public const int cURRENCY = 2131034305;
			
			// aapt resource value: 0x7f05006a
			public const int cUSTOMER = 2131034218;
			
			// aapt resource value: 0x7f050069
			public const int cUSTOMERANDJOBDETAILS = 2131034217;
			
			// aapt resource value: 0x7f050080
			public const int cUSTOMERNAME = 2131034240;
			
			// aapt resource value: 0x7f050088
			public const int cUSTOMERNOTES = 2131034248;
			
			// aapt resource value: 0x7f05012f
			public const int clickHereToChooseDateAndTime = 2131034415;
			
			// aapt resource value: 0x7f050122
			public const int clickHereToSign = 2131034402;
			
			// aapt resource value: 0x7f0500a1
			public const int companywrongdevice = 2131034273;
			
			// aapt resource value: 0x7f050128
			public const int confirm = 2131034408;
			
			// aapt resource value: 0x7f05012d
			public const int createForMe = 2131034413;
			
			// aapt resource value: 0x7f05016a
			public const int createJob2 = 2131034474;
			
			// aapt resource value: 0x7f050015
			public const int createStockItem = 2131034133;
			
			// aapt resource value: 0x7f05012c
			public const int createUnnalocated = 2131034412;
			
			// aapt resource value: 0x7f0500fb
			public const int dASHBOARD = 2131034363;
			
			// aapt resource value: 0x7f0500ef
			public const int dATE = 2131034351;
			
			// aapt resource value: 0x7f05012e
			public const int dATEANDTIME = 2131034414;
			
			// aapt resource value: 0x7f0500ce
			public const int dEBRIEF = 2131034318;
			
			// aapt resource value: 0x7f0500e8
			public const int dEEFECTDETAILS = 2131034344;
			
			// aapt resource value: 0x7f0500a5
			public const int dELETE = 2131034277;
			
			// aapt resource value: 0x7f050064
			public const int dETAILS = 2131034212;
			
			// aapt resource value: 0x7f05006b
			public const int dISTANCE = 2131034219;
			
			// aapt resource value: 0x7f050009
			public const int dISTANCE2 = 2131034121;
			
			// aapt resource value: 0x7f05008a
			public const int dOWN = 2131034250;
			
			// aapt resource value: 0x7f05000e
			public const int dRIVER = 2131034126;
			
			// aapt resource value: 0x7f0500d2
			public const int dRIVERBEHAVIOUR = 2131034322;
			
			// aapt resource value: 0x7f05004e
			public const int dRIVERCHECK = 2131034190;
			
			// aapt resource value: 0x7f0500e2
			public const int dRIVERCHECKREPORT = 2131034338;
			
			// aapt resource value: 0x7f050050
			public const int dRIVERDEBRIEF = 2131034192;
			
			// aapt resource value: 0x7f05004a
			public const int dRIVERID = 2131034186;
			
			// aapt resource value: 0x7f05007c
			public const int dUEDATE = 2131034236;
			
			// aapt resource value: 0x7f050141
			public const int dateselect = 2131034433;
			
			// aapt resource value: 0x7f050016
			public const int delete2 = 2131034134;
			
			// aapt resource value: 0x7f05014d
			public const int deviceSerialNumber = 2131034445;
			
			// aapt resource value: 0x7f0500ad
			public const int dialogdeletemail = 2131034285;
			
			// aapt resource value: 0x7f0500b3
			public const int dialogprdefinedresponse = 2131034291;
			
			// aapt resource value: 0x7f050109
			public const int driverID = 2131034377;
			
			// aapt resource value: 0x7f050103
			public const int drivingBehaviour = 2131034371;
			
			// aapt resource value: 0x7f050013
			public const int eMAIL = 2131034131;
			
			// aapt resource value: 0x7f0500e0
			public const int eXITINGASSET = 2131034336;
			
			// aapt resource value: 0x7f0500be
			public const int eXPENSEDETAILS = 2131034302;
			
			// aapt resource value: 0x7f050051
			public const int eXPENSES = 2131034193;
			
			// aapt resource value: 0x7f0500c6
			public const int eXPENSES2 = 2131034310;
			
			// aapt resource value: 0x7f050070
			public const int eXTRAS = 2131034224;
			
			// aapt resource value: 0x7f0500fd
			public const int enterLicenceNumber = 2131034365;
			
			// aapt resource value: 0x7f05012a
			public const int fINDACONTACT = 2131034410;
			
			// aapt resource value: 0x7f050101
			public const int fINDOUTMORE = 2131034369;
			
			// aapt resource value: 0x7f0500f0
			public const int fIXEDDETAILS = 2131034352;
			
			// aapt resource value: 0x7f050121
			public const int from = 2131034401;
			
			// aapt resource value: 0x7f050012
			public const int gETADDRESS = 2131034130;
			
			// aapt resource value: 0x7f05000b
			public const int gROUP = 2131034123;
			
			// aapt resource value: 0x7f050124
			public const int gROUPAVERAGE = 2131034404;
			
			// aapt resource value: 0x7f05016b
			public const int gROUPRANK = 2131034475;
			
			// aapt resource value: 0x7f050002
			public const int hARSH = 2131034114;
			
			// aapt resource value: 0x7f050059
			public const int hELP = 2131034201;
			
			// aapt resource value: 0x7f0500f5
			public const int hELP2 = 2131034357;
			
			// aapt resource value: 0x7f0500f6
			public const int hELPLINE441133845777 = 2131034358;
			
			// aapt resource value: 0x7f05005d
			public const int hOME = 2131034205;
			
			// aapt resource value: 0x7f050140
			public const int history = 2131034432;
			
			// aapt resource value: 0x7f050133
			public const int home = 2131034419;
			
			// aapt resource value: 0x7f050057
			public const int jOB = 2131034199;
			
			// aapt resource value: 0x7f05005c
			public const int jOB2 = 2131034204;
			
			// aapt resource value: 0x7f050137
			public const int jOBHISTORY = 2131034423;
			
			// aapt resource value: 0x7f05007e
			public const int jOBREAULTSPINNERPROMPT = 2131034238;
			
			// aapt resource value: 0x7f050071
			public const int jOBREFERENCE = 2131034225;
			
			// aapt resource value: 0x7f05007d
			public const int jOBRESULT = 2131034237;
			
			// aapt resource value: 0x7f050082
			public const int jOBRESULT2 = 2131034242;
			
			// aapt resource value: 0x7f05011d
			public const int jOBSTODAY = 2131034397;
			
			// aapt resource value: 0x7f05006f
			public const int jOBTYPE = 2131034223;
			
			// aapt resource value: 0x7f050099
			public const int dalriRex = 2131034265;
			
			// aapt resource value: 0x7f05009e
			public const int jobcantstart = 2131034270;
			
			// aapt resource value: 0x7f050104
			public const int jobdetails = 2131034372;
			
			// aapt resource value: 0x7f05009f
			public const int jobnoresult = 2131034271;
			
			// aapt resource value: 0x7f0500a0
			public const int jobnoworksheet = 2131034272;
			
			// aapt resource value: 0x7f0500f9
			public const int jobs = 2131034361;
			
			// aapt resource value: 0x7f05011f
			public const int journeyOf = 2131034399;
			
			// aapt resource value: 0x7f0500cf
			public const int lAST30DAYS = 2131034319;
			
			// aapt resource value: 0x7f0500d0
			public const int lAST7DAYS = 2131034320;
			
			// aapt resource value: 0x7f050063
			public const int lESS = 2131034211;
			
			// aapt resource value: 0x7f050034
			public const int lIBRARY = 2131034164;
			
			// aapt resource value: 0x7f050052
			public const int lOGOFF = 2131034194;
			
			// aapt resource value: 0x7f050105
			public const int lOGOFF2 = 2131034373;
			
			// aapt resource value: 0x7f050000
			public const int library_name = 2131034112;
			
			// aapt resource value: 0x7f050148
			public const int mAKE = 2131034440;
			
			// aapt resource value: 0x7f0500a8
			public const int mESSAGE = 2131034280;
			
			// aapt resource value: 0x7f0500a7
			public const int mESSAGEDETAILS = 2131034279;
			
			// aapt resource value: 0x7f050054
			public const int mESSAGES = 2131034196;
			
			// aapt resource value: 0x7f05005f
			public const int mILEAGE = 2131034207;
			
			// aapt resource value: 0x7f050147
			public const int mODEL = 2131034439;
			
			// aapt resource value: 0x7f050062
			public const int mORE = 2131034210;
			
			// aapt resource value: 0x7f050169
			public const int mPG = 2131034473;
			
			// aapt resource value: 0x7f050040
			public const int menu_save = 2131034176;
			
			// aapt resource value: 0x7f050102
			public const int messages = 2131034370;
			
			// aapt resource value: 0x7f0500df
			public const int nEWASSETREG = 2131034335;
			
			// aapt resource value: 0x7f0500af
			public const int nEWMESSAGE = 2131034287;
			
			// aapt resource value: 0x7f050126
			public const int nODATAAVAILABLE = 2131034406;
			
			// aapt resource value: 0x7f050081
			public const int nOTES = 2131034241;
			
			// aapt resource value: 0x7f050098
			public const int nOTES2 = 2131034264;
			
			// aapt resource value: 0x7f050146
			public const int nUMBER = 2131034438;
			
			// aapt resource value: 0x7f050011
			public const int newContact = 2131034129;
			
			// aapt resource value: 0x7f0500a2
			public const int notifnewmessage = 2131034274;
			
			// aapt resource value: 0x7f050083
			public const int oK = 2131034243;
			
			// aapt resource value: 0x7f050060
			public const int oPENJOB = 2131034208;
			
			// aapt resource value: 0x7f050031
			public const int oTHERVEHICLE = 2131034161;
			
			// aapt resource value: 0x7f0500e4
			public const int oUTSTANDINGDEFECT = 2131034340;
			
			// aapt resource value: 0x7f0500ed
			public const int oUTSTANDINGDEFECTS = 2131034349;
			
			// aapt resource value: 0x7f050007
			public const int oVER = 2131034119;
			
			// aapt resource value: 0x7f050030
			public const int otherVehicle = 2131034160;
			
			// aapt resource value: 0x7f050055
			public const int pHONE = 2131034197;
			
			// aapt resource value: 0x7f0500f8
			public const int pHONEBOOK = 2131034360;
			
			// aapt resource value: 0x7f05009c
			public const int pICTURE = 2131034268;
			
			// aapt resource value: 0x7f05009d
			public const int pICTURE2 = 2131034269;
			
			// aapt resource value: 0x7f050107
			public const int pICTUREClickToEditThePicture = 2131034375;
			
			// aapt resource value: 0x7f050019
			public const int pOSTCODE = 2131034137;
			
			// aapt resource value: 0x7f05006c
			public const int pOSTCODECITY = 2131034220;
			
			// aapt resource value: 0x7f0500ac
			public const int pREDEFINEDRESPONSE = 2131034284;
			
			// aapt resource value: 0x7f0500eb
			public const int pREVIOUSCHECKS = 2131034347;
			
			// aapt resource value: 0x7f05004c
			public const int pRIVATE = 2131034188;
			
			// aapt resource value: 0x7f050145
			public const int pickdroptodo = 2131034437;
			
			// aapt resource value: 0x7f050136
			public const int pictureClickOnPicture = 2131034422;
			
			// aapt resource value: 0x7f05004b
			public const int pleaseEnterYour = 2131034187;
			
			// aapt resource value: 0x7f050100
			public const int pleaseEnterYourSERIALNUMBER = 2131034368;
			
			// aapt resource value: 0x7f0500f3
			public const int pleaseTypeYourMessageOrCallUs = 2131034355;
			
			// aapt resource value: 0x7f0500c3
			public const int qTYLITRES = 2131034307;
			
			// aapt resource value: 0x7f050093
			public const int qUANTITY2 = 2131034259;
			
			// aapt resource value: 0x7f05008f
			public const int qUESTIONS = 2131034255;
			
			// aapt resource value: 0x7f05000a
			public const int rANK = 2131034122;
			
			// aapt resource value: 0x7f0500ae
			public const int rECIPIENT = 2131034286;
			
			// aapt resource value: 0x7f050138
			public const int rEFUSE = 2131034424;
			
			// aapt resource value: 0x7f05015e
			public const int rEMOVE = 2131034462;
			
			// aapt resource value: 0x7f0500a6
			public const int rEPLY = 2131034278;
			
			// aapt resource value: 0x7f0500ee
			public const int rEPORTEDBY = 2131034350;
			
			// aapt resource value: 0x7f05008e
			public const int rESPONSE = 2131034254;
			
			// aapt resource value: 0x7f050017
			public const int rOAD = 2131034135;
			
			// aapt resource value: 0x7f0500f4
			public const int rOADCREW = 2131034356;
			
			// aapt resource value: 0x7f050139
			public const int reason = 2131034425;
			
			// aapt resource value: 0x7f050130
			public const int red = 2131034416;
			
			// aapt resource value: 0x7f050056
			public const int sATNAV = 2131034198;
			
			// aapt resource value: 0x7f05009a
			public const int sATNAV2 = 2131034266;
			
			// aapt resource value: 0x7f05015f
			public const int sEARCHITEM = 2131034463;
			
			// aapt resource value: 0x7f0500f7
			public const int sEND = 2131034359;
			
			// aapt resource value: 0x7f0500ab
			public const int sENDDATE2 = 2131034283;
			
			// aapt resource value: 0x7f0500aa
			public const int sENDERNAME = 2131034282;
			
			// aapt resource value: 0x7f0500a3
			public const int sENDMAIL = 2131034275;
			
			// aapt resource value: 0x7f0500a4
			public const int sENTITEMS = 2131034276;
			
			// aapt resource value: 0x7f05013d
			public const int sERIALNUMBER = 2131034429;
			
			// aapt resource value: 0x7f050053
			public const int sETTING = 2131034195;
			
			// aapt resource value: 0x7f050150
			public const int sETTING2 = 2131034448;
			
			// aapt resource value: 0x7f05007f
			public const int sIGNATURE = 2131034239;
			
			// aapt resource value: 0x7f050095
			public const int sIGNATURE2 = 2131034261;
			
			// aapt resource value: 0x7f0500e9
			public const int sIGNDAILYCHECK = 2131034345;
			
			// aapt resource value: 0x7f0500c4
			public const int sIGNEXPENSES = 2131034308;
			
			// aapt resource value: 0x7f0500ea
			public const int sIGNOFF = 2131034346;
			
			// aapt resource value: 0x7f0500cd
			public const int sIGNOFFYOUREXPENSES = 2131034317;
			
			// aapt resource value: 0x7f0500bc
			public const int sIGNOFFYOURTIMESHEET = 2131034300;
			
			// aapt resource value: 0x7f050058
			public const int sLEEP = 2131034200;
			
			// aapt resource value: 0x7f050006
			public const int sPEEDING = 2131034118;
			
			// aapt resource value: 0x7f0500b5
			public const int sTARTWORK = 2131034293;
			
			// aapt resource value: 0x7f05013e
			public const int sTOCKITEM = 2131034430;
			
			// aapt resource value: 0x7f05011b
			public const int sTOCKITEMS = 2131034395;
			
			// aapt resource value: 0x7f05010a
			public const int sTOCKS = 2131034378;
			
			// aapt resource value: 0x7f0500c0
			public const int sUBCATEGORY = 2131034304;
			
			// aapt resource value: 0x7f0500a9
			public const int sUBJECT = 2131034281;
			
			// aapt resource value: 0x7f050075
			public const int sUSPENDJOB = 2131034229;
			
			// aapt resource value: 0x7f05013f
			public const int saveUsage = 2131034431;
			
			// aapt resource value: 0x7f05013c
			public const int scanStockItem = 2131034428;
			
			// aapt resource value: 0x7f05014f
			public const int screenBrightness = 2131034447;
			
			// aapt resource value: 0x7f050144
			public const int signyourtimesheet = 2131034436;
			
			// aapt resource value: 0x7f050044
			public const int soundVolume = 2131034180;
			
			// aapt resource value: 0x7f0500b0
			public const int spinnersendmail = 2131034288;
			
			// aapt resource value: 0x7f050097
			public const int statement = 2131034263;
			
			// aapt resource value: 0x7f050129
			public const int stockS = 2131034409;
			
			// aapt resource value: 0x7f05004f
			public const int tIMESHEET = 2131034191;
			
			// aapt resource value: 0x7f05005a
			public const int tODAY = 2131034202;
			
			// aapt resource value: 0x7f050089
			public const int tOTAL = 2131034249;
			
			// aapt resource value: 0x7f050008
			public const int tOTAL2 = 2131034120;
			
			// aapt resource value: 0x7f050125
			public const int tOTALDISTANCE = 2131034405;
			
			// aapt resource value: 0x7f0500cc
			public const int tOTALEXCLUSEVAT = 2131034316;
			
			// aapt resource value: 0x7f0500bb
			public const int tOTALHOURSWORKING = 2131034299;
			
			// aapt resource value: 0x7f0500cb
			public const int tOTALINCLUDEVAT = 2131034315;
			
			// aapt resource value: 0x7f050142
			public const int timeselect = 2131034434;
			
			// aapt resource value: 0x7f050120
			public const int to = 2131034400;
			
			// aapt resource value: 0x7f050010
			public const int trailerNumber = 2131034128;
			
			// aapt resource value: 0x7f050094
			public const int uNITPRICEEXCLVAT = 2131034260;
			
			// aapt resource value: 0x7f05008b
			public const int uP = 2131034251;
			
			// aapt resource value: 0x7f050127
			public const int uSAGE = 2131034407;
			
			// aapt resource value: 0x7f05014c
			public const int updateLocation = 2131034444;
			
			// aapt resource value: 0x7f0500e7
			public const int vALIDATEALL = 2131034343;
			
			// aapt resource value: 0x7f050166
			public const int vANSTOCK = 2131034470;
			
			// aapt resource value: 0x7f050091
			public const int vATPERCENT = 2131034257;
			
			// aapt resource value: 0x7f0500c2
			public const int vEHICLEMILEAGE = 2131034306;
			
			// aapt resource value: 0x7f0500e5
			public const int vEHICLEMILEAGE2 = 2131034341;
			
			// aapt resource value: 0x7f050074
			public const int vIEWRESULT = 2131034228;
			
			// aapt resource value: 0x7f05014b
			public const int vanStock = 2131034443;
			
			// aapt resource value: 0x7f0500fe
			public const int verifyTheLicense = 2131034366;
			
			// aapt resource value: 0x7f0500fc
			public const int verifyYourDevice = 2131034364;
			
			// aapt resource value: 0x7f050149
			public const int version = 2131034441;
			
			// aapt resource value: 0x7f05000f
			public const int wAYPOINTS = 2131034127;
			
			// aapt resource value: 0x7f05004d
			public const int wORK = 2131034189;
			
			// aapt resource value: 0x7f050073
			public const int wORKSHEET = 2131034227;
			
			// aapt resource value: 0x7f05005b
			public const int welcome = 2131034203;
			
			// aapt resource value: 0x7f0500ff
			public const int welcome2 = 2131034367;
			
			// aapt resource value: 0x7f0500d1
			public const int ySTERDAY = 2131034321;
			
			// aapt resource value: 0x7f05016c
			public const int activity_driver_scoring = 2131034476;
			
			// aapt resource value: 0x7f05016d
			public const int ACTIVITY_LIST = 2131034477;
			
			// aapt resource value: 0x7f05016e
			public const int AddNew = 2131034478;
			
			// aapt resource value: 0x7f05016f
			public const int addpictaskonly = 2131034479;
			
			// aapt resource value: 0x7f050170
			public const int ALERT_NO = 2131034480;
			
			// aapt resource value: 0x7f050171
			public const int ALERT_OK = 2131034481;
			
			// aapt resource value: 0x7f050172
			public const int ALERT_YES = 2131034482;
			
			// aapt resource value: 0x7f050173
			public const int alertError = 2131034483;
			
			// aapt resource value: 0x7f050174
			public const int alertNO = 2131034484;
			
			// aapt resource value: 0x7f050175
			public const int alertOK = 2131034485;
			
			// aapt resource value: 0x7f050176
			public const int alertWarning = 2131034486;
			
			// aapt resource value: 0x7f050177
			public const int alertYES = 2131034487;
			
			// aapt resource value: 0x7f050178
			public const int All = 2131034488;
			
			// aapt resource value: 0x7f050179
			public const int AllOpen = 2131034489;
			
			// aapt resource value: 0x7f05017a
			public const int ApproveExp = 2131034490;
			
			// aapt resource value: 0x7f05017b
			public const int AS_ResDetails = 2131034491;
			
			// aapt resource value: 0x7f05017c
			public const int ASSET_COMPLETE = 2131034492;
			
			// aapt resource value: 0x7f05017d
			public const int asset_ressources_lower = 2131034493;
			
			// aapt resource value: 0x7f05017e
			public const int asset_ressources_uper = 2131034494;
			
			// aapt resource value: 0x7f05017f
			public const int ATTACHMENT_PICTURE = 2131034495;
			
			// aapt resource value: 0x7f050180
			public const int BACK = 2131034496;
			
			// aapt resource value: 0x7f050181
			public const int Bool_false = 2131034497;
			
			// aapt resource value: 0x7f050182
			public const int Bool_true = 2131034498;
			
			// aapt resource value: 0x7f050183
			public const int Booleannno = 2131034499;
			
			// aapt resource value: 0x7f050184
			public const int Booleannyes = 2131034500;
			
			// aapt resource value: 0x7f050185
			public const int BT_SIGN = 2131034501;
			
			// aapt resource value: 0x7f050186
			public const int BTN_OK = 2131034502;
			
			// aapt resource value: 0x7f050187
			public const int BUT_JOB_DONE2 = 2131034503;
			
			// aapt resource value: 0x7f050188
			public const int BUT_SUSPEND = 2131034504;
			
			// aapt resource value: 0x7f050189
			public const int Cancel = 2131034505;
			
			// aapt resource value: 0x7f05018a
			public const int CHANGEDJOB = 2131034506;
			
			// aapt resource value: 0x7f05018b
			public const int CHECK_END_TIME = 2131034507;
			
			// aapt resource value: 0x7f05018c
			public const int close = 2131034508;
			
			// aapt resource value: 0x7f05018d
			public const int confirmasset = 2131034509;
			
			// aapt resource value: 0x7f05018e
			public const int Confirmation = 2131034510;
			
			// aapt resource value: 0x7f05018f
			public const int confirmTitle = 2131034511;
			
			// aapt resource value: 0x7f050190
			public const int Contact_Details = 2131034512;
			
			// aapt resource value: 0x7f050191
			public const int Contact_Exist_Create = 2131034513;
			
			// aapt resource value: 0x7f050192
			public const int CONTACT_FIND = 2131034514;
			
			// aapt resource value: 0x7f050193
			public const int CONTACT_NEW_JOB_Label = 2131034515;
			
			// aapt resource value: 0x7f050194
			public const int CONTINUE = 2131034516;
			
			// aapt resource value: 0x7f050195
			public const int continue_text = 2131034517;
			
			// aapt resource value: 0x7f050196
			public const int Create_this_job = 2131034518;
			
			// aapt resource value: 0x7f050197
			public const int DATA_ERROR = 2131034519;
			
			// aapt resource value: 0x7f050198
			public const int Date_Time = 2131034520;
			
			// aapt resource value: 0x7f050199
			public const int Dialog_Ok = 2131034521;
			
			// aapt resource value: 0x7f05019a
			public const int driver_date_range_last_24_hours = 2131034522;
			
			// aapt resource value: 0x7f05019b
			public const int driver_date_range_last_two_weeks = 2131034523;
			
			// aapt resource value: 0x7f05019c
			public const int driver_date_range_last_week = 2131034524;
			
			// aapt resource value: 0x7f05019d
			public const int driver_date_range_today = 2131034525;
			
			// aapt resource value: 0x7f05019e
			public const int Edit_message = 2131034526;
			
			// aapt resource value: 0x7f05019f
			public const int End_Activity = 2131034527;
			
			// aapt resource value: 0x7f0501a0
			public const int End_Break = 2131034528;
			
			// aapt resource value: 0x7f0501a1
			public const int ENO_DTG = 2131034529;
			
			// aapt resource value: 0x7f0501a2
			public const int ENTER_MANDATORY_FIELD = 2131034530;
			
			// aapt resource value: 0x7f0501a3
			public const int Enterpassword = 2131034531;
			
			// aapt resource value: 0x7f0501a4
			public const int ERROR1 = 2131034532;
			
			// aapt resource value: 0x7f0501a5
			public const int ERROR_CANTISFINISH = 2131034533;
			
			// aapt resource value: 0x7f0501a6
			public const int Error_createing_job = 2131034534;
			
			// aapt resource value: 0x7f0501a7
			public const int ERROR_DOCUMENT = 2131034535;
			
			// aapt resource value: 0x7f0501a8
			public const int ERROR_FILLFORM = 2131034536;
			
			// aapt resource value: 0x7f0501a9
			public const int ERROR_FINISMESSSAGE = 2131034537;
			
			// aapt resource value: 0x7f0501aa
			public const int ERROR_ISFINISH = 2131034538;
			
			// aapt resource value: 0x7f0501ab
			public const int ERROR_MAXCHAR = 2131034539;
			
			// aapt resource value: 0x7f0501ac
			public const int error_message = 2131034540;
			
			// aapt resource value: 0x7f0501ad
			public const int ERROR_SCANITEM = 2131034541;
			
			// aapt resource value: 0x7f0501ae
			public const int ERROR_TOOFAR = 2131034542;
			
			// aapt resource value: 0x7f0501af
			public const int ERROR_WORKORDER1 = 2131034543;
			
			// aapt resource value: 0x7f0501b0
			public const int ERROR_WORKORDER2 = 2131034544;
			
			// aapt resource value: 0x7f0501b1
			public const int ERRORLOGIN = 2131034545;
			
			// aapt resource value: 0x7f0501b2
			public const int EXIT = 2131034546;
			
			// aapt resource value: 0x7f0501b3
			public const int Expense_Details = 2131034547;
			
			// aapt resource value: 0x7f0501b4
			public const int Expense_req_lit = 2131034548;
			
			// aapt resource value: 0x7f0501b5
			public const int Expense_req_miles = 2131034549;
			
			// aapt resource value: 0x7f0501b6
			public const int Expense_require_amount = 2131034550;
			
			// aapt resource value: 0x7f0501b7
			public const int Expense_require_ref = 2131034551;
			
			// aapt resource value: 0x7f0501b8
			public const int EXPENSESheets = 2131034552;
			
			// aapt resource value: 0x7f0501b9
			public const int FORMS = 2131034553;
			
			// aapt resource value: 0x7f0501ba
			public const int GOTO_CHECK = 2131034554;
			
			// aapt resource value: 0x7f0501bb
			public const int GOTO_TIMESHEET = 2131034555;
			
			// aapt resource value: 0x7f0501bc
			public const int GPS_WAP_CLOCK_ON = 2131034556;
			
			// aapt resource value: 0x7f0501bd
			public const int help_text = 2131034557;
			
			// aapt resource value: 0x7f0501be
			public const int ID20 = 2131034558;
			
			// aapt resource value: 0x7f0501bf
			public const int ID4 = 2131034559;
			
			// aapt resource value: 0x7f0501c0
			public const int ID5 = 2131034560;
			
			// aapt resource value: 0x7f0501c1
			public const int ID7 = 2131034561;
			
			// aapt resource value: 0x7f0501c2
			public const int ID9 = 2131034562;
			
			// aapt resource value: 0x7f0501c3
			public const int id_arrival = 2131034563;
			
			// aapt resource value: 0x7f0501c4
			public const int id_departure = 2131034564;
			
			// aapt resource value: 0x7f0501c5
			public const int ID_MESSAGE_POPUP = 2131034565;
			
			// aapt resource value: 0x7f0501c6
			public const int ID_MESSAGE_POPUP_ANSWER = 2131034566;
			
			// aapt resource value: 0x7f0501c7
			public const int ID_MESSAGE_POPUP_DELETE = 2131034567;
			
			// aapt resource value: 0x7f0501c8
			public const int ID_NON = 2131034568;
			
			// aapt resource value: 0x7f0501c9
			public const int ID_OUI = 2131034569;
			
			// aapt resource value: 0x7f0501ca
			public const int Information = 2131034570;
			
			// aapt resource value: 0x7f0501cb
			public const int JOB_DETAIL_ALERT_JOB_SUSPEND = 2131034571;
			
			// aapt resource value: 0x7f0501cc
			public const int JOB_DETAIL_LOCATION = 2131034572;
			
			// aapt resource value: 0x7f0501cd
			public const int JOB_DETAIL_LOCATION_ACCEPT = 2131034573;
			
			// aapt resource value: 0x7f0501ce
			public const int JOB_DETAIL_LOCATION_ASSET = 2131034574;
			
			// aapt resource value: 0x7f0501cf
			public const int JOB_DETAIL_LOCATION_DECLINE = 2131034575;
			
			// aapt resource value: 0x7f0501d0
			public const int JOB_DETAIL_LOCATION_SHOW = 2131034576;
			
			// aapt resource value: 0x7f0501d1
			public const int JOB_DETAIL_LOCATION_WORKSHEET = 2131034577;
			
			// aapt resource value: 0x7f0501d2
			public const int job_problems = 2131034578;
			
			// aapt resource value: 0x7f0501d3
			public const int Job_Start = 2131034579;
			
			// aapt resource value: 0x7f0501d4
			public const int Job_stop = 2131034580;
			
			// aapt resource value: 0x7f0501d5
			public const int JOBLIST = 2131034581;
			
			// aapt resource value: 0x7f0501d6
			public const int Kind_Outlet = 2131034582;
			
			// aapt resource value: 0x7f0501d7
			public const int L_ASSETHEADER = 2131034583;
			
			// aapt resource value: 0x7f0501d8
			public const int L_ASSIGNASSET = 2131034584;
			
			// aapt resource value: 0x7f0501d9
			public const int L_CHOSEASSET = 2131034585;
			
			// aapt resource value: 0x7f0501da
			public const int L_GROUP_NA = 2131034586;
			
			// aapt resource value: 0x7f0501db
			public const int L_NOREG = 2131034587;
			
			// aapt resource value: 0x7f0501dc
			public const int L_OK = 2131034588;
			
			// aapt resource value: 0x7f0501dd
			public const int L_OKB1 = 2131034589;
			
			// aapt resource value: 0x7f0501de
			public const int L_OPERATIONFAILED0 = 2131034590;
			
			// aapt resource value: 0x7f0501df
			public const int LIST_ADD = 2131034591;
			
			// aapt resource value: 0x7f0501e0
			public const int LOGCONTINUE = 2131034592;
			
			// aapt resource value: 0x7f0501e1
			public const int MAINAPP = 2131034593;
			
			// aapt resource value: 0x7f0501e2
			public const int ManConSTOCK = 2131034594;
			
			// aapt resource value: 0x7f0501e3
			public const int MENU_BT_SIGNOUT = 2131034595;
			
			// aapt resource value: 0x7f0501e4
			public const int MENU_BT_SITE = 2131034596;
			
			// aapt resource value: 0x7f0501e5
			public const int MESSAGE_AMOUNT = 2131034597;
			
			// aapt resource value: 0x7f0501e6
			public const int MESSAGE_ANSWER_NO = 2131034598;
			
			// aapt resource value: 0x7f0501e7
			public const int MESSAGE_ANSWER_YES = 2131034599;
			
			// aapt resource value: 0x7f0501e8
			public const int MESSAGE_QTY = 2131034600;
			
			// aapt resource value: 0x7f0501e9
			public const int Message_SignOff12 = 2131034601;
			
			// aapt resource value: 0x7f0501ea
			public const int Message_SignOff17 = 2131034602;
			
			// aapt resource value: 0x7f0501eb
			public const int MESSAGE_TOTAL = 2131034603;
			
			// aapt resource value: 0x7f0501ec
			public const int MESSAGE_VAT = 2131034604;
			
			// aapt resource value: 0x7f0501ed
			public const int Mileage = 2131034605;
			
			// aapt resource value: 0x7f0501ee
			public const int MY_LIST_TILE_DRIVER_AVERAGE = 2131034606;
			
			// aapt resource value: 0x7f0501ef
			public const int MY_LIST_TILE_DRIVER_AVERAGE_HOME_STATED = 2131034607;
			
			// aapt resource value: 0x7f0501f0
			public const int MY_LIST_TILE_DRIVER_SCORE_AWAY = 2131034608;
			
			// aapt resource value: 0x7f0501f1
			public const int MY_LIST_TILE_DRIVER_SCORE_DEL = 2131034609;
			
			// aapt resource value: 0x7f0501f2
			public const int MY_LIST_TILE_DRIVER_SCORE_HOME = 2131034610;
			
			// aapt resource value: 0x7f0501f3
			public const int MY_LIST_TILE_DRIVER_SCORE_HOUR = 2131034611;
			
			// aapt resource value: 0x7f0501f4
			public const int MY_LIST_TILE_DRIVER_SCORE_LAST = 2131034612;
			
			// aapt resource value: 0x7f0501f5
			public const int MY_LIST_TILE_DRIVER_SCORE_MEM = 2131034613;
			
			// aapt resource value: 0x7f0501f6
			public const int MY_LIST_TILE_DRIVER_SCORE_ORG = 2131034614;
			
			// aapt resource value: 0x7f0501f7
			public const int MY_LIST_TILE_DRIVER_SCORE_PER = 2131034615;
			
			// aapt resource value: 0x7f0501f8
			public const int MY_LIST_TILE_DRIVER_SCORE_PERSONAL = 2131034616;
			
			// aapt resource value: 0x7f0501f9
			public const int new_job_message = 2131034617;
			
			// aapt resource value: 0x7f0501fa
			public const int new_message = 2131034618;
			
			// aapt resource value: 0x7f0501fb
			public const int NEWJOB = 2131034619;
			
			// aapt resource value: 0x7f0501fc
			public const int NEWMESSAGE = 2131034620;
			
			// aapt resource value: 0x7f0501fd
			public const int next = 2131034621;
			
			// aapt resource value: 0x7f0501fe
			public const int No = 2131034622;
			
			// aapt resource value: 0x7f0501ff
			public const int no = 2131034623;
			
			// aapt resource value: 0x7f050200
			public const int NO_EDIT = 2131034624;
			
			// aapt resource value: 0x7f050201
			public const int NO_FIXED_ASSET = 2131034625;
			
			// aapt resource value: 0x7f050202
			public const int NO_MILEAGE = 2131034626;
			
			// aapt resource value: 0x7f050203
			public const int NO_REG = 2131034627;
			
			// aapt resource value: 0x7f050204
			public const int NoItemInStock = 2131034628;
			
			// aapt resource value: 0x7f050205
			public const int nosignature = 2131034629;
			
			// aapt resource value: 0x7f050206
			public const int NOT_AUTHORISED_BREAK = 2131034630;
			
			// aapt resource value: 0x7f050207
			public const int NOT_AUTHORISED_SIGN_OFF = 2131034631;
			
			// aapt resource value: 0x7f050208
			public const int not_have_stock = 2131034632;
			
			// aapt resource value: 0x7f050209
			public const int NOT_YET_PASSED = 2131034633;
			
			// aapt resource value: 0x7f05020a
			public const int NOT_YET_PASSED_TITLE = 2131034634;
			
			// aapt resource value: 0x7f05020b
			public const int OK = 2131034635;
			
			// aapt resource value: 0x7f05020c
			public const int Ok = 2131034636;
			
			// aapt resource value: 0x7f05020d
			public const int ok = 2131034637;
			
			// aapt resource value: 0x7f05020e
			public const int phonebook_lower = 2131034638;
			
			// aapt resource value: 0x7f05020f
			public const int Pickup_Item = 2131034639;
			
			// aapt resource value: 0x7f050210
			public const int PLEASE_ENTER_ACTIVITY_START_DATE = 2131034640;
			
			// aapt resource value: 0x7f050211
			public const int PLEASE_ENTER_ACTIVITY_START_TIME = 2131034641;
			
			// aapt resource value: 0x7f050212
			public const int POSITIVEBUTTONSTRING = 2131034642;
			
			// aapt resource value: 0x7f050213
			public const int prev = 2131034643;
			
			// aapt resource value: 0x7f050214
			public const int previousCheckTitle = 2131034644;
			
			// aapt resource value: 0x7f050215
			public const int QUESTION_DRIVE = 2131034645;
			
			// aapt resource value: 0x7f050216
			public const int Resume = 2131034646;
			
			// aapt resource value: 0x7f050217
			public const int Resume_Scanning = 2131034647;
			
			// aapt resource value: 0x7f050218
			public const int Scan = 2131034648;
			
			// aapt resource value: 0x7f050219
			public const int scan = 2131034649;
			
			// aapt resource value: 0x7f05021a
			public const int Scan_Barcode = 2131034650;
			
			// aapt resource value: 0x7f05021b
			public const int Select_job_type = 2131034651;
			
			// aapt resource value: 0x7f05021c
			public const int Select_Time = 2131034652;
			
			// aapt resource value: 0x7f05021d
			public const int Sign = 2131034653;
			
			// aapt resource value: 0x7f05021e
			public const int sign_AAA = 2131034654;
			
			// aapt resource value: 0x7f05021f
			public const int Sign_off = 2131034655;
			
			// aapt resource value: 0x7f050220
			public const int SignOff = 2131034656;
			
			// aapt resource value: 0x7f050221
			public const int SignRequired = 2131034657;
			
			// aapt resource value: 0x7f050222
			public const int SPECIFIC_FAULT = 2131034658;
			
			// aapt resource value: 0x7f050223
			public const int SPECIFIC_FAULT_NOTES = 2131034659;
			
			// aapt resource value: 0x7f050224
			public const int Start_Break = 2131034660;
			
			// aapt resource value: 0x7f050225
			public const int STCOK_DETAILS = 2131034661;
			
			// aapt resource value: 0x7f050226
			public const int stock = 2131034662;
			
			// aapt resource value: 0x7f050227
			public const int Stock_Alert = 2131034663;
			
			// aapt resource value: 0x7f050228
			public const int Stock_Alert_Invalid = 2131034664;
			
			// aapt resource value: 0x7f050229
			public const int Stock_Alert_Success = 2131034665;
			
			// aapt resource value: 0x7f05022a
			public const int Stock_Barcode = 2131034666;
			
			// aapt resource value: 0x7f05022b
			public const int stock_not_found__try_again = 2131034667;
			
			// aapt resource value: 0x7f05022c
			public const int Stock_Rescan = 2131034668;
			
			// aapt resource value: 0x7f05022d
			public const int StockItems = 2131034669;
			
			// aapt resource value: 0x7f05022e
			public const int StockList = 2131034670;
			
			// aapt resource value: 0x7f05022f
			public const int System_Date_Time = 2131034671;
			
			// aapt resource value: 0x7f050230
			public const int Time_taken = 2131034672;
			
			// aapt resource value: 0x7f050231
			public const int Title = 2131034673;
			
			// aapt resource value: 0x7f050232
			public const int title_DROPOFF = 2131034674;
			
			// aapt resource value: 0x7f050233
			public const int title_DROPOFF_has_been_created = 2131034675;
			
			// aapt resource value: 0x7f050234
			public const int title_DROPOFF_to = 2131034676;
			
			// aapt resource value: 0x7f050235
			public const int TITLE_INFO = 2131034677;
			
			// aapt resource value: 0x7f050236
			public const int title_joblist_address = 2131034678;
			
			// aapt resource value: 0x7f050237
			public const int title_PICKUP = 2131034679;
			
			// aapt resource value: 0x7f050238
			public const int title_PICKUP_stock = 2131034680;
			
			// aapt resource value: 0x7f050239
			public const int title_stockitem_list_QTY = 2131034681;
			
			// aapt resource value: 0x7f05023a
			public const int title_stockitem_list_USAGE = 2131034682;
			
			// aapt resource value: 0x7f05023b
			public const int title_TIMELINE_PICKUP_error = 2131034683;
			
			// aapt resource value: 0x7f05023c
			public const int title_TIMELINE_PICKUP_success = 2131034684;
			
			// aapt resource value: 0x7f05023d
			public const int title_VAN_STOCK_KEIN = 2131034685;
			
			// aapt resource value: 0x7f05023e
			public const int title_VAN_STOCK_KFR = 2131034686;
			
			// aapt resource value: 0x7f05023f
			public const int title_VAN_STOCK_KIV = 2131034687;
			
			// aapt resource value: 0x7f050240
			public const int TodayOpen = 2131034688;
			
			// aapt resource value: 0x7f050241
			public const int top10 = 2131034689;
			
			// aapt resource value: 0x7f050242
			public const int TOTAL = 2131034690;
			
			// aapt resource value: 0x7f050243
			public const int txt_confirmation_Job_Changed = 2131034691;
			
			// aapt resource value: 0x7f050244
			public const int txt_confirmation_New_Job = 2131034692;
			
			// aapt resource value: 0x7f050245
			public const int txt_confirmation_New_Message = 2131034693;
			
			// aapt resource value: 0x7f050246
			public const int update_job_message = 2131034694;
			
			// aapt resource value: 0x7f050247
			public const int UPDATE_OSA_FAILED_COMMUNICATION = 2131034695;
			
			// aapt resource value: 0x7f050248
			public const int UPDATE_OSA_FAILED_ERROR = 2131034696;
			
			// aapt resource value: 0x7f050249
			public const int UPDATE_OSA_FAILED_RIGHTS = 2131034697;
			
			// aapt resource value: 0x7f05024a
			public const int UPDATE_OSA_OK = 2131034698;
			
			// aapt resource value: 0x7f05024b
			public const int USERCANNOTUNDERSTAND = 2131034699;
			
			// aapt resource value: 0x7f05024c
			public const int Warning = 2131034700;
			
			// aapt resource value: 0x7f05024d
			public const int What_is_your_current_activity = 2131034701;
			
			// aapt resource value: 0x7f05024e
			public const int Workflow = 2131034702;
			
			// aapt resource value: 0x7f05024f
			public const int Worksheet = 2131034703;
			
			// aapt resource value: 0x7f050250
			public const int Write_message = 2131034704;
			
			// aapt resource value: 0x7f050251
			public const int Wrongpassword = 2131034705;
			
			// aapt resource value: 0x7f050252
			public const int Yes = 2131034706;
			
			// aapt resource value: 0x7f050253
			public const int yes = 2131034707;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public class Style
		{
			
			// aapt resource value: 0x7f080002
			public const int AppBaseTheme = 2131230722;
			
			// aapt resource value: 0x7f080000
			public const int button_text = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int label_text = 2131230721;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		
		public class Styleable
		{
			
			public static int[] CustomFonts = new int[] {
					2130771982};
			
			// aapt resource value: 0
			public const int CustomFonts_customFont = 0;
			
			public static int[] SlidingMenu = new int[] {
					2130771968,
					2130771969,
					2130771970,
					2130771971,
					2130771972,
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981};
			
			// aapt resource value: 3
			public const int SlidingMenu_behindOffset = 3;
			
			// aapt resource value: 5
			public const int SlidingMenu_behindScrollScale = 5;
			
			// aapt resource value: 4
			public const int SlidingMenu_behindWidth = 4;
			
			// aapt resource value: 11
			public const int SlidingMenu_fadeDegree = 11;
			
			// aapt resource value: 10
			public const int SlidingMenu_fadeEnabled = 10;
			
			// aapt resource value: 0
			public const int SlidingMenu_mode = 0;
			
			// aapt resource value: 13
			public const int SlidingMenu_selectorDrawable = 13;
			
			// aapt resource value: 12
			public const int SlidingMenu_selectorEnabled = 12;
			
			// aapt resource value: 8
			public const int SlidingMenu_shadowDrawable = 8;
			
			// aapt resource value: 9
			public const int SlidingMenu_shadowWidth = 9;
			
			// aapt resource value: 6
			public const int SlidingMenu_touchModeAbove = 6;
			
			// aapt resource value: 7
			public const int SlidingMenu_touchModeBehind = 7;
			
			// aapt resource value: 1
			public const int SlidingMenu_viewAbove = 1;
			
			// aapt resource value: 2
			public const int SlidingMenu_viewBehind = 2;
			
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable()
			{
			}
		}
		
		public class WCDetails
		{
			
			public const int bt_bigbt = global::ELRIZA.Resource.Id.bt_bigbt;
			
			public const int edtNotes = global::ELRIZA.Resource.Id.edtNotes;
			
			public const int edtNotesTxt = global::ELRIZA.Resource.Id.edtNotesTxt;
			
			public const int edtWCQ = global::ELRIZA.Resource.Id.edtWCQ;
			
			public const int lbl_Desc = global::ELRIZA.Resource.Id.lbl_Desc;
			
			public const int lblCapt = global::ELRIZA.Resource.Id.lblCapt;
			
			public const int lblWS_DATE = global::ELRIZA.Resource.Id.lblWS_DATE;
			
			public const int NotesEdt = global::ELRIZA.Resource.Id.NotesEdt;
			
			public const int NotesView = global::ELRIZA.Resource.Id.NotesView;
			
			public const int Photo = global::ELRIZA.Resource.Id.Photo;
			
			public const int PhotoPic = global::ELRIZA.Resource.Id.PhotoPic;
			
			public const int QR_txt = global::ELRIZA.Resource.Id.QR_txt;
			
			public const int signaturebut = global::ELRIZA.Resource.Id.signaturebut;
			
			public const int spnlist = global::ELRIZA.Resource.Id.spnlist;
			
			public const int ViewSwitcher01 = global::ELRIZA.Resource.Id.ViewSwitcher01;
			
			public const int ViewSwitcher02 = global::ELRIZA.Resource.Id.ViewSwitcher02;
			
			public const int Ynbuttonrow = global::ELRIZA.Resource.Id.Ynbuttonrow;
			
			private WCDetails()
			{
			}
		}
		
		public class MENU2
		{
			
			public const int menubt = global::ELRIZA.Resource.Id.menubt;
			
			public const int settbt = global::ELRIZA.Resource.Id.settbt;
			
			private MENU2()
			{
			}
		}
		
		public class ST_CUST
		{
			
			public const int bt_No = global::ELRIZA.Resource.Id.bt_No;
			
			public const int bt_Yes = global::ELRIZA.Resource.Id.bt_Yes;
			
			public const int lblAnsw = global::ELRIZA.Resource.Id.lblAnsw;
			
			public const int lblTxt = global::ELRIZA.Resource.Id.lblTxt;
			
			public const int Notes = global::ELRIZA.Resource.Id.Notes;
			
			public const int quest_bool = global::ELRIZA.Resource.Id.quest_bool;
			
			private ST_CUST()
			{
			}
		}
	}
}
#pragma warning restore 1591
