#pragma warning disable 1591

namespace MasterMindCrazy {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
			global::BaseGameUtils.Resource.Attribute.buttonSize = global::MasterMindCrazy.Resource.Attribute.buttonSize;
			global::BaseGameUtils.Resource.Attribute.circleCrop = global::MasterMindCrazy.Resource.Attribute.circleCrop;
			global::BaseGameUtils.Resource.Attribute.colorScheme = global::MasterMindCrazy.Resource.Attribute.colorScheme;
			global::BaseGameUtils.Resource.Attribute.imageAspectRatio = global::MasterMindCrazy.Resource.Attribute.imageAspectRatio;
			global::BaseGameUtils.Resource.Attribute.imageAspectRatioAdjust = global::MasterMindCrazy.Resource.Attribute.imageAspectRatioAdjust;
			global::BaseGameUtils.Resource.Attribute.scopeUris = global::MasterMindCrazy.Resource.Attribute.scopeUris;
			global::BaseGameUtils.Resource.Color.common_action_bar_splitter = global::MasterMindCrazy.Resource.Color.common_action_bar_splitter;
			global::BaseGameUtils.Resource.Color.common_google_signin_btn_text_dark = global::MasterMindCrazy.Resource.Color.common_google_signin_btn_text_dark;
			global::BaseGameUtils.Resource.Color.common_google_signin_btn_text_dark_default = global::MasterMindCrazy.Resource.Color.common_google_signin_btn_text_dark_default;
			global::BaseGameUtils.Resource.Color.common_google_signin_btn_text_dark_disabled = global::MasterMindCrazy.Resource.Color.common_google_signin_btn_text_dark_disabled;
			global::BaseGameUtils.Resource.Color.common_google_signin_btn_text_dark_focused = global::MasterMindCrazy.Resource.Color.common_google_signin_btn_text_dark_focused;
			global::BaseGameUtils.Resource.Color.common_google_signin_btn_text_dark_pressed = global::MasterMindCrazy.Resource.Color.common_google_signin_btn_text_dark_pressed;
			global::BaseGameUtils.Resource.Color.common_google_signin_btn_text_light = global::MasterMindCrazy.Resource.Color.common_google_signin_btn_text_light;
			global::BaseGameUtils.Resource.Color.common_google_signin_btn_text_light_default = global::MasterMindCrazy.Resource.Color.common_google_signin_btn_text_light_default;
			global::BaseGameUtils.Resource.Color.common_google_signin_btn_text_light_disabled = global::MasterMindCrazy.Resource.Color.common_google_signin_btn_text_light_disabled;
			global::BaseGameUtils.Resource.Color.common_google_signin_btn_text_light_focused = global::MasterMindCrazy.Resource.Color.common_google_signin_btn_text_light_focused;
			global::BaseGameUtils.Resource.Color.common_google_signin_btn_text_light_pressed = global::MasterMindCrazy.Resource.Color.common_google_signin_btn_text_light_pressed;
			global::BaseGameUtils.Resource.Color.common_plus_signin_btn_text_dark = global::MasterMindCrazy.Resource.Color.common_plus_signin_btn_text_dark;
			global::BaseGameUtils.Resource.Color.common_plus_signin_btn_text_dark_default = global::MasterMindCrazy.Resource.Color.common_plus_signin_btn_text_dark_default;
			global::BaseGameUtils.Resource.Color.common_plus_signin_btn_text_dark_disabled = global::MasterMindCrazy.Resource.Color.common_plus_signin_btn_text_dark_disabled;
			global::BaseGameUtils.Resource.Color.common_plus_signin_btn_text_dark_focused = global::MasterMindCrazy.Resource.Color.common_plus_signin_btn_text_dark_focused;
			global::BaseGameUtils.Resource.Color.common_plus_signin_btn_text_dark_pressed = global::MasterMindCrazy.Resource.Color.common_plus_signin_btn_text_dark_pressed;
			global::BaseGameUtils.Resource.Color.common_plus_signin_btn_text_light = global::MasterMindCrazy.Resource.Color.common_plus_signin_btn_text_light;
			global::BaseGameUtils.Resource.Color.common_plus_signin_btn_text_light_default = global::MasterMindCrazy.Resource.Color.common_plus_signin_btn_text_light_default;
			global::BaseGameUtils.Resource.Color.common_plus_signin_btn_text_light_disabled = global::MasterMindCrazy.Resource.Color.common_plus_signin_btn_text_light_disabled;
			global::BaseGameUtils.Resource.Color.common_plus_signin_btn_text_light_focused = global::MasterMindCrazy.Resource.Color.common_plus_signin_btn_text_light_focused;
			global::BaseGameUtils.Resource.Color.common_plus_signin_btn_text_light_pressed = global::MasterMindCrazy.Resource.Color.common_plus_signin_btn_text_light_pressed;
			global::BaseGameUtils.Resource.Drawable.common_full_open_on_phone = global::MasterMindCrazy.Resource.Drawable.common_full_open_on_phone;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_icon_dark = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_icon_dark;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_icon_dark_disabled = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_icon_dark_disabled;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_icon_dark_focused = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_icon_dark_focused;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_icon_dark_normal = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_icon_dark_normal;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_icon_dark_pressed = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_icon_dark_pressed;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_icon_light = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_icon_light;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_icon_light_disabled = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_icon_light_disabled;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_icon_light_focused = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_icon_light_focused;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_icon_light_normal = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_icon_light_normal;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_icon_light_pressed = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_icon_light_pressed;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_text_dark = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_text_dark;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_text_dark_disabled = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_text_dark_disabled;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_text_dark_focused = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_text_dark_focused;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_text_dark_normal = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_text_dark_normal;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_text_dark_pressed = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_text_dark_pressed;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_text_light = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_text_light;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_text_light_disabled = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_text_light_disabled;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_text_light_focused = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_text_light_focused;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_text_light_normal = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_text_light_normal;
			global::BaseGameUtils.Resource.Drawable.common_google_signin_btn_text_light_pressed = global::MasterMindCrazy.Resource.Drawable.common_google_signin_btn_text_light_pressed;
			global::BaseGameUtils.Resource.Drawable.common_ic_googleplayservices = global::MasterMindCrazy.Resource.Drawable.common_ic_googleplayservices;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_icon_dark = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_icon_dark;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_icon_dark_disabled = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_icon_dark_disabled;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_icon_dark_focused = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_icon_dark_focused;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_icon_dark_normal = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_icon_dark_normal;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_icon_dark_pressed = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_icon_dark_pressed;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_icon_light = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_icon_light;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_icon_light_disabled = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_icon_light_disabled;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_icon_light_focused = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_icon_light_focused;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_icon_light_normal = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_icon_light_normal;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_icon_light_pressed = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_icon_light_pressed;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_text_dark = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_text_dark;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_text_dark_disabled = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_text_dark_disabled;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_text_dark_focused = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_text_dark_focused;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_text_dark_normal = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_text_dark_normal;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_text_dark_pressed = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_text_dark_pressed;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_text_light = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_text_light;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_text_light_disabled = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_text_light_disabled;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_text_light_focused = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_text_light_focused;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_text_light_normal = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_text_light_normal;
			global::BaseGameUtils.Resource.Drawable.common_plus_signin_btn_text_light_pressed = global::MasterMindCrazy.Resource.Drawable.common_plus_signin_btn_text_light_pressed;
			global::BaseGameUtils.Resource.Drawable.ic_plusone_medium_off_client = global::MasterMindCrazy.Resource.Drawable.ic_plusone_medium_off_client;
			global::BaseGameUtils.Resource.Drawable.ic_plusone_small_off_client = global::MasterMindCrazy.Resource.Drawable.ic_plusone_small_off_client;
			global::BaseGameUtils.Resource.Drawable.ic_plusone_standard_off_client = global::MasterMindCrazy.Resource.Drawable.ic_plusone_standard_off_client;
			global::BaseGameUtils.Resource.Drawable.ic_plusone_tall_off_client = global::MasterMindCrazy.Resource.Drawable.ic_plusone_tall_off_client;
			global::BaseGameUtils.Resource.Id.adjust_height = global::MasterMindCrazy.Resource.Id.adjust_height;
			global::BaseGameUtils.Resource.Id.adjust_width = global::MasterMindCrazy.Resource.Id.adjust_width;
			global::BaseGameUtils.Resource.Id.auto = global::MasterMindCrazy.Resource.Id.auto;
			global::BaseGameUtils.Resource.Id.dark = global::MasterMindCrazy.Resource.Id.dark;
			global::BaseGameUtils.Resource.Id.icon_only = global::MasterMindCrazy.Resource.Id.icon_only;
			global::BaseGameUtils.Resource.Id.light = global::MasterMindCrazy.Resource.Id.light;
			global::BaseGameUtils.Resource.Id.none = global::MasterMindCrazy.Resource.Id.none;
			global::BaseGameUtils.Resource.Id.standard = global::MasterMindCrazy.Resource.Id.standard;
			global::BaseGameUtils.Resource.Id.wide = global::MasterMindCrazy.Resource.Id.wide;
			global::BaseGameUtils.Resource.Integer.google_play_services_version = global::MasterMindCrazy.Resource.Integer.google_play_services_version;
			global::BaseGameUtils.Resource.String.ApplicationName = global::MasterMindCrazy.Resource.String.ApplicationName;
			global::BaseGameUtils.Resource.String.auth_google_play_services_client_facebook_display_name = global::MasterMindCrazy.Resource.String.auth_google_play_services_client_facebook_display_name;
			global::BaseGameUtils.Resource.String.auth_google_play_services_client_google_display_name = global::MasterMindCrazy.Resource.String.auth_google_play_services_client_google_display_name;
			global::BaseGameUtils.Resource.String.common_google_play_services_api_unavailable_text = global::MasterMindCrazy.Resource.String.common_google_play_services_api_unavailable_text;
			global::BaseGameUtils.Resource.String.common_google_play_services_enable_button = global::MasterMindCrazy.Resource.String.common_google_play_services_enable_button;
			global::BaseGameUtils.Resource.String.common_google_play_services_enable_text = global::MasterMindCrazy.Resource.String.common_google_play_services_enable_text;
			global::BaseGameUtils.Resource.String.common_google_play_services_enable_title = global::MasterMindCrazy.Resource.String.common_google_play_services_enable_title;
			global::BaseGameUtils.Resource.String.common_google_play_services_install_button = global::MasterMindCrazy.Resource.String.common_google_play_services_install_button;
			global::BaseGameUtils.Resource.String.common_google_play_services_install_text_phone = global::MasterMindCrazy.Resource.String.common_google_play_services_install_text_phone;
			global::BaseGameUtils.Resource.String.common_google_play_services_install_text_tablet = global::MasterMindCrazy.Resource.String.common_google_play_services_install_text_tablet;
			global::BaseGameUtils.Resource.String.common_google_play_services_install_title = global::MasterMindCrazy.Resource.String.common_google_play_services_install_title;
			global::BaseGameUtils.Resource.String.common_google_play_services_invalid_account_text = global::MasterMindCrazy.Resource.String.common_google_play_services_invalid_account_text;
			global::BaseGameUtils.Resource.String.common_google_play_services_invalid_account_title = global::MasterMindCrazy.Resource.String.common_google_play_services_invalid_account_title;
			global::BaseGameUtils.Resource.String.common_google_play_services_network_error_text = global::MasterMindCrazy.Resource.String.common_google_play_services_network_error_text;
			global::BaseGameUtils.Resource.String.common_google_play_services_network_error_title = global::MasterMindCrazy.Resource.String.common_google_play_services_network_error_title;
			global::BaseGameUtils.Resource.String.common_google_play_services_notification_ticker = global::MasterMindCrazy.Resource.String.common_google_play_services_notification_ticker;
			global::BaseGameUtils.Resource.String.common_google_play_services_restricted_profile_text = global::MasterMindCrazy.Resource.String.common_google_play_services_restricted_profile_text;
			global::BaseGameUtils.Resource.String.common_google_play_services_restricted_profile_title = global::MasterMindCrazy.Resource.String.common_google_play_services_restricted_profile_title;
			global::BaseGameUtils.Resource.String.common_google_play_services_sign_in_failed_text = global::MasterMindCrazy.Resource.String.common_google_play_services_sign_in_failed_text;
			global::BaseGameUtils.Resource.String.common_google_play_services_sign_in_failed_title = global::MasterMindCrazy.Resource.String.common_google_play_services_sign_in_failed_title;
			global::BaseGameUtils.Resource.String.common_google_play_services_unknown_issue = global::MasterMindCrazy.Resource.String.common_google_play_services_unknown_issue;
			global::BaseGameUtils.Resource.String.common_google_play_services_unsupported_text = global::MasterMindCrazy.Resource.String.common_google_play_services_unsupported_text;
			global::BaseGameUtils.Resource.String.common_google_play_services_unsupported_title = global::MasterMindCrazy.Resource.String.common_google_play_services_unsupported_title;
			global::BaseGameUtils.Resource.String.common_google_play_services_update_button = global::MasterMindCrazy.Resource.String.common_google_play_services_update_button;
			global::BaseGameUtils.Resource.String.common_google_play_services_update_text = global::MasterMindCrazy.Resource.String.common_google_play_services_update_text;
			global::BaseGameUtils.Resource.String.common_google_play_services_update_title = global::MasterMindCrazy.Resource.String.common_google_play_services_update_title;
			global::BaseGameUtils.Resource.String.common_google_play_services_updating_text = global::MasterMindCrazy.Resource.String.common_google_play_services_updating_text;
			global::BaseGameUtils.Resource.String.common_google_play_services_updating_title = global::MasterMindCrazy.Resource.String.common_google_play_services_updating_title;
			global::BaseGameUtils.Resource.String.common_google_play_services_wear_update_text = global::MasterMindCrazy.Resource.String.common_google_play_services_wear_update_text;
			global::BaseGameUtils.Resource.String.common_open_on_phone = global::MasterMindCrazy.Resource.String.common_open_on_phone;
			global::BaseGameUtils.Resource.String.common_signin_button_text = global::MasterMindCrazy.Resource.String.common_signin_button_text;
			global::BaseGameUtils.Resource.String.common_signin_button_text_long = global::MasterMindCrazy.Resource.String.common_signin_button_text_long;
			global::BaseGameUtils.Resource.String.gamehelper_app_misconfigured = global::MasterMindCrazy.Resource.String.gamehelper_app_misconfigured;
			global::BaseGameUtils.Resource.String.gamehelper_license_failed = global::MasterMindCrazy.Resource.String.gamehelper_license_failed;
			global::BaseGameUtils.Resource.String.gamehelper_sign_in_failed = global::MasterMindCrazy.Resource.String.gamehelper_sign_in_failed;
			global::BaseGameUtils.Resource.String.gamehelper_unknown_error = global::MasterMindCrazy.Resource.String.gamehelper_unknown_error;
			global::BaseGameUtils.Resource.String.Hello = global::MasterMindCrazy.Resource.String.Hello;
			global::BaseGameUtils.Resource.Styleable.LoadingImageView = global::MasterMindCrazy.Resource.Styleable.LoadingImageView;
			global::BaseGameUtils.Resource.Styleable.LoadingImageView_circleCrop = global::MasterMindCrazy.Resource.Styleable.LoadingImageView_circleCrop;
			global::BaseGameUtils.Resource.Styleable.LoadingImageView_imageAspectRatio = global::MasterMindCrazy.Resource.Styleable.LoadingImageView_imageAspectRatio;
			global::BaseGameUtils.Resource.Styleable.LoadingImageView_imageAspectRatioAdjust = global::MasterMindCrazy.Resource.Styleable.LoadingImageView_imageAspectRatioAdjust;
			global::BaseGameUtils.Resource.Styleable.SignInButton = global::MasterMindCrazy.Resource.Styleable.SignInButton;
			global::BaseGameUtils.Resource.Styleable.SignInButton_buttonSize = global::MasterMindCrazy.Resource.Styleable.SignInButton_buttonSize;
			global::BaseGameUtils.Resource.Styleable.SignInButton_colorScheme = global::MasterMindCrazy.Resource.Styleable.SignInButton_colorScheme;
			global::BaseGameUtils.Resource.Styleable.SignInButton_scopeUris = global::MasterMindCrazy.Resource.Styleable.SignInButton_scopeUris;
		}
		
		public class Animation {
			
			public const int FadeIn = 2130771968;
			public const int FadeOut = 2130771969;
			public const int fadeout = 2130771975;
			public const int FrontToMiddle = 2130771976;
			public const int GeneralAlpha = 2130771977;
			public const int MiddleToBack = 2130771978;
			public const int Scale_From_Middle = 2130771970;
			public const int Scale_From_Middle2 = 2130771971;
			public const int Scale_To_Middle = 2130771972;
			public const int Scale_To_Middle2 = 2130771973;
			public const int TranslateUp = 2130771974;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public class Attribute {
			
			public const int AbstractFontSize = 2130837504;
			public const int adSize = 2130837517;
			public const int adSizes = 2130837518;
			public const int adUnitId = 2130837519;
			public const int AppTextViewStyle = 2130837505;
			public const int buttonSize = 2130837520;
			public const int cardBackgroundColor = 2130837521;
			public const int cardCornerRadius = 2130837522;
			public const int cardElevation = 2130837523;
			public const int cardMaxElevation = 2130837524;
			public const int cardPreventCornerOverlap = 2130837525;
			public const int cardUseCompatPadding = 2130837526;
			public const int ChoiceToolbarStyle = 2130837506;
			public const int circleCrop = 2130837527;
			public const int colorScheme = 2130837528;
			public const int com_facebook_auxiliary_view_position = 2130837529;
			public const int com_facebook_confirm_logout = 2130837530;
			public const int com_facebook_foreground_color = 2130837531;
			public const int com_facebook_horizontal_alignment = 2130837532;
			public const int com_facebook_is_cropped = 2130837533;
			public const int com_facebook_login_text = 2130837534;
			public const int com_facebook_logout_text = 2130837535;
			public const int com_facebook_object_id = 2130837536;
			public const int com_facebook_object_type = 2130837537;
			public const int com_facebook_preset_size = 2130837538;
			public const int com_facebook_style = 2130837539;
			public const int com_facebook_tooltip_mode = 2130837540;
			public const int contentPadding = 2130837541;
			public const int contentPaddingBottom = 2130837542;
			public const int contentPaddingLeft = 2130837543;
			public const int contentPaddingRight = 2130837544;
			public const int contentPaddingTop = 2130837545;
			public const int GuessHisRowStyle = 2130837507;
			public const int GuessTileStyle = 2130837508;
			public const int guessTileStyle = 2130837549;
			public const int HighScoreTvStyle = 2130837509;
			public const int imageAspectRatio = 2130837546;
			public const int imageAspectRatioAdjust = 2130837547;
			public const int ItemImageStyle = 2130837510;
			public const int KeyTile2Style = 2130837511;
			public const int KeyTileStyle = 2130837512;
			public const int scopeUris = 2130837548;
			public const int SemiTransparentDialogStyle = 2130837513;
			public const int textAppearanceMedium = 2130837550;
			public const int TextImageBgButtonStyle = 2130837514;
			public const int TextViewGuessInfoStyle = 2130837515;
			public const int TextViewInButtonStyle = 2130837516;
			public const int ToolBarAttr_Default = 2130837551;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Color {
			
			public const int blue1 = 2130903087;
			public const int cardview_dark_background = 2130903042;
			public const int cardview_light_background = 2130903043;
			public const int cardview_shadow_end_color = 2130903044;
			public const int cardview_shadow_start_color = 2130903045;
			public const int common_action_bar_splitter = 2130903066;
			public const int common_google_signin_btn_text_dark = 2130903067;
			public const int common_google_signin_btn_text_dark_default = 2130903068;
			public const int common_google_signin_btn_text_dark_disabled = 2130903069;
			public const int common_google_signin_btn_text_dark_focused = 2130903070;
			public const int common_google_signin_btn_text_dark_pressed = 2130903071;
			public const int common_google_signin_btn_text_light = 2130903072;
			public const int common_google_signin_btn_text_light_default = 2130903073;
			public const int common_google_signin_btn_text_light_disabled = 2130903074;
			public const int common_google_signin_btn_text_light_focused = 2130903075;
			public const int common_google_signin_btn_text_light_pressed = 2130903076;
			public const int common_plus_signin_btn_text_dark = 2130903077;
			public const int common_plus_signin_btn_text_dark_default = 2130903078;
			public const int common_plus_signin_btn_text_dark_disabled = 2130903079;
			public const int common_plus_signin_btn_text_dark_focused = 2130903080;
			public const int common_plus_signin_btn_text_dark_pressed = 2130903081;
			public const int common_plus_signin_btn_text_light = 2130903082;
			public const int common_plus_signin_btn_text_light_default = 2130903083;
			public const int common_plus_signin_btn_text_light_disabled = 2130903084;
			public const int common_plus_signin_btn_text_light_focused = 2130903085;
			public const int common_plus_signin_btn_text_light_pressed = 2130903086;
			public const int com_facebook_blue = 2130903046;
			public const int com_facebook_button_background_color = 2130903047;
			public const int com_facebook_button_background_color_disabled = 2130903048;
			public const int com_facebook_button_background_color_focused = 2130903049;
			public const int com_facebook_button_background_color_focused_disabled = 2130903050;
			public const int com_facebook_button_background_color_pressed = 2130903051;
			public const int com_facebook_button_background_color_selected = 2130903052;
			public const int com_facebook_button_border_color_focused = 2130903053;
			public const int com_facebook_button_login_silver_background_color = 2130903054;
			public const int com_facebook_button_login_silver_background_color_pressed = 2130903055;
			public const int com_facebook_button_send_background_color = 2130903056;
			public const int com_facebook_button_send_background_color_pressed = 2130903057;
			public const int com_facebook_button_text_color = 2130903058;
			public const int com_facebook_device_auth_text = 2130903059;
			public const int com_facebook_likeboxcountview_border_color = 2130903060;
			public const int com_facebook_likeboxcountview_text_color = 2130903061;
			public const int com_facebook_likeview_text_color = 2130903062;
			public const int com_facebook_messenger_blue = 2130903063;
			public const int com_facebook_send_button_text_color = 2130903064;
			public const int com_facebook_share_button_text_color = 2130903065;
			public const int green1 = 2130903088;
			public const int orange1 = 2130903089;
			public const int pink1 = 2130903090;
			public const int red1 = 2130903091;
			public const int SemiWhite = 2130903040;
			public const int SemiWhite2 = 2130903041;
			public const int turqoise1 = 2130903092;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			public const int AnimalSetImgSize = 2130968576;
			public const int AppTextView = 2130968577;
			public const int AppTextViewBig = 2130968578;
			public const int AppTextViewBigger = 2130968579;
			public const int AppTextViewBiggerFix = 2130968580;
			public const int AppTextViewFix = 2130968581;
			public const int AppTextViewMed = 2130968582;
			public const int AppTextViewMed2Fix = 2130968583;
			public const int AppTextViewMed3Fix = 2130968584;
			public const int AppTextViewSmall = 2130968585;
			public const int AppTextViewSmallFix = 2130968586;
			public const int AppTextViewSmlMed = 2130968587;
			public const int AppTextViewXXBig = 2130968588;
			public const int BannerTextFix = 2130968589;
			public const int ButtonSize1 = 2130968590;
			public const int cardview_compat_inset_shadow = 2130968622;
			public const int cardview_default_elevation = 2130968623;
			public const int cardview_default_radius = 2130968624;
			public const int com_facebook_auth_dialog_corner_radius = 2130968625;
			public const int com_facebook_auth_dialog_corner_radius_oversized = 2130968626;
			public const int com_facebook_button_corner_radius = 2130968627;
			public const int com_facebook_likeboxcountview_border_radius = 2130968628;
			public const int com_facebook_likeboxcountview_border_width = 2130968629;
			public const int com_facebook_likeboxcountview_caret_height = 2130968630;
			public const int com_facebook_likeboxcountview_caret_width = 2130968631;
			public const int com_facebook_likeboxcountview_text_padding = 2130968632;
			public const int com_facebook_likeboxcountview_text_size = 2130968633;
			public const int com_facebook_likeview_edge_padding = 2130968634;
			public const int com_facebook_likeview_internal_padding = 2130968635;
			public const int com_facebook_likeview_text_size = 2130968636;
			public const int com_facebook_profilepictureview_preset_size_large = 2130968637;
			public const int com_facebook_profilepictureview_preset_size_normal = 2130968638;
			public const int com_facebook_profilepictureview_preset_size_small = 2130968639;
			public const int com_facebook_share_button_compound_drawable_padding = 2130968640;
			public const int com_facebook_share_button_padding_bottom = 2130968641;
			public const int com_facebook_share_button_padding_left = 2130968642;
			public const int com_facebook_share_button_padding_right = 2130968643;
			public const int com_facebook_share_button_padding_top = 2130968644;
			public const int com_facebook_share_button_text_size = 2130968645;
			public const int com_facebook_tooltip_horizontal_padding = 2130968646;
			public const int DialogSize = 2130968591;
			public const int EditText1 = 2130968592;
			public const int FHmarginbottom = 2130968660;
			public const int GuessInfoTextSize = 2130968593;
			public const int IconSize1 = 2130968594;
			public const int IconSize2 = 2130968595;
			public const int ImageSize1 = 2130968596;
			public const int ImageSize2 = 2130968597;
			public const int ImageSize3 = 2130968598;
			public const int KeyTextSize = 2130968599;
			public const int ListViewHeight = 2130968600;
			public const int lyDeviceHeightSmall = 2130968661;
			public const int main_menu_button_parent_width = 2130968662;
			public const int MainButtonIconSize = 2130968601;
			public const int MainButtonParentWidth = 2130968602;
			public const int MainCrownSize = 2130968603;
			public const int margin1 = 2130968647;
			public const int margin10 = 2130968648;
			public const int margin11 = 2130968649;
			public const int margin12 = 2130968650;
			public const int margin13 = 2130968651;
			public const int margin2 = 2130968652;
			public const int margin3 = 2130968653;
			public const int margin4 = 2130968654;
			public const int margin5 = 2130968655;
			public const int margin6 = 2130968656;
			public const int margin7 = 2130968657;
			public const int margin8 = 2130968658;
			public const int margin9 = 2130968659;
			public const int MenuLRPadding = 2130968604;
			public const int MenuTileSize = 2130968663;
			public const int mystyle_etc_padding = 2130968664;
			public const int NewChaImgHeight = 2130968605;
			public const int NextGameImgHeight = 2130968606;
			public const int OptButtonParentWidth = 2130968607;
			public const int ScoreWidth = 2130968608;
			public const int TextView1 = 2130968609;
			public const int TextView2 = 2130968610;
			public const int TextView3 = 2130968611;
			public const int TextView4 = 2130968612;
			public const int TextViewMBottom = 2130968613;
			public const int TopIconSize = 2130968614;
			public const int TopIconSize2 = 2130968615;
			public const int TopIconSize3 = 2130968616;
			public const int TopIconSize4 = 2130968617;
			public const int TopIconSize5 = 2130968618;
			public const int TopScoreWidth = 2130968619;
			public const int TopScoreWidth2 = 2130968620;
			public const int TrainOptWidth = 2130968621;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			public const int AddedColor = 2131034112;
			public const int AddedColor0 = 2131034113;
			public const int AddedColor2 = 2131034114;
			public const int AddedColor20 = 2131034115;
			public const int animalsets = 2131034116;
			public const int animalsets_xhdpi = 2131034117;
			public const int animalsets_xxhdpi = 2131034118;
			public const int animalsets_xxxhdpi = 2131034119;
			public const int back = 2131034514;
			public const int BackRepeat = 2131034120;
			public const int Board = 2131034121;
			public const int border_main_buttons_no_highlight = 2131034515;
			public const int btn1 = 2131034122;
			public const int btn2 = 2131034123;
			public const int btnAlert = 2131034124;
			public const int btnGray = 2131034125;
			public const int btnGreen = 2131034126;
			public const int btnGreen2 = 2131034127;
			public const int btnOrange = 2131034128;
			public const int btnOrange2 = 2131034129;
			public const int ButtonBlue = 2131034130;
			public const int ButtonBlue2 = 2131034131;
			public const int ButtonGrey = 2131034132;
			public const int checkedbox = 2131034133;
			public const int ChoiceTile = 2131034134;
			public const int ChoiceToolbarBackground = 2131034135;
			public const int client = 2131034136;
			public const int client_xhdpi = 2131034137;
			public const int client_xxhdpi = 2131034138;
			public const int client_xxxhdpi = 2131034139;
			public const int clock = 2131034140;
			public const int clock0 = 2131034141;
			public const int com_facebook_auth_dialog_background = 2131034142;
			public const int com_facebook_auth_dialog_cancel_background = 2131034143;
			public const int com_facebook_auth_dialog_header_background = 2131034144;
			public const int com_facebook_button_background = 2131034145;
			public const int com_facebook_button_icon = 2131034146;
			public const int com_facebook_button_icon_blue = 2131034147;
			public const int com_facebook_button_icon_white = 2131034148;
			public const int com_facebook_button_like_background = 2131034149;
			public const int com_facebook_button_like_icon_selected = 2131034150;
			public const int com_facebook_button_login_silver_background = 2131034151;
			public const int com_facebook_button_send_background = 2131034152;
			public const int com_facebook_button_send_icon_blue = 2131034153;
			public const int com_facebook_button_send_icon_white = 2131034154;
			public const int com_facebook_close = 2131034155;
			public const int com_facebook_favicon_white = 2131034156;
			public const int com_facebook_profile_picture_blank_portrait = 2131034157;
			public const int com_facebook_profile_picture_blank_square = 2131034158;
			public const int com_facebook_send_button_icon = 2131034159;
			public const int com_facebook_tooltip_black_background = 2131034160;
			public const int com_facebook_tooltip_black_bottomnub = 2131034161;
			public const int com_facebook_tooltip_black_topnub = 2131034162;
			public const int com_facebook_tooltip_black_xout = 2131034163;
			public const int com_facebook_tooltip_blue_background = 2131034164;
			public const int com_facebook_tooltip_blue_bottomnub = 2131034165;
			public const int com_facebook_tooltip_blue_topnub = 2131034166;
			public const int com_facebook_tooltip_blue_xout = 2131034167;
			public const int common_full_open_on_phone = 2131034168;
			public const int common_google_signin_btn_icon_dark = 2131034169;
			public const int common_google_signin_btn_icon_dark_disabled = 2131034170;
			public const int common_google_signin_btn_icon_dark_focused = 2131034171;
			public const int common_google_signin_btn_icon_dark_normal = 2131034172;
			public const int common_google_signin_btn_icon_dark_pressed = 2131034173;
			public const int common_google_signin_btn_icon_light = 2131034174;
			public const int common_google_signin_btn_icon_light_disabled = 2131034175;
			public const int common_google_signin_btn_icon_light_focused = 2131034176;
			public const int common_google_signin_btn_icon_light_normal = 2131034177;
			public const int common_google_signin_btn_icon_light_pressed = 2131034178;
			public const int common_google_signin_btn_text_dark = 2131034179;
			public const int common_google_signin_btn_text_dark_disabled = 2131034180;
			public const int common_google_signin_btn_text_dark_focused = 2131034181;
			public const int common_google_signin_btn_text_dark_normal = 2131034182;
			public const int common_google_signin_btn_text_dark_pressed = 2131034183;
			public const int common_google_signin_btn_text_light = 2131034184;
			public const int common_google_signin_btn_text_light_disabled = 2131034185;
			public const int common_google_signin_btn_text_light_focused = 2131034186;
			public const int common_google_signin_btn_text_light_normal = 2131034187;
			public const int common_google_signin_btn_text_light_pressed = 2131034188;
			public const int common_ic_googleplayservices = 2131034189;
			public const int common_plus_signin_btn_icon_dark = 2131034190;
			public const int common_plus_signin_btn_icon_dark_disabled = 2131034191;
			public const int common_plus_signin_btn_icon_dark_focused = 2131034192;
			public const int common_plus_signin_btn_icon_dark_normal = 2131034193;
			public const int common_plus_signin_btn_icon_dark_pressed = 2131034194;
			public const int common_plus_signin_btn_icon_light = 2131034195;
			public const int common_plus_signin_btn_icon_light_disabled = 2131034196;
			public const int common_plus_signin_btn_icon_light_focused = 2131034197;
			public const int common_plus_signin_btn_icon_light_normal = 2131034198;
			public const int common_plus_signin_btn_icon_light_pressed = 2131034199;
			public const int common_plus_signin_btn_text_dark = 2131034200;
			public const int common_plus_signin_btn_text_dark_disabled = 2131034201;
			public const int common_plus_signin_btn_text_dark_focused = 2131034202;
			public const int common_plus_signin_btn_text_dark_normal = 2131034203;
			public const int common_plus_signin_btn_text_dark_pressed = 2131034204;
			public const int common_plus_signin_btn_text_light = 2131034205;
			public const int common_plus_signin_btn_text_light_disabled = 2131034206;
			public const int common_plus_signin_btn_text_light_focused = 2131034207;
			public const int common_plus_signin_btn_text_light_normal = 2131034208;
			public const int common_plus_signin_btn_text_light_pressed = 2131034209;
			public const int correctguess = 2131034210;
			public const int correctguess0 = 2131034211;
			public const int cow = 2131034212;
			public const int cow_big = 2131034213;
			public const int cow_xbig = 2131034214;
			public const int crown = 2131034215;
			public const int crown0 = 2131034216;
			public const int Crown0 = 2131034516;
			public const int Crown1 = 2131034517;
			public const int Crown2 = 2131034518;
			public const int Crown3 = 2131034519;
			public const int Crown4 = 2131034520;
			public const int crownBronze = 2131034217;
			public const int crownBronze0 = 2131034218;
			public const int crownBronzeMed = 2131034219;
			public const int crownBronzeSmall = 2131034220;
			public const int crownBronzeSmall_xhdpi = 2131034221;
			public const int crownBronzeSmall_xxhdpi = 2131034222;
			public const int crownBronzeSmall_xxxhdpi = 2131034223;
			public const int crownDefaultMaster = 2131034224;
			public const int crownDefaultMaster_xhdpi = 2131034225;
			public const int crownDefaultMaster_xxhdpi = 2131034226;
			public const int crownDefaultMaster_xxxhdpi = 2131034227;
			public const int crownDefaultSmall = 2131034228;
			public const int crownDefaultSmall_xhdpi = 2131034229;
			public const int crownDefaultSmall_xxhdpi = 2131034230;
			public const int crownDefaultSmall_xxxhdpi = 2131034231;
			public const int crownGold = 2131034232;
			public const int crownGold0 = 2131034233;
			public const int crownGoldMed = 2131034234;
			public const int crownGoldSmall = 2131034235;
			public const int crownGoldSmall_xhdpi = 2131034236;
			public const int crownGoldSmall_xxhdpi = 2131034237;
			public const int crownGoldSmall_xxxhdpi = 2131034238;
			public const int crownMaster = 2131034239;
			public const int crownMaster0 = 2131034240;
			public const int crownMasterMed = 2131034241;
			public const int crownMasterSmall = 2131034242;
			public const int crownMasterSmall_xhdpi = 2131034243;
			public const int crownMasterSmall_xxhdpi = 2131034244;
			public const int crownMasterSmall_xxxhdpi = 2131034245;
			public const int crownSilver = 2131034246;
			public const int crownSilver0 = 2131034247;
			public const int crownSilverMed = 2131034248;
			public const int crownSilverSmall = 2131034249;
			public const int crownSilverSmall_xhdpi = 2131034250;
			public const int crownSilverSmall_xxhdpi = 2131034251;
			public const int crownSilverSmall_xxxhdpi = 2131034252;
			public const int crownSmall = 2131034253;
			public const int crownSmall_xhdpi = 2131034254;
			public const int crownSmall_xxhdpi = 2131034255;
			public const int crownSmall_xxxhdpi = 2131034256;
			public const int DialogBackground = 2131034257;
			public const int dog = 2131034258;
			public const int dog_big = 2131034259;
			public const int dog_xbig = 2131034260;
			public const int draw = 2131034261;
			public const int draw0 = 2131034262;
			public const int e1 = 2131034263;
			public const int e1_big = 2131034264;
			public const int e1_xbig = 2131034265;
			public const int e2 = 2131034266;
			public const int e2_big = 2131034267;
			public const int e2_xbig = 2131034268;
			public const int e3 = 2131034269;
			public const int e3_big = 2131034270;
			public const int e3_xbig = 2131034271;
			public const int e4 = 2131034272;
			public const int e4_big = 2131034273;
			public const int e4_xbig = 2131034274;
			public const int e5 = 2131034275;
			public const int e5_big = 2131034276;
			public const int e5_xbig = 2131034277;
			public const int e6 = 2131034278;
			public const int e6_big = 2131034279;
			public const int e6_xbig = 2131034280;
			public const int elephant = 2131034281;
			public const int elephant_big = 2131034282;
			public const int elephant_xbig = 2131034283;
			public const int Empty = 2131034284;
			public const int end = 2131034521;
			public const int exit = 2131034285;
			public const int exit_xhdpi = 2131034286;
			public const int exit_xxhdpi = 2131034287;
			public const int exit_xxxhdpi = 2131034288;
			public const int eye = 2131034289;
			public const int eyeclosed = 2131034522;
			public const int eyeoff = 2131034290;
			public const int eyeopen = 2131034523;
			public const int FeatureBanner3 = 2131034291;
			public const int FeatureBanner3_xhdpi = 2131034292;
			public const int FeatureBanner3_xxhdpi = 2131034293;
			public const int FeatureBanner3_xxxhdpi = 2131034294;
			public const int finger_swipe = 2131034295;
			public const int flag = 2131034296;
			public const int flag_xhdpi = 2131034297;
			public const int flag_xxhdpi = 2131034298;
			public const int flag_xxxhdpi = 2131034299;
			public const int flashing_anim = 2131034300;
			public const int flippedopen1color = 2131034524;
			public const int flippedopen2color = 2131034525;
			public const int flippedopen3color = 2131034526;
			public const int flippedopen4color = 2131034527;
			public const int gameover = 2131034301;
			public const int gameover0 = 2131034302;
			public const int giveup = 2131034528;
			public const int globe = 2131034303;
			public const int globe_xhdpi = 2131034304;
			public const int globe_xxhdpi = 2131034305;
			public const int globe_xxxhdpi = 2131034306;
			public const int GoogleButton = 2131034307;
			public const int googlePlus = 2131034308;
			public const int GrayTile = 2131034309;
			public const int grid_idtf_bg = 2131034529;
			public const int GuessInfo = 2131034310;
			public const int GuessTile = 2131034311;
			public const int GuessTile2 = 2131034312;
			public const int guesstile_100 = 2131034530;
			public const int guesstile_alert_100 = 2131034531;
			public const int GuessTileBackground = 2131034313;
			public const int GuessTileRed = 2131034314;
			public const int h_connect = 2131034532;
			public const int h_facebook = 2131034533;
			public const int h_goods = 2131034534;
			public const int h_help = 2131034535;
			public const int h_line = 2131034536;
			public const int h_list = 2131034537;
			public const int h_menu = 2131034538;
			public const int h_setup = 2131034539;
			public const int h_start = 2131034540;
			public const int h_train = 2131034541;
			public const int HalfRoundedCorner1 = 2131034315;
			public const int HalfRoundedCorner2 = 2131034316;
			public const int heart = 2131034317;
			public const int heart0 = 2131034318;
			public const int heartRed = 2131034319;
			public const int heartRed0 = 2131034320;
			public const int Hint_00_Question = 2131034542;
			public const int Hint_02_Clock = 2131034543;
			public const int Hint_11_Blur = 2131034544;
			public const int Hint_12_Empty = 2131034545;
			public const int host = 2131034321;
			public const int host_xhdpi = 2131034322;
			public const int host_xxhdpi = 2131034323;
			public const int host_xxxhdpi = 2131034324;
			public const int ic_plusone_medium_off_client = 2131034325;
			public const int ic_plusone_small_off_client = 2131034326;
			public const int ic_plusone_standard_off_client = 2131034327;
			public const int ic_plusone_tall_off_client = 2131034328;
			public const int Icon = 2131034329;
			public const int icon_end = 2131034546;
			public const int icon_play = 2131034547;
			public const int icon_restart = 2131034548;
			public const int icon_tutorial = 2131034549;
			public const int iconLarge = 2131034330;
			public const int ImageRounded = 2131034331;
			public const int ImgBack = 2131034332;
			public const int ImgBack2 = 2131034333;
			public const int ImgBack3 = 2131034334;
			public const int ImgBack4 = 2131034335;
			public const int info = 2131034336;
			public const int info_xhdpi = 2131034337;
			public const int info_xxhdpi = 2131034338;
			public const int info_xxxhdpi = 2131034339;
			public const int KeyBlack = 2131034340;
			public const int KeyTileBackground1 = 2131034341;
			public const int KeyTileBackground2 = 2131034342;
			public const int KeyWhite = 2131034343;
			public const int last = 2131034344;
			public const int layout_bg_beigetitle = 2131034550;
			public const int learn = 2131034345;
			public const int learn2 = 2131034346;
			public const int learn2_xhdpi = 2131034347;
			public const int learn2_xxhdpi = 2131034348;
			public const int learn2_xxxhdpi = 2131034349;
			public const int learn_xhdpi = 2131034350;
			public const int learn_xxhdpi = 2131034351;
			public const int learn_xxxhdpi = 2131034352;
			public const int leftArrow = 2131034353;
			public const int leftArrowNormal = 2131034354;
			public const int leftArrowPressed = 2131034355;
			public const int leopard = 2131034356;
			public const int leopard_big = 2131034357;
			public const int leopard_xbig = 2131034358;
			public const int LesserGuess = 2131034359;
			public const int LesserGuess0 = 2131034360;
			public const int LesserTime = 2131034361;
			public const int LesserTime0 = 2131034362;
			public const int lightsteel = 2131034363;
			public const int lion = 2131034364;
			public const int lion_big = 2131034365;
			public const int lion_xbig = 2131034366;
			public const int ListItemPressed = 2131034367;
			public const int ListSelector = 2131034368;
			public const int locked = 2131034369;
			public const int locked_xhdpi = 2131034370;
			public const int locked_xxhdpi = 2131034371;
			public const int locked_xxxhdpi = 2131034372;
			public const int longpress = 2131034373;
			public const int loss = 2131034374;
			public const int loss0 = 2131034375;
			public const int m_logo = 2131034551;
			public const int magic_wand = 2131034376;
			public const int magic_wand1a = 2131034377;
			public const int magic_wand2 = 2131034378;
			public const int magic_wand2a = 2131034379;
			public const int menu = 2131034380;
			public const int messenger_bubble_large_blue = 2131034381;
			public const int messenger_bubble_large_white = 2131034382;
			public const int messenger_bubble_small_blue = 2131034383;
			public const int messenger_bubble_small_white = 2131034384;
			public const int messenger_button_blue_bg_round = 2131034385;
			public const int messenger_button_blue_bg_selector = 2131034386;
			public const int messenger_button_send_round_shadow = 2131034387;
			public const int messenger_button_white_bg_round = 2131034388;
			public const int messenger_button_white_bg_selector = 2131034389;
			public const int mmcm_icon_host_wins_512 = 2131034552;
			public const int mmcm_icon_rate_bg = 2131034553;
			public const int mplayer = 2131034390;
			public const int mplayer_xhdpi = 2131034391;
			public const int mplayer_xxhdpi = 2131034392;
			public const int mplayer_xxxhdpi = 2131034393;
			public const int noads = 2131034394;
			public const int noads_xhdpi = 2131034395;
			public const int noads_xxhdpi = 2131034396;
			public const int noads_xxxhdpi = 2131034397;
			public const int NoLuck = 2131034398;
			public const int NoLuck0 = 2131034399;
			public const int part1b = 2131034400;
			public const int part2 = 2131034401;
			public const int pause = 2131034402;
			public const int pause_xhdpi = 2131034403;
			public const int pause_xxhdpi = 2131034404;
			public const int pause_xxxhdpi = 2131034405;
			public const int perfectguess = 2131034406;
			public const int perfectguess0 = 2131034407;
			public const int play = 2131034408;
			public const int play_xhdpi = 2131034409;
			public const int play_xxhdpi = 2131034410;
			public const int play_xxxhdpi = 2131034411;
			public const int ProgressBar = 2131034412;
			public const int questionmarkcolor = 2131034554;
			public const int rabbit = 2131034413;
			public const int rabbit_big = 2131034414;
			public const int rabbit_xbig = 2131034415;
			public const int rate = 2131034416;
			public const int rate_xhdpi = 2131034417;
			public const int rate_xxhdpi = 2131034418;
			public const int rate_xxxhdpi = 2131034419;
			public const int redtilebg = 2131034555;
			public const int restart = 2131034420;
			public const int restart_xhdpi = 2131034421;
			public const int restart_xxhdpi = 2131034422;
			public const int restart_xxxhdpi = 2131034423;
			public const int RevealKey = 2131034424;
			public const int RevealSecret = 2131034425;
			public const int review = 2131034556;
			public const int RewardUnlocked = 2131034426;
			public const int RewardUnlocked0 = 2131034427;
			public const int rightArrow = 2131034428;
			public const int rightArrowNormal = 2131034429;
			public const int rightArrowPressed = 2131034430;
			public const int round_blue = 2131034431;
			public const int round_blue_big = 2131034432;
			public const int round_blue_xbig = 2131034433;
			public const int round_green = 2131034434;
			public const int round_green_big = 2131034435;
			public const int round_green_xbig = 2131034436;
			public const int round_orange = 2131034437;
			public const int round_orange_big = 2131034438;
			public const int round_orange_xbig = 2131034439;
			public const int round_purple = 2131034440;
			public const int round_purple_big = 2131034441;
			public const int round_purple_xbig = 2131034442;
			public const int round_red = 2131034443;
			public const int round_red_big = 2131034444;
			public const int round_red_xbig = 2131034445;
			public const int round_turqouis = 2131034446;
			public const int round_turqouis_big = 2131034447;
			public const int round_turqouis_xbig = 2131034448;
			public const int RoundBackground = 2131034449;
			public const int RoundedCorner = 2131034450;
			public const int RoundedCorner10 = 2131034451;
			public const int RoundedCorner11 = 2131034452;
			public const int RoundedCorner12 = 2131034453;
			public const int RoundedCorner13 = 2131034454;
			public const int RoundedCorner2 = 2131034455;
			public const int RoundedCorner3 = 2131034456;
			public const int RoundedCorner4 = 2131034457;
			public const int RoundedCorner5 = 2131034458;
			public const int RoundedCorner6 = 2131034459;
			public const int RoundedCorner7 = 2131034460;
			public const int RoundedCorner8 = 2131034461;
			public const int RoundedCorner9 = 2131034462;
			public const int RoundedStar = 2131034463;
			public const int RoundedStar0 = 2131034464;
			public const int secreteg = 2131034465;
			public const int SecretTileBackground = 2131034466;
			public const int setting = 2131034467;
			public const int setting_xhdpi = 2131034468;
			public const int setting_xxhdpi = 2131034469;
			public const int setting_xxxhdpi = 2131034470;
			public const int shieldcheckedcolor = 2131034557;
			public const int shieldcolor = 2131034558;
			public const int shop = 2131034471;
			public const int shop_xhdpi = 2131034472;
			public const int shop_xxhdpi = 2131034473;
			public const int shop_xxxhdpi = 2131034474;
			public const int splash = 2131034475;
			public const int splash_xhdpi = 2131034476;
			public const int splash_xxhdpi = 2131034477;
			public const int splash_xxxhdpi = 2131034478;
			public const int SplashScr = 2131034479;
			public const int star = 2131034480;
			public const int star2 = 2131034481;
			public const int star20 = 2131034482;
			public const int star_1 = 2131034483;
			public const int star_100 = 2131034559;
			public const int star_2 = 2131034484;
			public const int star_3 = 2131034485;
			public const int star_4 = 2131034486;
			public const int star_xbig = 2131034487;
			public const int ThreadGuess_BG = 2131034560;
			public const int TopBanner = 2131034488;
			public const int train = 2131034489;
			public const int train2 = 2131034490;
			public const int train2_xhdpi = 2131034491;
			public const int train2_xxhdpi = 2131034492;
			public const int train2_xxxhdpi = 2131034493;
			public const int train_xhdpi = 2131034494;
			public const int train_xxhdpi = 2131034495;
			public const int train_xxxhdpi = 2131034496;
			public const int trophy = 2131034497;
			public const int trophy2 = 2131034498;
			public const int trophy2_xhdpi = 2131034499;
			public const int trophy2_xxhdpi = 2131034500;
			public const int trophy2_xxxhdpi = 2131034501;
			public const int trophy_xhdpi = 2131034502;
			public const int trophy_xxhdpi = 2131034503;
			public const int trophy_xxxhdpi = 2131034504;
			public const int uncheckedbox = 2131034505;
			public const int unlock = 2131034506;
			public const int unlock_xhdpi = 2131034507;
			public const int unlock_xxhdpi = 2131034508;
			public const int unlock_xxxhdpi = 2131034509;
			public const int victory = 2131034510;
			public const int victory0 = 2131034511;
			public const int WhiteBack = 2131034512;
			public const int wood = 2131034513;
			public const int y_cube_01 = 2131034561;
			public const int y_cube_02_0 = 2131034562;
			public const int y_cube_02_1 = 2131034563;
			public const int y_cube_03 = 2131034564;
			public const int y_cube_07 = 2131034565;
			public const int y_cube_07_2 = 2131034566;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			public const int AchivementNotify_layout = 2131099648;
			public const int adjust_height = 2131099671;
			public const int adjust_width = 2131099672;
			public const int all_guess_his_layout = 2131099673;
			public const int auto = 2131099674;
			public const int automatic = 2131099675;
			public const int awardNotification_layout = 2131099676;
			public const int awardRewarded_layout = 2131099677;
			public const int bonus_add_tv = 2131099678;
			public const int bottom = 2131099679;
			public const int box_count = 2131099680;
			public const int btAlertCancel = 2131099924;
			public const int btAlertOK = 2131099925;
			public const int btFacebookLike = 2131099926;
			public const int btFacebookShare = 2131099927;
			public const int btFreeSample = 2131099928;
			public const int btn_review = 2131099929;
			public const int btnBack = 2131099930;
			public const int btnBuyAds = 2131099681;
			public const int btnBuyAnimal = 2131099682;
			public const int btnBuyMultiPlay = 2131099683;
			public const int btnBuyMultiplay = 2131099931;
			public const int btnBuyTrain = 2131099684;
			public const int btnClientStartGame = 2131099685;
			public const int btnClose = 2131099932;
			public const int btnCloseAchNotify = 2131099686;
			public const int btnCloseAwardNotify = 2131099687;
			public const int btnCloseAwardRewarded = 2131099688;
			public const int btnCloseLongPress = 2131099689;
			public const int btnCloseTrainEnd = 2131099690;
			public const int btnContinueTrain = 2131099933;
			public const int btnControl = 2131099934;
			public const int btnCredit = 2131099691;
			public const int btnEndGame = 2131099935;
			public const int btnEndTrain = 2131099936;
			public const int btngameoption_con = 2131099708;
			public const int btngameoption_main = 2131099709;
			public const int btngameoption_res = 2131099710;
			public const int btngameoption_tut = 2131099711;
			public const int btnGeneral = 2131099692;
			public const int btnGiveup = 2131099693;
			public const int btnHostGame = 2131099937;
			public const int btnHostStartGame = 2131099694;
			public const int btnInputHS = 2131099938;
			public const int btnJoinGameClient = 2131099939;
			public const int btnKeepPlay = 2131099940;
			public const int btnMenuTrain = 2131099941;
			public const int btnMinus = 2131099942;
			public const int btnMultiplayRes = 2131099695;
			public const int btnNewTrain = 2131099943;
			public const int btnNextGame = 2131099944;
			public const int btnNextIcon = 2131099945;
			public const int btnOK = 2131099946;
			public const int btNoSample = 2131099947;
			public const int btnOthers = 2131099948;
			public const int btnPlus = 2131099949;
			public const int btnPreIcon = 2131099950;
			public const int btnRestartGame = 2131099951;
			public const int btnScanDevice = 2131099696;
			public const int btnSettRate2 = 2131099697;
			public const int btnSettingBack = 2131099698;
			public const int btnShopBack = 2131099699;
			public const int btnStart = 2131099952;
			public const int btnStartTrain = 2131099700;
			public const int btnTipOK = 2131099953;
			public const int btntrainoption_con = 2131099712;
			public const int btntrainoption_main = 2131099713;
			public const int btntrainoption_res = 2131099714;
			public const int btnTutClose3 = 2131099701;
			public const int btnTutClose4 = 2131099702;
			public const int btnTutorial = 2131099954;
			public const int btnWsBack1 = 2131099703;
			public const int btnWsBack2 = 2131099704;
			public const int btnWsHost = 2131099705;
			public const int btnWsJoin = 2131099706;
			public const int btnWsMultiplay = 2131099707;
			public const int btSampleCancel = 2131099955;
			public const int btTutorialClose = 2131099956;
			public const int btTutorialClose2 = 2131099957;
			public const int btWsBluetoothPlay = 2131099958;
			public const int btWsFacebookLogin = 2131099959;
			public const int btWsFacebookMessage = 2131099960;
			public const int btWsFacebookWeb = 2131099961;
			public const int btWsFriendPlay = 2131099962;
			public const int btWsGoogleSignIn = 2131099963;
			public const int btWsLearn = 2131099964;
			public const int btWsRecord = 2131099965;
			public const int btWsSetting = 2131099966;
			public const int btWsShop = 2131099967;
			public const int btWsStart = 2131099968;
			public const int btWsTrainer = 2131099969;
			public const int btWsTutorial = 2131099970;
			public const int button = 2131099715;
			public const int cancel_button = 2131099716;
			public const int cb_sound = 2131099971;
			public const int cbHideAwardNotify = 2131099717;
			public const int cbHideLongPress = 2131099718;
			public const int cbHostGame3color = 2131099719;
			public const int cbHostGame4color = 2131099720;
			public const int cbHostGame5color = 2131099721;
			public const int cbHostGame6color = 2131099722;
			public const int cbSound = 2131099723;
			public const int center = 2131099724;
			public const int choices_layout = 2131099725;
			public const int com_facebook_body_frame = 2131099726;
			public const int com_facebook_button_xout = 2131099727;
			public const int com_facebook_device_auth_instructions = 2131099728;
			public const int com_facebook_fragment_container = 2131099729;
			public const int com_facebook_login_activity_progress_bar = 2131099730;
			public const int com_facebook_tooltip_bubble_view_bottom_pointer = 2131099731;
			public const int com_facebook_tooltip_bubble_view_text_body = 2131099732;
			public const int com_facebook_tooltip_bubble_view_top_pointer = 2131099733;
			public const int confirmation_code = 2131099734;
			public const int Crown1_iv = 2131099649;
			public const int Crown2_iv = 2131099650;
			public const int Crown3_iv = 2131099651;
			public const int Crown4_iv = 2131099652;
			public const int crown_img = 2131099735;
			public const int dark = 2131099736;
			public const int display_always = 2131099737;
			public const int Emo1 = 2131099972;
			public const int Emo3 = 2131099973;
			public const int Emo4 = 2131099974;
			public const int Emo5 = 2131099975;
			public const int Emo6 = 2131099976;
			public const int etClientName = 2131099738;
			public const int etHostName = 2131099739;
			public const int etName = 2131099977;
			public const int FirstKeyRow_ly = 2131099653;
			public const int fl_container = 2131099740;
			public const int flAdPlaceHolder = 2131099978;
			public const int flMain = 2131099979;
			public const int flPopupHolder = 2131099980;
			public const int flStandardScore = 2131099981;
			public const int gameover2_textview = 2131099741;
			public const int gameover3_textview = 2131099742;
			public const int gameover_ok_button = 2131099743;
			public const int gameover_score_textview = 2131099744;
			public const int goDesc_textview = 2131099745;
			public const int guessCurrNum_ll = 2131099746;
			public const int guessCurrNum_textview = 2131099747;
			public const int guessInfo_layout = 2131099748;
			public const int guessNum_textview = 2131099749;
			public const int guess_fragment = 2131099750;
			public const int guess_his_layout = 2131099751;
			public const int HighScore_Textview = 2131099654;
			public const int HighScore_Title_Textview = 2131099655;
			public const int highscore_tv = 2131099752;
			public const int hsi_layout = 2131099756;
			public const int hsi_name_button = 2131099757;
			public const int hsi_name_edittext = 2131099758;
			public const int hs_close_button = 2131099753;
			public const int hs_grid = 2131099754;
			public const int hs_main_layout = 2131099755;
			public const int ibHostGameLeft = 2131099759;
			public const int ibHostGameMinus = 2131099982;
			public const int ibHostGamePlus = 2131099983;
			public const int ibHostGameRight = 2131099760;
			public const int ibLArrowTrain = 2131099761;
			public const int ibLeftArrow = 2131099762;
			public const int ibRArrowTrain = 2131099763;
			public const int ibRightArrow = 2131099764;
			public const int icon_only = 2131099765;
			public const int imgAlert = 2131099984;
			public const int imgCrown = 2131099985;
			public const int imgEmo1 = 2131099766;
			public const int imgEmo3 = 2131099767;
			public const int imgEmo4 = 2131099768;
			public const int imgEmo5 = 2131099769;
			public const int imgEmo6 = 2131099770;
			public const int imgEye = 2131099771;
			public const int imgHead = 2131099986;
			public const int imgLose = 2131099987;
			public const int imgSelect1 = 2131099988;
			public const int imgSelect2 = 2131099989;
			public const int imgSelect3 = 2131099990;
			public const int imgSelect4 = 2131099991;
			public const int imgTabCode4 = 2131099992;
			public const int imgTabCode5 = 2131099993;
			public const int imgTabCode6 = 2131099994;
			public const int imgTabRandom5 = 2131099995;
			public const int imgTabRandom6 = 2131099996;
			public const int imgTabRandom9 = 2131099997;
			public const int imgWin = 2131099998;
			public const int inline = 2131099772;
			public const int items_layout = 2131099773;
			public const int ivBonus = 2131099999;
			public const int ivCorrectGuess = 2131099774;
			public const int ivGeneralHead = 2131099775;
			public const int ivHead = 2131100000;
			public const int ivHint = 2131100001;
			public const int ivHint2 = 2131100002;
			public const int ivMultiplayResHead = 2131099776;
			public const int ivNoBonus = 2131100003;
			public const int ivPerfectGuess = 2131099777;
			public const int ivTrain30 = 2131099778;
			public const int ivTrain40 = 2131099779;
			public const int ivTrain50 = 2131099780;
			public const int ivTrain51 = 2131099781;
			public const int ivTrain60 = 2131099782;
			public const int ivTrain61 = 2131099783;
			public const int ivTrain62 = 2131099784;
			public const int key_background = 2131099785;
			public const int large = 2131099786;
			public const int layout_ads = 2131099787;
			public const int layout_container1 = 2131099788;
			public const int LayoutView = 2131100004;
			public const int left = 2131099789;
			public const int light = 2131099790;
			public const int likeButton = 2131099791;
			public const int Live_ImageView = 2131099656;
			public const int Live_Textview = 2131099657;
			public const int llAlertButtonsHolder = 2131100005;
			public const int llChoiceToolbar = 2131100006;
			public const int llDefaultMessage = 2131100007;
			public const int llGameButton = 2131100008;
			public const int llGuessHis = 2131100009;
			public const int llItemToolbar = 2131100010;
			public const int llKeyCurrent = 2131100011;
			public const int llMain = 2131100012;
			public const int llMainRoot = 2131100013;
			public const int llMpScore = 2131100014;
			public const int llSingleHeader = 2131100015;
			public const int llTitle = 2131100016;
			public const int llUpdateMessage = 2131100017;
			public const int LongPressTips_layout = 2131099658;
			public const int lvMultiplayResScr1 = 2131099792;
			public const int lvMultiplayResScr2 = 2131099793;
			public const int lyAwardInfor = 2131100018;
			public const int lyAwardLine1 = 2131100019;
			public const int lyAwardLine2 = 2131100020;
			public const int lyAwardWrapper = 2131099794;
			public const int lyColorNum0 = 2131099795;
			public const int lyColorNum1 = 2131099796;
			public const int lyGameMain = 2131099797;
			public const int lyGuess1_tut = 2131099798;
			public const int lyGuess2_tut = 2131099799;
			public const int lyGuessCon1_tut = 2131099800;
			public const int lyGuessCon2_tut = 2131099801;
			public const int lyGuessCon3_tut = 2131099802;
			public const int lyGuessFragment = 2131100021;
			public const int lyGuessKey1_tut = 2131099803;
			public const int lyGuessKey2_tut = 2131099804;
			public const int lyGuessMain = 2131099805;
			public const int lyGuessNum1_tut = 2131099806;
			public const int lyGuessNum2_tut = 2131099807;
			public const int lyHostGameNo = 2131099808;
			public const int lyIcon = 2131100022;
			public const int lyIconChange = 2131100023;
			public const int lyIconContainer = 2131100024;
			public const int lyIcons = 2131099810;
			public const int lyIconSelect = 2131099809;
			public const int lyIconsWrapper = 2131099811;
			public const int lyMultiplayRes = 2131099812;
			public const int lyNoSample = 2131100025;
			public const int lyPopupTitle = 2131099813;
			public const int lyProgress = 2131100026;
			public const int lyRstName = 2131100027;
			public const int lyRstScore = 2131100028;
			public const int lySample = 2131100029;
			public const int lyScoreAdd = 2131099815;
			public const int lySDNewDevices = 2131099814;
			public const int lySecretFargment = 2131099816;
			public const int lySecretFargment2 = 2131099817;
			public const int lySecretFragment = 2131100030;
			public const int lySettingWrap = 2131099818;
			public const int lySimpleCancel = 2131100031;
			public const int lyTutorial = 2131100032;
			public const int lyUtilMenu = 2131100033;
			public const int lyWsMenu1 = 2131099819;
			public const int lyWsMenu2 = 2131099820;
			public const int lyWsMenu3 = 2131099821;
			public const int lyWsMenuParent = 2131099822;
			public const int main_layout = 2131099823;
			public const int mainwrap = 2131100034;
			public const int message_ly = 2131099824;
			public const int message_tv = 2131099825;
			public const int messenger_send_button = 2131099826;
			public const int myGuessHisButton = 2131099827;
			public const int never_display = 2131099828;
			public const int newDevicesListView = 2131100035;
			public const int newIconSet1 = 2131099829;
			public const int newIconSet2 = 2131099830;
			public const int new_devices = 2131099831;
			public const int newcha2_imageview = 2131099832;
			public const int newcha_desc_textview = 2131099833;
			public const int newcha_imageview = 2131099834;
			public const int newcha_main_layout = 2131099835;
			public const int newcha_ok_button = 2131099836;
			public const int newcha_textview = 2131099837;
			public const int NextGameMessage2_Textview = 2131099659;
			public const int none = 2131099838;
			public const int normal = 2131099839;
			public const int nxgame_layout0 = 2131099840;
			public const int open_graph = 2131099841;
			public const int page = 2131099842;
			public const int paired_devices = 2131099843;
			public const int pairedListView = 2131100036;
			public const int ParentKeyRow_ly = 2131099660;
			public const int Pause_button = 2131099661;
			public const int player_menu_layout = 2131099844;
			public const int popup_button_layout = 2131099845;
			public const int popup_cancel_button = 2131099846;
			public const int popup_image_imageview = 2131099847;
			public const int popup_main_layout = 2131099848;
			public const int popup_ok_button = 2131099849;
			public const int popup_text0_textview = 2131099850;
			public const int popup_title_textview = 2131099851;
			public const int progress_bar = 2131099852;
			public const int relativeRootLayout = 2131100037;
			public const int result_textview = 2131099853;
			public const int rewardedIconSet1 = 2131099854;
			public const int rewardedIconSet2 = 2131099855;
			public const int right = 2131099856;
			public const int rlSingleHeader = 2131100038;
			public const int rlWhiteCover = 2131100039;
			public const int score_add_tv = 2131099857;
			public const int score_layout = 2131099858;
			public const int score_menu_layout = 2131099859;
			public const int Score_Textview = 2131099662;
			public const int Score_Title_Textview = 2131099663;
			public const int SecKeyRow_ly = 2131099664;
			public const int secret_fragment = 2131099860;
			public const int secretLayout = 2131100040;
			public const int secretShadowLayout = 2131100041;
			public const int select_device = 2131100042;
			public const int selected = 2131099861;
			public const int setting_layout = 2131099862;
			public const int shareButton = 2131099863;
			public const int small = 2131099864;
			public const int socialLL = 2131099865;
			public const int standard = 2131099866;
			public const int tabCode3 = 2131100043;
			public const int tabCode4 = 2131100044;
			public const int tabCode5 = 2131100045;
			public const int tabCode6 = 2131100046;
			public const int tableRootLayout = 2131100047;
			public const int tabRandom5 = 2131100048;
			public const int tabRandom6 = 2131100049;
			public const int tabRandom9 = 2131100050;
			public const int textView = 2131099867;
			public const int Time_ImageView = 2131099665;
			public const int time_layout = 2131099868;
			public const int Time_Textview = 2131099666;
			public const int Time_Textview2 = 2131099667;
			public const int title_new_devices = 2131099869;
			public const int title_paired_devices = 2131099870;
			public const int top = 2131099871;
			public const int top_banner_layout = 2131099872;
			public const int top_right_layout = 2131099873;
			public const int TrainEndMsg_tv = 2131099668;
			public const int trainEnd_layout = 2131099874;
			public const int TrainLose_iv = 2131099669;
			public const int trainSetting_Layout = 2131099875;
			public const int TrainWin_iv = 2131099670;
			public const int train_banner = 2131099876;
			public const int tut1_layout = 2131099877;
			public const int tut1_nx_button = 2131099878;
			public const int tut2_layout = 2131099879;
			public const int tut2_nx_button = 2131099880;
			public const int tut3_layout = 2131099881;
			public const int tut3_nx_button = 2131099882;
			public const int tut4_layout = 2131099883;
			public const int tutHtml = 2131100051;
			public const int tutLyCloud1 = 2131100052;
			public const int tutLyCloud2 = 2131100053;
			public const int tutLyCloud4 = 2131100054;
			public const int tutLyDot1 = 2131100055;
			public const int tutLyDot2 = 2131100056;
			public const int tutLyDot3 = 2131100057;
			public const int tutLyDot4 = 2131100058;
			public const int tutLyTile3 = 2131100059;
			public const int tutLyTile6 = 2131100060;
			public const int tutTvCloud3 = 2131100061;
			public const int tutTvCloud6 = 2131100062;
			public const int tvAlert = 2131100063;
			public const int tvAlertText = 2131100064;
			public const int tvAlertTitle = 2131100065;
			public const int tvBestScore = 2131100066;
			public const int tvBonus = 2131100067;
			public const int tvClientGameMes = 2131099884;
			public const int tvClientGuess = 2131100068;
			public const int tvClientScore = 2131100069;
			public const int tvCurrNum = 2131100070;
			public const int tvDesc = 2131100071;
			public const int tvDesc2 = 2131100072;
			public const int tvDesc3 = 2131100073;
			public const int tvGameCount = 2131099885;
			public const int tvGeneralAlert = 2131099886;
			public const int tvGeneralMain = 2131099887;
			public const int tvGuessLeftNum = 2131100074;
			public const int tvGuessText1_tut = 2131099888;
			public const int tvGuessText2_tut = 2131099889;
			public const int tvHighScore = 2131100075;
			public const int tvHostGameMes = 2131099890;
			public const int tvHostGuess = 2131100076;
			public const int tvHostScore = 2131100077;
			public const int tvIncre = 2131100078;
			public const int tvLoginUserName = 2131100079;
			public const int tvMastermindLink = 2131099891;
			public const int tvMessage = 2131100080;
			public const int tvMoreGame = 2131099892;
			public const int tvNum = 2131100081;
			public const int tvNum2 = 2131100082;
			public const int tvNxGameBonus = 2131099893;
			public const int tvNxGameScore = 2131099894;
			public const int tvPlayer1Name = 2131099895;
			public const int tvPlayer1Score = 2131099896;
			public const int tvPlayer2Name = 2131099897;
			public const int tvPlayer2Score = 2131099898;
			public const int tvPlayerScore = 2131100083;
			public const int tvProgress = 2131099899;
			public const int tvProgressAlert = 2131099900;
			public const int tvProgressText = 2131100084;
			public const int tvRoundBonus = 2131100085;
			public const int tvRoundScore = 2131100086;
			public const int tvScore = 2131100087;
			public const int tvSDTitle = 2131099901;
			public const int tvText = 2131100088;
			public const int tvTimeHolder = 2131100089;
			public const int tvTimeHolder2 = 2131100090;
			public const int tvWinner = 2131099902;
			public const int tvWinnerName = 2131100091;
			public const int txtSummary = 2131100092;
			public const int txtTrain30 = 2131099903;
			public const int txtTrain40 = 2131099904;
			public const int txtTrain50 = 2131099905;
			public const int txtTrain51 = 2131099906;
			public const int txtTrain60 = 2131099907;
			public const int txtTrain61 = 2131099908;
			public const int txtTrain62 = 2131099909;
			public const int txvDesc = 2131100093;
			public const int txvTitle = 2131100094;
			public const int unknown = 2131099910;
			public const int whiteCover = 2131099911;
			public const int wide = 2131099912;
			public const int ws_leaderboard_button = 2131099913;
			public const int ws_learn_button = 2131099914;
			public const int ws_loginuser_textview = 2131099915;
			public const int ws_main_layout2 = 2131099916;
			public const int ws_main_layout3 = 2131099917;
			public const int ws_play_button = 2131099918;
			public const int ws_records_button = 2131099919;
			public const int ws_rule_button = 2131099920;
			public const int ws_setting_button = 2131099921;
			public const int ws_signin_button = 2131099922;
			public const int ws_train_button = 2131099923;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			public const int google_play_services_version = 2131165184;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			public const int achievement_notify_view = 2131230762;
			public const int AchivementNotify_Layout = 2131230720;
			public const int AlertPane = 2131230763;
			public const int All_Guess_History_Fragment_Layout = 2131230721;
			public const int All_Key_Fragment_Layout = 2131230722;
			public const int award_notification = 2131230764;
			public const int award_rewarded = 2131230765;
			public const int AwardNotification_Layout = 2131230723;
			public const int AwardRewarded_Layout = 2131230724;
			public const int Client_Game = 2131230766;
			public const int ClientGame_Popup = 2131230725;
			public const int com_facebook_activity_layout = 2131230726;
			public const int com_facebook_device_auth_dialog_fragment = 2131230727;
			public const int com_facebook_login_fragment = 2131230728;
			public const int com_facebook_tooltip_bubble = 2131230729;
			public const int device_name = 2131230730;
			public const int Device_Name = 2131230767;
			public const int GameOption_Layout = 2131230731;
			public const int GameOptionView = 2131230768;
			public const int GameOver_Layout = 2131230732;
			public const int GameOverView = 2131230769;
			public const int General_Popup = 2131230733;
			public const int General_View = 2131230770;
			public const int Guess_Fragment_Layout = 2131230734;
			public const int Guess_History_Fragment_Layout = 2131230735;
			public const int GuessLayout = 2131230771;
			public const int Highscore_Input_Layout = 2131230736;
			public const int Highscore_Layout = 2131230737;
			public const int HighScoreInputView = 2131230772;
			public const int HighScoreView = 2131230773;
			public const int Host_Game = 2131230774;
			public const int HostGame_Popup = 2131230738;
			public const int Key_Fragment_Layout = 2131230739;
			public const int long_press_tip_view = 2131230775;
			public const int LongPressTips_Layout = 2131230740;
			public const int Main = 2131230741;
			public const int messenger_button_send_blue_large = 2131230742;
			public const int messenger_button_send_blue_round = 2131230743;
			public const int messenger_button_send_blue_small = 2131230744;
			public const int messenger_button_send_white_large = 2131230745;
			public const int messenger_button_send_white_round = 2131230746;
			public const int messenger_button_send_white_small = 2131230747;
			public const int multiplay_rst_view = 2131230776;
			public const int MultiplayRes_Popup = 2131230748;
			public const int NewChallenge_Popup = 2131230749;
			public const int NextChallengeView = 2131230777;
			public const int NextGame_Popup = 2131230750;
			public const int NextGameView = 2131230778;
			public const int PopUpAlert_Layout = 2131230751;
			public const int Progress_Popup = 2131230752;
			public const int Progress_View = 2131230779;
			public const int Scan_Device = 2131230780;
			public const int ScanDevice_Popup = 2131230753;
			public const int Secret_Fragment_Layout = 2131230754;
			public const int SecretLayout = 2131230781;
			public const int Setting_Layout = 2131230755;
			public const int settings = 2131230782;
			public const int Shop = 2131230783;
			public const int Shop_Layout = 2131230756;
			public const int train_option_view = 2131230784;
			public const int train_setting_view = 2131230785;
			public const int TrainEnd_Layout = 2131230757;
			public const int training_end_view = 2131230786;
			public const int TrainOption_Layout = 2131230758;
			public const int TrainSetting_Layout = 2131230759;
			public const int Tutorial1_Layout = 2131230760;
			public const int TutorialFragment1 = 2131230787;
			public const int WelcomeScreen_Fragment = 2131230761;
			public const int WelcomeScreenFragment = 2131230788;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Raw {
			
			public const int click = 2131296256;
			public const int fill = 2131296264;
			public const int fill2 = 2131296257;
			public const int gameover = 2131296258;
			public const int gtm_analytics = 2131296259;
			public const int newround = 2131296265;
			public const int nxgame = 2131296260;
			public const int pull = 2131296261;
			public const int reward = 2131296266;
			public const int victory = 2131296262;
			public const int win = 2131296263;
			public const int winround = 2131296267;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public class String {
			
			public const int accept = 2131361797;
			public const int AppFacebookPage = 2131361792;
			public const int AppGooglePlayPage = 2131361793;
			public const int ApplicationName = 2131361794;
			public const int app_id = 2131361798;
			public const int app_name = 2131361799;
			public const int app_name2 = 2131361800;
			public const int auth_google_play_services_client_facebook_display_name = 2131361801;
			public const int auth_google_play_services_client_google_display_name = 2131361802;
			public const int bluetooth_not_available = 2131361893;
			public const int button_scan = 2131361803;
			public const int Common_Congratulations = 2131361894;
			public const int common_google_play_services_api_unavailable_text = 2131361821;
			public const int common_google_play_services_enable_button = 2131361822;
			public const int common_google_play_services_enable_text = 2131361823;
			public const int common_google_play_services_enable_title = 2131361824;
			public const int common_google_play_services_install_button = 2131361825;
			public const int common_google_play_services_install_text_phone = 2131361826;
			public const int common_google_play_services_install_text_tablet = 2131361827;
			public const int common_google_play_services_install_title = 2131361828;
			public const int common_google_play_services_invalid_account_text = 2131361829;
			public const int common_google_play_services_invalid_account_title = 2131361830;
			public const int common_google_play_services_network_error_text = 2131361831;
			public const int common_google_play_services_network_error_title = 2131361832;
			public const int common_google_play_services_notification_ticker = 2131361833;
			public const int common_google_play_services_restricted_profile_text = 2131361834;
			public const int common_google_play_services_restricted_profile_title = 2131361835;
			public const int common_google_play_services_sign_in_failed_text = 2131361836;
			public const int common_google_play_services_sign_in_failed_title = 2131361837;
			public const int common_google_play_services_unknown_issue = 2131361838;
			public const int common_google_play_services_unsupported_text = 2131361839;
			public const int common_google_play_services_unsupported_title = 2131361840;
			public const int common_google_play_services_update_button = 2131361841;
			public const int common_google_play_services_update_text = 2131361842;
			public const int common_google_play_services_update_title = 2131361843;
			public const int common_google_play_services_updating_text = 2131361844;
			public const int common_google_play_services_updating_title = 2131361845;
			public const int common_google_play_services_wear_update_text = 2131361846;
			public const int common_open_on_phone = 2131361847;
			public const int common_signin_button_text = 2131361848;
			public const int common_signin_button_text_long = 2131361849;
			public const int com_facebook_device_auth_instructions = 2131361804;
			public const int com_facebook_image_download_unknown_error = 2131361805;
			public const int com_facebook_internet_permission_error_message = 2131361806;
			public const int com_facebook_internet_permission_error_title = 2131361807;
			public const int com_facebook_like_button_liked = 2131361808;
			public const int com_facebook_like_button_not_liked = 2131361809;
			public const int com_facebook_loading = 2131361810;
			public const int com_facebook_loginview_cancel_action = 2131361811;
			public const int com_facebook_loginview_logged_in_as = 2131361816;
			public const int com_facebook_loginview_logged_in_using_facebook = 2131361817;
			public const int com_facebook_loginview_log_in_button = 2131361812;
			public const int com_facebook_loginview_log_in_button_long = 2131361813;
			public const int com_facebook_loginview_log_out_action = 2131361814;
			public const int com_facebook_loginview_log_out_button = 2131361815;
			public const int com_facebook_send_button_text = 2131361818;
			public const int com_facebook_share_button_text = 2131361819;
			public const int com_facebook_tooltip_default = 2131361820;
			public const int create_calendar_message = 2131361850;
			public const int create_calendar_title = 2131361851;
			public const int decline = 2131361852;
			public const int enable_bluetooth = 2131361853;
			public const int error_not_of_two_bt_check = 2131361895;
			public const int facebook_app_id = 2131361854;
			public const int gamehelper_app_misconfigured = 2131361855;
			public const int gamehelper_license_failed = 2131361856;
			public const int gamehelper_sign_in_failed = 2131361857;
			public const int gamehelper_unknown_error = 2131361858;
			public const int Hello = 2131361795;
			public const int hello = 2131361859;
			public const int help = 2131361896;
			public const int is_tablet = 2131361897;
			public const int leaderboard_id = 2131361860;
			public const int leaderboard_score_all = 2131361898;
			public const int MastermindCrazyAppPageId = 2131361899;
			public const int MastermindCrazyAppURL = 2131361900;
			public const int messenger_send_button_text = 2131361861;
			public const int nableBlueTooth = 2131361862;
			public const int none_found = 2131361863;
			public const int none_paired = 2131361864;
			public const int not_connected = 2131361865;
			public const int scanning = 2131361866;
			public const int ScreenSize = 2131361796;
			public const int select_device = 2131361867;
			public const int send = 2131361868;
			public const int store_picture_message = 2131361869;
			public const int store_picture_title = 2131361870;
			public const int title_available_devices = 2131361901;
			public const int title_connected_to = 2131361871;
			public const int title_connecting = 2131361872;
			public const int title_not_connected = 2131361873;
			public const int title_other_devices = 2131361874;
			public const int title_paired_devices = 2131361875;
			public const int tutor_text1 = 2131361876;
			public const int tutor_text10 = 2131361877;
			public const int tutor_text11 = 2131361878;
			public const int tutor_text12 = 2131361879;
			public const int tutor_text13 = 2131361880;
			public const int tutor_text14 = 2131361881;
			public const int tutor_text15 = 2131361882;
			public const int tutor_text16 = 2131361883;
			public const int tutor_text1a = 2131361884;
			public const int tutor_text2 = 2131361885;
			public const int tutor_text3 = 2131361886;
			public const int tutor_text4 = 2131361887;
			public const int tutor_text5 = 2131361888;
			public const int tutor_text6 = 2131361889;
			public const int tutor_text7 = 2131361890;
			public const int tutor_text8 = 2131361891;
			public const int tutor_text9 = 2131361892;
			public const int tutorial_html_text = 2131361902;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			public const int AppBaseTheme = 2131427328;
			public const int AppButton = 2131427329;
			public const int AppTextView = 2131427330;
			public const int AppTextViewBig = 2131427331;
			public const int AppTextViewBigger = 2131427332;
			public const int AppTextViewBiggerFix = 2131427333;
			public const int AppTextViewDim = 2131427334;
			public const int AppTextViewFix = 2131427335;
			public const int AppTextViewMed = 2131427336;
			public const int AppTextViewSlim = 2131427337;
			public const int AppTextViewSmall = 2131427338;
			public const int AppTextViewSmallFix = 2131427339;
			public const int AppTextViewSmlMed = 2131427340;
			public const int AppTextViewXXBig = 2131427341;
			public const int BannerTextFix = 2131427342;
			public const int CardView = 2131427343;
			public const int CardView_Dark = 2131427344;
			public const int CardView_Light = 2131427345;
			public const int ChoiceToolbar = 2131427346;
			public const int CondensedStyle = 2131427347;
			public const int Fragment_Dialog = 2131427393;
			public const int GoogleStyleButton = 2131427348;
			public const int GuessHisNumberText = 2131427394;
			public const int GuessHisRow = 2131427349;
			public const int GuessTile = 2131427350;
			public const int HighScoreTv = 2131427351;
			public const int ItemImage = 2131427352;
			public const int KeyTile = 2131427353;
			public const int KeyTile2 = 2131427354;
			public const int MainGreyButton = 2131427355;
			public const int MessengerButton = 2131427356;
			public const int MessengerButtonText = 2131427363;
			public const int MessengerButtonText_Blue = 2131427364;
			public const int MessengerButtonText_Blue_Large = 2131427365;
			public const int MessengerButtonText_Blue_Small = 2131427366;
			public const int MessengerButtonText_White = 2131427367;
			public const int MessengerButtonText_White_Large = 2131427368;
			public const int MessengerButtonText_White_Small = 2131427369;
			public const int MessengerButton_Blue = 2131427357;
			public const int MessengerButton_Blue_Large = 2131427358;
			public const int MessengerButton_Blue_Small = 2131427359;
			public const int MessengerButton_White = 2131427360;
			public const int MessengerButton_White_Large = 2131427361;
			public const int MessengerButton_White_Small = 2131427362;
			public const int MyButton = 2131427370;
			public const int MyDialogTheme = 2131427395;
			public const int MyListView = 2131427371;
			public const int mystyle_etc = 2131427396;
			public const int MyTheme_Splash = 2131427372;
			public const int SemiTransparentDialog = 2131427373;
			public const int SemiTransparentDialog2 = 2131427374;
			public const int ShopText = 2131427375;
			public const int SimpleAlertDialog = 2131427397;
			public const int SmallInfoTextView = 2131427376;
			public const int TeachingText = 2131427398;
			public const int TextImageBgButton = 2131427377;
			public const int TextViewGuessInfo = 2131427378;
			public const int TextViewInButton = 2131427379;
			public const int TextViewMessage = 2131427380;
			public const int TextViewTopBanner = 2131427381;
			public const int TextViewTopBanner2 = 2131427382;
			public const int TextViewTopBanner3 = 2131427383;
			public const int Theme_IAPTheme = 2131427384;
			public const int com_facebook_auth_dialog = 2131427385;
			public const int com_facebook_button = 2131427386;
			public const int com_facebook_button_like = 2131427387;
			public const int com_facebook_button_send = 2131427388;
			public const int com_facebook_button_share = 2131427389;
			public const int com_facebook_loginview_default_style = 2131427390;
			public const int com_facebook_loginview_silver_style = 2131427391;
			public const int tooltip_bubble_text = 2131427392;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			public static int[] AdsAttrs = new int[] {
					2130837517,
					2130837518,
					2130837519};
			// aapt resource value: 0
			public const int AdsAttrs_adSize = 0;
			// aapt resource value: 1
			public const int AdsAttrs_adSizes = 1;
			// aapt resource value: 2
			public const int AdsAttrs_adUnitId = 2;
			
			public static int[] AppBaseTheme = new int[] {
					2130837505,
					2130837506,
					2130837507,
					2130837508,
					2130837509,
					2130837510,
					2130837511,
					2130837512,
					2130837513,
					2130837514,
					2130837515,
					2130837516};
			// aapt resource value: 0
			public const int AppBaseTheme_AppTextViewStyle = 0;
			// aapt resource value: 1
			public const int AppBaseTheme_ChoiceToolbarStyle = 1;
			// aapt resource value: 2
			public const int AppBaseTheme_GuessHisRowStyle = 2;
			// aapt resource value: 3
			public const int AppBaseTheme_GuessTileStyle = 3;
			// aapt resource value: 4
			public const int AppBaseTheme_HighScoreTvStyle = 4;
			// aapt resource value: 5
			public const int AppBaseTheme_ItemImageStyle = 5;
			// aapt resource value: 6
			public const int AppBaseTheme_KeyTile2Style = 6;
			// aapt resource value: 7
			public const int AppBaseTheme_KeyTileStyle = 7;
			// aapt resource value: 8
			public const int AppBaseTheme_SemiTransparentDialogStyle = 8;
			// aapt resource value: 9
			public const int AppBaseTheme_TextImageBgButtonStyle = 9;
			// aapt resource value: 10
			public const int AppBaseTheme_TextViewGuessInfoStyle = 10;
			// aapt resource value: 11
			public const int AppBaseTheme_TextViewInButtonStyle = 11;
			
			public static int[] AutoFitTextView = new int[] {
					2130837504};
			// aapt resource value: 0
			public const int AutoFitTextView_AbstractFontSize = 0;
			
			public static int[] CardView = new int[] {
					2130837521,
					2130837522,
					2130837523,
					2130837524,
					2130837525,
					2130837526,
					2130837541,
					2130837542,
					2130837543,
					2130837544,
					2130837545};
			// aapt resource value: 0
			public const int CardView_cardBackgroundColor = 0;
			// aapt resource value: 1
			public const int CardView_cardCornerRadius = 1;
			// aapt resource value: 2
			public const int CardView_cardElevation = 2;
			// aapt resource value: 3
			public const int CardView_cardMaxElevation = 3;
			// aapt resource value: 4
			public const int CardView_cardPreventCornerOverlap = 4;
			// aapt resource value: 5
			public const int CardView_cardUseCompatPadding = 5;
			// aapt resource value: 6
			public const int CardView_contentPadding = 6;
			// aapt resource value: 7
			public const int CardView_contentPaddingBottom = 7;
			// aapt resource value: 8
			public const int CardView_contentPaddingLeft = 8;
			// aapt resource value: 9
			public const int CardView_contentPaddingRight = 9;
			// aapt resource value: 10
			public const int CardView_contentPaddingTop = 10;
			
			public static int[] com_facebook_like_view = new int[] {
					2130837529,
					2130837531,
					2130837532,
					2130837536,
					2130837537,
					2130837539};
			// aapt resource value: 0
			public const int com_facebook_like_view_com_facebook_auxiliary_view_position = 0;
			// aapt resource value: 1
			public const int com_facebook_like_view_com_facebook_foreground_color = 1;
			// aapt resource value: 2
			public const int com_facebook_like_view_com_facebook_horizontal_alignment = 2;
			// aapt resource value: 3
			public const int com_facebook_like_view_com_facebook_object_id = 3;
			// aapt resource value: 4
			public const int com_facebook_like_view_com_facebook_object_type = 4;
			// aapt resource value: 5
			public const int com_facebook_like_view_com_facebook_style = 5;
			
			public static int[] com_facebook_login_view = new int[] {
					2130837530,
					2130837534,
					2130837535,
					2130837540};
			// aapt resource value: 0
			public const int com_facebook_login_view_com_facebook_confirm_logout = 0;
			// aapt resource value: 1
			public const int com_facebook_login_view_com_facebook_login_text = 1;
			// aapt resource value: 2
			public const int com_facebook_login_view_com_facebook_logout_text = 2;
			// aapt resource value: 3
			public const int com_facebook_login_view_com_facebook_tooltip_mode = 3;
			
			public static int[] com_facebook_profile_picture_view = new int[] {
					2130837533,
					2130837538};
			// aapt resource value: 0
			public const int com_facebook_profile_picture_view_com_facebook_is_cropped = 0;
			// aapt resource value: 1
			public const int com_facebook_profile_picture_view_com_facebook_preset_size = 1;
			
			public static int[] LoadingImageView = new int[] {
					2130837527,
					2130837546,
					2130837547};
			// aapt resource value: 0
			public const int LoadingImageView_circleCrop = 0;
			// aapt resource value: 1
			public const int LoadingImageView_imageAspectRatio = 1;
			// aapt resource value: 2
			public const int LoadingImageView_imageAspectRatioAdjust = 2;
			
			public static int[] SignInButton = new int[] {
					2130837520,
					2130837528,
					2130837548};
			// aapt resource value: 0
			public const int SignInButton_buttonSize = 0;
			// aapt resource value: 1
			public const int SignInButton_colorScheme = 1;
			// aapt resource value: 2
			public const int SignInButton_scopeUris = 2;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
