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
	}
}
#pragma warning restore 1591
