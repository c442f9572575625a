using System;

namespace BaseGameUtils
{
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public partial class Resource
    {
        static Resource()
        {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        public Resource()
        {
        }
        
        public partial class Attribute
        {
            
            // aapt resource value: 0x7f010000
            public static int buttonSize = 2130771968;
            
            // aapt resource value: 0x7f010001
            public static int circleCrop = 2130771969;
            
            // aapt resource value: 0x7f010002
            public static int colorScheme = 2130771970;
            
            // aapt resource value: 0x7f010003
            public static int imageAspectRatio = 2130771971;
            
            // aapt resource value: 0x7f010004
            public static int imageAspectRatioAdjust = 2130771972;
            
            // aapt resource value: 0x7f010005
            public static int scopeUris = 2130771973;
            
            static Attribute()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute()
            {
            }
        }
        
        public partial class Color
        {
            
            // aapt resource value: 0x7f020000
            public static int common_action_bar_splitter = 2130837504;
            
            // aapt resource value: 0x7f020001
            public static int common_google_signin_btn_text_dark = 2130837505;
            
            // aapt resource value: 0x7f020002
            public static int common_google_signin_btn_text_dark_default = 2130837506;
            
            // aapt resource value: 0x7f020003
            public static int common_google_signin_btn_text_dark_disabled = 2130837507;
            
            // aapt resource value: 0x7f020004
            public static int common_google_signin_btn_text_dark_focused = 2130837508;
            
            // aapt resource value: 0x7f020005
            public static int common_google_signin_btn_text_dark_pressed = 2130837509;
            
            // aapt resource value: 0x7f020006
            public static int common_google_signin_btn_text_light = 2130837510;
            
            // aapt resource value: 0x7f020007
            public static int common_google_signin_btn_text_light_default = 2130837511;
            
            // aapt resource value: 0x7f020008
            public static int common_google_signin_btn_text_light_disabled = 2130837512;
            
            // aapt resource value: 0x7f020009
            public static int common_google_signin_btn_text_light_focused = 2130837513;
            
            // aapt resource value: 0x7f02000a
            public static int common_google_signin_btn_text_light_pressed = 2130837514;
            
            // aapt resource value: 0x7f02000b
            public static int common_plus_signin_btn_text_dark = 2130837515;
            
            // aapt resource value: 0x7f02000c
            public static int common_plus_signin_btn_text_dark_default = 2130837516;
            
            // aapt resource value: 0x7f02000d
            public static int common_plus_signin_btn_text_dark_disabled = 2130837517;
            
            // aapt resource value: 0x7f02000e
            public static int common_plus_signin_btn_text_dark_focused = 2130837518;
            
            // aapt resource value: 0x7f02000f
            public static int common_plus_signin_btn_text_dark_pressed = 2130837519;
            
            // aapt resource value: 0x7f020010
            public static int common_plus_signin_btn_text_light = 2130837520;
            
            // aapt resource value: 0x7f020011
            public static int common_plus_signin_btn_text_light_default = 2130837521;
            
            // aapt resource value: 0x7f020012
            public static int common_plus_signin_btn_text_light_disabled = 2130837522;
            
            // aapt resource value: 0x7f020013
            public static int common_plus_signin_btn_text_light_focused = 2130837523;
            
            // aapt resource value: 0x7f020014
            public static int common_plus_signin_btn_text_light_pressed = 2130837524;
            
            static Color()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Color()
            {
            }
        }
        
        public partial class Drawable
        {
            
            // aapt resource value: 0x7f030000
            public static int common_full_open_on_phone = 2130903040;
            
            // aapt resource value: 0x7f030001
            public static int common_google_signin_btn_icon_dark = 2130903041;
            
            // aapt resource value: 0x7f030002
            public static int common_google_signin_btn_icon_dark_disabled = 2130903042;
            
            // aapt resource value: 0x7f030003
            public static int common_google_signin_btn_icon_dark_focused = 2130903043;
            
            // aapt resource value: 0x7f030004
            public static int common_google_signin_btn_icon_dark_normal = 2130903044;
            
            // aapt resource value: 0x7f030005
            public static int common_google_signin_btn_icon_dark_pressed = 2130903045;
            
            // aapt resource value: 0x7f030006
            public static int common_google_signin_btn_icon_light = 2130903046;
            
            // aapt resource value: 0x7f030007
            public static int common_google_signin_btn_icon_light_disabled = 2130903047;
            
            // aapt resource value: 0x7f030008
            public static int common_google_signin_btn_icon_light_focused = 2130903048;
            
            // aapt resource value: 0x7f030009
            public static int common_google_signin_btn_icon_light_normal = 2130903049;
            
            // aapt resource value: 0x7f03000a
            public static int common_google_signin_btn_icon_light_pressed = 2130903050;
            
            // aapt resource value: 0x7f03000b
            public static int common_google_signin_btn_text_dark = 2130903051;
            
            // aapt resource value: 0x7f03000c
            public static int common_google_signin_btn_text_dark_disabled = 2130903052;
            
            // aapt resource value: 0x7f03000d
            public static int common_google_signin_btn_text_dark_focused = 2130903053;
            
            // aapt resource value: 0x7f03000e
            public static int common_google_signin_btn_text_dark_normal = 2130903054;
            
            // aapt resource value: 0x7f03000f
            public static int common_google_signin_btn_text_dark_pressed = 2130903055;
            
            // aapt resource value: 0x7f030010
            public static int common_google_signin_btn_text_light = 2130903056;
            
            // aapt resource value: 0x7f030011
            public static int common_google_signin_btn_text_light_disabled = 2130903057;
            
            // aapt resource value: 0x7f030012
            public static int common_google_signin_btn_text_light_focused = 2130903058;
            
            // aapt resource value: 0x7f030013
            public static int common_google_signin_btn_text_light_normal = 2130903059;
            
            // aapt resource value: 0x7f030014
            public static int common_google_signin_btn_text_light_pressed = 2130903060;
            
            // aapt resource value: 0x7f030015
            public static int common_ic_googleplayservices = 2130903061;
            
            // aapt resource value: 0x7f030016
            public static int common_plus_signin_btn_icon_dark = 2130903062;
            
            // aapt resource value: 0x7f030017
            public static int common_plus_signin_btn_icon_dark_disabled = 2130903063;
            
            // aapt resource value: 0x7f030018
            public static int common_plus_signin_btn_icon_dark_focused = 2130903064;
            
            // aapt resource value: 0x7f030019
            public static int common_plus_signin_btn_icon_dark_normal = 2130903065;
            
            // aapt resource value: 0x7f03001a
            public static int common_plus_signin_btn_icon_dark_pressed = 2130903066;
            
            // aapt resource value: 0x7f03001b
            public static int common_plus_signin_btn_icon_light = 2130903067;
            
            // aapt resource value: 0x7f03001c
            public static int common_plus_signin_btn_icon_light_disabled = 2130903068;
            
            // aapt resource value: 0x7f03001d
            public static int common_plus_signin_btn_icon_light_focused = 2130903069;
            
            // aapt resource value: 0x7f03001e
            public static int common_plus_signin_btn_icon_light_normal = 2130903070;
            
            // aapt resource value: 0x7f03001f
            public static int common_plus_signin_btn_icon_light_pressed = 2130903071;
            
            // aapt resource value: 0x7f030020
            public static int common_plus_signin_btn_text_dark = 2130903072;
            
            // aapt resource value: 0x7f030021
            public static int common_plus_signin_btn_text_dark_disabled = 2130903073;
            
            // aapt resource value: 0x7f030022
            public static int common_plus_signin_btn_text_dark_focused = 2130903074;
            
            // aapt resource value: 0x7f030023
            public static int common_plus_signin_btn_text_dark_normal = 2130903075;
            
            // aapt resource value: 0x7f030024
            public static int common_plus_signin_btn_text_dark_pressed = 2130903076;
            
            // aapt resource value: 0x7f030025
            public static int common_plus_signin_btn_text_light = 2130903077;
            
            // aapt resource value: 0x7f030026
            public static int common_plus_signin_btn_text_light_disabled = 2130903078;
            
            // aapt resource value: 0x7f030027
            public static int common_plus_signin_btn_text_light_focused = 2130903079;
            
            // aapt resource value: 0x7f030028
            public static int common_plus_signin_btn_text_light_normal = 2130903080;
            
            // aapt resource value: 0x7f030029
            public static int common_plus_signin_btn_text_light_pressed = 2130903081;
            
            // aapt resource value: 0x7f03002a
            public static int ic_plusone_medium_off_client = 2130903082;
            
            // aapt resource value: 0x7f03002b
            public static int ic_plusone_small_off_client = 2130903083;
            
            // aapt resource value: 0x7f03002c
            public static int ic_plusone_standard_off_client = 2130903084;
            
            // aapt resource value: 0x7f03002d
            public static int ic_plusone_tall_off_client = 2130903085;
            
            static Drawable()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable()
            {
            }
        }
        
        public partial class Id
        {
            
            // aapt resource value: 0x7f040000
            public static int adjust_height = 2130968576;
            
            // aapt resource value: 0x7f040001
            public static int adjust_width = 2130968577;
            
            // aapt resource value: 0x7f040002
            public static int auto = 2130968578;
            
            // aapt resource value: 0x7f040003
            public static int dark = 2130968579;
            
            // aapt resource value: 0x7f040004
            public static int icon_only = 2130968580;
            
            // aapt resource value: 0x7f040005
            public static int light = 2130968581;
            
            // aapt resource value: 0x7f040006
            public static int none = 2130968582;
            
            // aapt resource value: 0x7f040007
            public static int standard = 2130968583;
            
            // aapt resource value: 0x7f040008
            public static int wide = 2130968584;
            
            static Id()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id()
            {
            }
        }
        
        public partial class Integer
        {
            
            // aapt resource value: 0x7f050000
            public static int google_play_services_version = 2131034112;
            
            static Integer()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Integer()
            {
            }
        }
        
        public partial class String
        {
            
            // aapt resource value: 0x7f060000
            public static int ApplicationName = 2131099648;
            
            // aapt resource value: 0x7f060002
            public static int auth_google_play_services_client_facebook_display_name = 2131099650;
            
            // aapt resource value: 0x7f060003
            public static int auth_google_play_services_client_google_display_name = 2131099651;
            
            // aapt resource value: 0x7f060004
            public static int common_google_play_services_api_unavailable_text = 2131099652;
            
            // aapt resource value: 0x7f060005
            public static int common_google_play_services_enable_button = 2131099653;
            
            // aapt resource value: 0x7f060006
            public static int common_google_play_services_enable_text = 2131099654;
            
            // aapt resource value: 0x7f060007
            public static int common_google_play_services_enable_title = 2131099655;
            
            // aapt resource value: 0x7f060008
            public static int common_google_play_services_install_button = 2131099656;
            
            // aapt resource value: 0x7f060009
            public static int common_google_play_services_install_text_phone = 2131099657;
            
            // aapt resource value: 0x7f06000a
            public static int common_google_play_services_install_text_tablet = 2131099658;
            
            // aapt resource value: 0x7f06000b
            public static int common_google_play_services_install_title = 2131099659;
            
            // aapt resource value: 0x7f06000c
            public static int common_google_play_services_invalid_account_text = 2131099660;
            
            // aapt resource value: 0x7f06000d
            public static int common_google_play_services_invalid_account_title = 2131099661;
            
            // aapt resource value: 0x7f06000e
            public static int common_google_play_services_network_error_text = 2131099662;
            
            // aapt resource value: 0x7f06000f
            public static int common_google_play_services_network_error_title = 2131099663;
            
            // aapt resource value: 0x7f060010
            public static int common_google_play_services_notification_ticker = 2131099664;
            
            // aapt resource value: 0x7f060011
            public static int common_google_play_services_restricted_profile_text = 2131099665;
            
            // aapt resource value: 0x7f060012
            public static int common_google_play_services_restricted_profile_title = 2131099666;
            
            // aapt resource value: 0x7f060013
            public static int common_google_play_services_sign_in_failed_text = 2131099667;
            
            // aapt resource value: 0x7f060014
            public static int common_google_play_services_sign_in_failed_title = 2131099668;
            
            // aapt resource value: 0x7f060015
            public static int common_google_play_services_unknown_issue = 2131099669;
            
            // aapt resource value: 0x7f060016
            public static int common_google_play_services_unsupported_text = 2131099670;
            
            // aapt resource value: 0x7f060017
            public static int common_google_play_services_unsupported_title = 2131099671;
            
            // aapt resource value: 0x7f060018
            public static int common_google_play_services_update_button = 2131099672;
            
            // aapt resource value: 0x7f060019
            public static int common_google_play_services_update_text = 2131099673;
            
            // aapt resource value: 0x7f06001a
            public static int common_google_play_services_update_title = 2131099674;
            
            // aapt resource value: 0x7f06001b
            public static int common_google_play_services_updating_text = 2131099675;
            
            // aapt resource value: 0x7f06001c
            public static int common_google_play_services_updating_title = 2131099676;
            
            // aapt resource value: 0x7f06001d
            public static int common_google_play_services_wear_update_text = 2131099677;
            
            // aapt resource value: 0x7f06001e
            public static int common_open_on_phone = 2131099678;
            
            // aapt resource value: 0x7f06001f
            public static int common_signin_button_text = 2131099679;
            
            // aapt resource value: 0x7f060020
            public static int common_signin_button_text_long = 2131099680;
            
            // aapt resource value: 0x7f060021
            public static int gamehelper_app_misconfigured = 2131099681;
            
            // aapt resource value: 0x7f060022
            public static int gamehelper_license_failed = 2131099682;
            
            // aapt resource value: 0x7f060023
            public static int gamehelper_sign_in_failed = 2131099683;
            
            // aapt resource value: 0x7f060024
            public static int gamehelper_unknown_error = 2131099684;
            
            // aapt resource value: 0x7f060001
            public static int Hello = 2131099649;
            
            static String()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String()
            {
            }
        }
        
        public partial class Styleable
        {
            
            // aapt resource value: { 0x7f010001,0x7f010003,0x7f010004 }
            public static int[] LoadingImageView = new int[] {
                    2130771969,
                    2130771971,
                    2130771972};
            
            // aapt resource value: 0
            public static int LoadingImageView_circleCrop = 0;
            
            // aapt resource value: 1
            public static int LoadingImageView_imageAspectRatio = 1;
            
            // aapt resource value: 2
            public static int LoadingImageView_imageAspectRatioAdjust = 2;
            
            // aapt resource value: { 0x7f010000,0x7f010002,0x7f010005 }
            public static int[] SignInButton = new int[] {
                    2130771968,
                    2130771970,
                    2130771973};
            
            // aapt resource value: 0
            public static int SignInButton_buttonSize = 0;
            
            // aapt resource value: 1
            public static int SignInButton_colorScheme = 1;
            
            // aapt resource value: 2
            public static int SignInButton_scopeUris = 2;
            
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
