#pragma warning disable 1591

namespace Garviza.Dalmefen.Android {
	
	
	public partial class Resource {
		
		public class Boolean {
			
			// aapt resource value: 0x7f100000
			public const int abc_action_bar_embed_tabs = 2131755008;
			
			// aapt resource value: 0x7f100001
			public const int abc_allow_stacked_button_bar = 2131755009;
			
			// aapt resource value: 0x7f100002
			public const int abc_config_actionMenuItemAllCaps = 2131755010;
			
			// aapt resource value: 0x7f100006
			public const int canEnterByConferenceId = 2131755014;
			
			// aapt resource value: 0x7f100007
			public const int check_gl_error = 2131755015;
			
			// aapt resource value: 0x7f100032
			public const int default_circle_indicator_centered = 2131755058;
			
			// aapt resource value: 0x7f100033
			public const int default_circle_indicator_snap = 2131755059;
			
			// aapt resource value: 0x7f100034
			public const int default_line_indicator_centered = 2131755060;
			
			// aapt resource value: 0x7f100035
			public const int default_title_indicator_selected_bold = 2131755061;
			
			// aapt resource value: 0x7f100036
			public const int default_underline_indicator_fades = 2131755062;
			
			// aapt resource value: 0x7f100008
			public const int enable_techo_conf_mode = 2131755016;
			
			// aapt resource value: 0x7f100005
			public const int hasHoloTheme = 2131755013;
			
			// aapt resource value: 0x7f100009
			public const int inversePreHoloDialog = 2131755017;
			
			// aapt resource value: 0x7f10000a
			public const int is_sdk = 2131755018;
			
			// aapt resource value: 0x7f10000b
			public const int log_activities_switching = 2131755019;
			
			// aapt resource value: 0x7f10000c
			public const int log_activity_life_cycle = 2131755020;
			
			// aapt resource value: 0x7f10000d
			public const int log_all_network_info = 2131755021;
			
			// aapt resource value: 0x7f10000e
			public const int log_app_life_cycle = 2131755022;
			
			// aapt resource value: 0x7f10000f
			public const int log_audio_render_callbacks = 2131755023;
			
			// aapt resource value: 0x7f100010
			public const int log_camera_buffres = 2131755024;
			
			// aapt resource value: 0x7f100011
			public const int log_camera_view_states = 2131755025;
			
			// aapt resource value: 0x7f100012
			public const int log_chat_messages = 2131755026;
			
			// aapt resource value: 0x7f100013
			public const int log_chat_smile_set = 2131755027;
			
			// aapt resource value: 0x7f100014
			public const int log_common_debug = 2131755028;
			
			// aapt resource value: 0x7f100015
			public const int log_common_trace_methods_call = 2131755029;
			
			// aapt resource value: 0x7f100016
			public const int log_conference_states = 2131755030;
			
			// aapt resource value: 0x7f100017
			public const int log_conference_time = 2131755031;
			
			// aapt resource value: 0x7f100018
			public const int log_contacts = 2131755032;
			
			// aapt resource value: 0x7f100019
			public const int log_contacts_update = 2131755033;
			
			// aapt resource value: 0x7f10001a
			public const int log_drawable_info = 2131755034;
			
			// aapt resource value: 0x7f10001b
			public const int log_gl_draw_frame_time = 2131755035;
			
			// aapt resource value: 0x7f10001c
			public const int log_gl_drawables_info = 2131755036;
			
			// aapt resource value: 0x7f10001d
			public const int log_http_response_headers = 2131755037;
			
			// aapt resource value: 0x7f10001e
			public const int log_jni_callbacks = 2131755038;
			
			// aapt resource value: 0x7f10001f
			public const int log_jni_fsm_state = 2131755039;
			
			// aapt resource value: 0x7f100020
			public const int log_login_forms_switch_state = 2131755040;
			
			// aapt resource value: 0x7f100021
			public const int log_network_states = 2131755041;
			
			// aapt resource value: 0x7f100022
			public const int log_received_intents = 2131755042;
			
			// aapt resource value: 0x7f100023
			public const int log_received_server_properties = 2131755043;
			
			// aapt resource value: 0x7f100024
			public const int log_rights = 2131755044;
			
			// aapt resource value: 0x7f100025
			public const int log_running_app_process_info_check = 2131755045;
			
			// aapt resource value: 0x7f100026
			public const int log_search_callback_results = 2131755046;
			
			// aapt resource value: 0x7f100027
			public const int log_send_server_properties = 2131755047;
			
			// aapt resource value: 0x7f100028
			public const int log_social_network_states = 2131755048;
			
			// aapt resource value: 0x7f100029
			public const int log_uncaught_failures = 2131755049;
			
			// aapt resource value: 0x7f100003
			public const int mtrl_btn_textappearance_all_caps = 2131755011;
			
			// aapt resource value: 0x7f10002a
			public const int native_server_search_logic = 2131755050;
			
			// aapt resource value: 0x7f10002b
			public const int release_build = 2131755051;
			
			// aapt resource value: 0x7f10002c
			public const int sendCrashReports = 2131755052;
			
			// aapt resource value: 0x7f10002d
			public const int show_chat_spam_button = 2131755053;
			
			// aapt resource value: 0x7f10002e
			public const int show_fake_sended_video = 2131755054;
			
			// aapt resource value: 0x7f10002f
			public const int show_log = 2131755055;
			
			// aapt resource value: 0x7f100030
			public const int show_video_test_setting = 2131755056;
			
			// aapt resource value: 0x7f100004
			public const int sw640dp = 2131755012;
			
			// aapt resource value: 0x7f100031
			public const int test_conference = 2131755057;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f0c005e
			public const int ActionBarTextColor = 2131492958;
			
			// aapt resource value: 0x7f0c005f
			public const int ActiveTabBackground = 2131492959;
			
			// aapt resource value: 0x7f0c0060
			public const int BackGrayColor = 2131492960;
			
			// aapt resource value: 0x7f0c0061
			public const int BackGrayColorBack = 2131492961;
			
			// aapt resource value: 0x7f0c0062
			public const int BackgroundBlackColor = 2131492962;
			
			// aapt resource value: 0x7f0c0063
			public const int BackgroundColor = 2131492963;
			
			// aapt resource value: 0x7f0c0064
			public const int BackgroundTransparentColor = 2131492964;
			
			// aapt resource value: 0x7f0c0065
			public const int BlackHalfTransparency = 2131492965;
			
			// aapt resource value: 0x7f0c0066
			public const int Blue = 2131492966;
			
			// aapt resource value: 0x7f0c0067
			public const int ButtonNormalBackColor = 2131492967;
			
			// aapt resource value: 0x7f0c0068
			public const int ButtonNormalTextColor = 2131492968;
			
			// aapt resource value: 0x7f0c0069
			public const int ButtonPressedBackColor = 2131492969;
			
			// aapt resource value: 0x7f0c006a
			public const int ButtonPressedTextColor = 2131492970;
			
			// aapt resource value: 0x7f0c006b
			public const int CallAnimIncoming = 2131492971;
			
			// aapt resource value: 0x7f0c006c
			public const int CallDialogStatusGreen = 2131492972;
			
			// aapt resource value: 0x7f0c006d
			public const int CallDialogStatusRed = 2131492973;
			
			// aapt resource value: 0x7f0c006e
			public const int ChatCurrentItem = 2131492974;
			
			// aapt resource value: 0x7f0c006f
			public const int ConferenceChatBackground = 2131492975;
			
			// aapt resource value: 0x7f0c0070
			public const int ContactsVerticalSeparator = 2131492976;
			
			// aapt resource value: 0x7f0c0071
			public const int DimGray = 2131492977;
			
			// aapt resource value: 0x7f0c0072
			public const int DimGrayHalfTransparency = 2131492978;
			
			// aapt resource value: 0x7f0c0073
			public const int Green = 2131492979;
			
			// aapt resource value: 0x7f0c0074
			public const int GreenStatusColor = 2131492980;
			
			// aapt resource value: 0x7f0c0075
			public const int Green_Conferendo = 2131492981;
			
			// aapt resource value: 0x7f0c0076
			public const int InactiveTabBackground = 2131492982;
			
			// aapt resource value: 0x7f0c0077
			public const int LightSteelBlue = 2131492983;
			
			// aapt resource value: 0x7f0c0078
			public const int MainMenuColor = 2131492984;
			
			// aapt resource value: 0x7f0c0079
			public const int MainPressedColor = 2131492985;
			
			// aapt resource value: 0x7f0c007a
			public const int OrangeRed = 2131492986;
			
			// aapt resource value: 0x7f0c007b
			public const int Pink = 2131492987;
			
			// aapt resource value: 0x7f0c007c
			public const int ProfileNameTextColor = 2131492988;
			
			// aapt resource value: 0x7f0c007d
			public const int Purple = 2131492989;
			
			// aapt resource value: 0x7f0c007e
			public const int Purple_Half_Transperent = 2131492990;
			
			// aapt resource value: 0x7f0c007f
			public const int Red = 2131492991;
			
			// aapt resource value: 0x7f0c0080
			public const int RedStatusColor = 2131492992;
			
			// aapt resource value: 0x7f0c0081
			public const int TabPressedColor = 2131492993;
			
			// aapt resource value: 0x7f0c0082
			public const int TextBlackColor = 2131492994;
			
			// aapt resource value: 0x7f0c0083
			public const int TextBlueColor = 2131492995;
			
			// aapt resource value: 0x7f0c0084
			public const int TextGrayColor = 2131492996;
			
			// aapt resource value: 0x7f0c0085
			public const int TextLightBlueColor = 2131492997;
			
			// aapt resource value: 0x7f0c0086
			public const int TextLightBlueColorPressed = 2131492998;
			
			// aapt resource value: 0x7f0c0087
			public const int TextLightGrayColor = 2131492999;
			
			// aapt resource value: 0x7f0c0088
			public const int TextWhiteColor = 2131493000;
			
			// aapt resource value: 0x7f0c0089
			public const int ToolBarColor = 2131493001;
			
			// aapt resource value: 0x7f0c008a
			public const int ToolBarColorHalfTransperent = 2131493002;
			
			// aapt resource value: 0x7f0c008b
			public const int Twitter_Logo_Blue = 2131493003;
			
			// aapt resource value: 0x7f0c008c
			public const int Twitter_Verified_Blue = 2131493004;
			
			// aapt resource value: 0x7f0c008d
			public const int YellowStatusColor = 2131493005;
			
			// aapt resource value: 0x7f0c00de
			public const int abc_background_cache_hint_selector_material_dark = 2131493086;
			
			// aapt resource value: 0x7f0c00df
			public const int abc_background_cache_hint_selector_material_light = 2131493087;
			
			// aapt resource value: 0x7f0c00e0
			public const int abc_btn_colored_borderless_text_material = 2131493088;
			
			// aapt resource value: 0x7f0c00e1
			public const int abc_btn_colored_text_material = 2131493089;
			
			// aapt resource value: 0x7f0c00e2
			public const int abc_color_highlight_material = 2131493090;
			
			// aapt resource value: 0x7f0c00e3
			public const int abc_hint_foreground_material_dark = 2131493091;
			
			// aapt resource value: 0x7f0c00e4
			public const int abc_hint_foreground_material_light = 2131493092;
			
			// aapt resource value: 0x7f0c000c
			public const int abc_input_method_navigation_guard = 2131492876;
			
			// aapt resource value: 0x7f0c00e5
			public const int abc_primary_text_disable_only_material_dark = 2131493093;
			
			// aapt resource value: 0x7f0c00e6
			public const int abc_primary_text_disable_only_material_light = 2131493094;
			
			// aapt resource value: 0x7f0c00e7
			public const int abc_primary_text_material_dark = 2131493095;
			
			// aapt resource value: 0x7f0c00e8
			public const int abc_primary_text_material_light = 2131493096;
			
			// aapt resource value: 0x7f0c00e9
			public const int abc_search_url_text = 2131493097;
			
			// aapt resource value: 0x7f0c000d
			public const int abc_search_url_text_normal = 2131492877;
			
			// aapt resource value: 0x7f0c000e
			public const int abc_search_url_text_pressed = 2131492878;
			
			// aapt resource value: 0x7f0c000f
			public const int abc_search_url_text_selected = 2131492879;
			
			// aapt resource value: 0x7f0c00ea
			public const int abc_secondary_text_material_dark = 2131493098;
			
			// aapt resource value: 0x7f0c00eb
			public const int abc_secondary_text_material_light = 2131493099;
			
			// aapt resource value: 0x7f0c00ec
			public const int abc_tint_btn_checkable = 2131493100;
			
			// aapt resource value: 0x7f0c00ed
			public const int abc_tint_default = 2131493101;
			
			// aapt resource value: 0x7f0c00ee
			public const int abc_tint_edittext = 2131493102;
			
			// aapt resource value: 0x7f0c00ef
			public const int abc_tint_seek_thumb = 2131493103;
			
			// aapt resource value: 0x7f0c00f0
			public const int abc_tint_spinner = 2131493104;
			
			// aapt resource value: 0x7f0c00f1
			public const int abc_tint_switch_track = 2131493105;
			
			// aapt resource value: 0x7f0c0010
			public const int accent_material_dark = 2131492880;
			
			// aapt resource value: 0x7f0c0011
			public const int accent_material_light = 2131492881;
			
			// aapt resource value: 0x7f0c008e
			public const int accent_orange_color = 2131493006;
			
			// aapt resource value: 0x7f0c0012
			public const int background_floating_material_dark = 2131492882;
			
			// aapt resource value: 0x7f0c0013
			public const int background_floating_material_light = 2131492883;
			
			// aapt resource value: 0x7f0c0014
			public const int background_material_dark = 2131492884;
			
			// aapt resource value: 0x7f0c0015
			public const int background_material_light = 2131492885;
			
			// aapt resource value: 0x7f0c00b4
			public const int battleshipGrey = 2131493044;
			
			// aapt resource value: 0x7f0c008f
			public const int bg_new_messages = 2131493007;
			
			// aapt resource value: 0x7f0c00ab
			public const int blue = 2131493035;
			
			// aapt resource value: 0x7f0c0016
			public const int bright_foreground_disabled_material_dark = 2131492886;
			
			// aapt resource value: 0x7f0c0017
			public const int bright_foreground_disabled_material_light = 2131492887;
			
			// aapt resource value: 0x7f0c0018
			public const int bright_foreground_inverse_material_dark = 2131492888;
			
			// aapt resource value: 0x7f0c0019
			public const int bright_foreground_inverse_material_light = 2131492889;
			
			// aapt resource value: 0x7f0c001a
			public const int bright_foreground_material_dark = 2131492890;
			
			// aapt resource value: 0x7f0c001b
			public const int bright_foreground_material_light = 2131492891;
			
			// aapt resource value: 0x7f0c001c
			public const int button_material_dark = 2131492892;
			
			// aapt resource value: 0x7f0c001d
			public const int button_material_light = 2131492893;
			
			// aapt resource value: 0x7f0c0008
			public const int cardview_dark_background = 2131492872;
			
			// aapt resource value: 0x7f0c0009
			public const int cardview_light_background = 2131492873;
			
			// aapt resource value: 0x7f0c000a
			public const int cardview_shadow_end_color = 2131492874;
			
			// aapt resource value: 0x7f0c000b
			public const int cardview_shadow_start_color = 2131492875;
			
			// aapt resource value: 0x7f0c00b8
			public const int cellBackground = 2131493048;
			
			// aapt resource value: 0x7f0c00c3
			public const int chatBackground = 2131493059;
			
			// aapt resource value: 0x7f0c0090
			public const int color_active_tab = 2131493008;
			
			// aapt resource value: 0x7f0c00f2
			public const int common_google_signin_btn_text_dark = 2131493106;
			
			// aapt resource value: 0x7f0c0000
			public const int common_google_signin_btn_text_dark_default = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int common_google_signin_btn_text_dark_disabled = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int common_google_signin_btn_text_dark_focused = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int common_google_signin_btn_text_dark_pressed = 2131492867;
			
			// aapt resource value: 0x7f0c00f3
			public const int common_google_signin_btn_text_light = 2131493107;
			
			// aapt resource value: 0x7f0c0004
			public const int common_google_signin_btn_text_light_default = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int common_google_signin_btn_text_light_disabled = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int common_google_signin_btn_text_light_focused = 2131492870;
			
			// aapt resource value: 0x7f0c0007
			public const int common_google_signin_btn_text_light_pressed = 2131492871;
			
			// aapt resource value: 0x7f0c00f4
			public const int common_google_signin_btn_tint = 2131493108;
			
			// aapt resource value: 0x7f0c00b5
			public const int coolGray = 2131493045;
			
			// aapt resource value: 0x7f0c00b2
			public const int darkGray = 2131493042;
			
			// aapt resource value: 0x7f0c00b6
			public const int darkGray666666 = 2131493046;
			
			// aapt resource value: 0x7f0c00aa
			public const int darkblue = 2131493034;
			
			// aapt resource value: 0x7f0c00ca
			public const int default_circle_indicator_fill_color = 2131493066;
			
			// aapt resource value: 0x7f0c00cb
			public const int default_circle_indicator_page_color = 2131493067;
			
			// aapt resource value: 0x7f0c00cc
			public const int default_circle_indicator_stroke_color = 2131493068;
			
			// aapt resource value: 0x7f0c00cd
			public const int default_line_indicator_selected_color = 2131493069;
			
			// aapt resource value: 0x7f0c00ce
			public const int default_line_indicator_unselected_color = 2131493070;
			
			// aapt resource value: 0x7f0c00cf
			public const int default_title_indicator_footer_color = 2131493071;
			
			// aapt resource value: 0x7f0c00d0
			public const int default_title_indicator_selected_color = 2131493072;
			
			// aapt resource value: 0x7f0c00d1
			public const int default_title_indicator_text_color = 2131493073;
			
			// aapt resource value: 0x7f0c00d2
			public const int default_underline_indicator_selected_color = 2131493074;
			
			// aapt resource value: 0x7f0c0049
			public const int design_bottom_navigation_shadow_color = 2131492937;
			
			// aapt resource value: 0x7f0c004a
			public const int design_default_color_primary = 2131492938;
			
			// aapt resource value: 0x7f0c004b
			public const int design_default_color_primary_dark = 2131492939;
			
			// aapt resource value: 0x7f0c00f5
			public const int design_error = 2131493109;
			
			// aapt resource value: 0x7f0c004c
			public const int design_fab_shadow_end_color = 2131492940;
			
			// aapt resource value: 0x7f0c004d
			public const int design_fab_shadow_mid_color = 2131492941;
			
			// aapt resource value: 0x7f0c004e
			public const int design_fab_shadow_start_color = 2131492942;
			
			// aapt resource value: 0x7f0c004f
			public const int design_fab_stroke_end_inner_color = 2131492943;
			
			// aapt resource value: 0x7f0c0050
			public const int design_fab_stroke_end_outer_color = 2131492944;
			
			// aapt resource value: 0x7f0c0051
			public const int design_fab_stroke_top_inner_color = 2131492945;
			
			// aapt resource value: 0x7f0c0052
			public const int design_fab_stroke_top_outer_color = 2131492946;
			
			// aapt resource value: 0x7f0c0053
			public const int design_snackbar_background_color = 2131492947;
			
			// aapt resource value: 0x7f0c00f6
			public const int design_tint_password_toggle = 2131493110;
			
			// aapt resource value: 0x7f0c001e
			public const int dim_foreground_disabled_material_dark = 2131492894;
			
			// aapt resource value: 0x7f0c001f
			public const int dim_foreground_disabled_material_light = 2131492895;
			
			// aapt resource value: 0x7f0c0020
			public const int dim_foreground_material_dark = 2131492896;
			
			// aapt resource value: 0x7f0c0021
			public const int dim_foreground_material_light = 2131492897;
			
			// aapt resource value: 0x7f0c00b9
			public const int divider = 2131493049;
			
			// aapt resource value: 0x7f0c00b3
			public const int dusk = 2131493043;
			
			// aapt resource value: 0x7f0c0022
			public const int error_color_material_dark = 2131492898;
			
			// aapt resource value: 0x7f0c0023
			public const int error_color_material_light = 2131492899;
			
			// aapt resource value: 0x7f0c00a8
			public const int foggyBlue = 2131493032;
			
			// aapt resource value: 0x7f0c0024
			public const int foreground_material_dark = 2131492900;
			
			// aapt resource value: 0x7f0c0025
			public const int foreground_material_light = 2131492901;
			
			// aapt resource value: 0x7f0c0091
			public const int grayNormalColor = 2131493009;
			
			// aapt resource value: 0x7f0c00db
			public const int gray_holo_dark = 2131493083;
			
			// aapt resource value: 0x7f0c00dc
			public const int gray_holo_light = 2131493084;
			
			// aapt resource value: 0x7f0c0092
			public const int header_separator = 2131493010;
			
			// aapt resource value: 0x7f0c0026
			public const int highlighted_text_material_dark = 2131492902;
			
			// aapt resource value: 0x7f0c0027
			public const int highlighted_text_material_light = 2131492903;
			
			// aapt resource value: 0x7f0c0093
			public const int hint_active = 2131493011;
			
			// aapt resource value: 0x7f0c0094
			public const int hint_color = 2131493012;
			
			// aapt resource value: 0x7f0c00dd
			public const int ic_launcher_background = 2131493085;
			
			// aapt resource value: 0x7f0c00bd
			public const int inputMessageBackground = 2131493053;
			
			// aapt resource value: 0x7f0c00c1
			public const int inputMessageDateColor = 2131493057;
			
			// aapt resource value: 0x7f0c00bf
			public const int inputMessageTextColor = 2131493055;
			
			// aapt resource value: 0x7f0c00a9
			public const int lightBlue = 2131493033;
			
			// aapt resource value: 0x7f0c00b1
			public const int lightGray = 2131493041;
			
			// aapt resource value: 0x7f0c0095
			public const int login_menu_bg = 2131493013;
			
			// aapt resource value: 0x7f0c0096
			public const int login_toolbar_color = 2131493014;
			
			// aapt resource value: 0x7f0c00bc
			public const int mainPageBackground = 2131493052;
			
			// aapt resource value: 0x7f0c0028
			public const int material_blue_grey_800 = 2131492904;
			
			// aapt resource value: 0x7f0c0029
			public const int material_blue_grey_900 = 2131492905;
			
			// aapt resource value: 0x7f0c002a
			public const int material_blue_grey_950 = 2131492906;
			
			// aapt resource value: 0x7f0c002b
			public const int material_deep_teal_200 = 2131492907;
			
			// aapt resource value: 0x7f0c002c
			public const int material_deep_teal_500 = 2131492908;
			
			// aapt resource value: 0x7f0c002d
			public const int material_grey_100 = 2131492909;
			
			// aapt resource value: 0x7f0c002e
			public const int material_grey_300 = 2131492910;
			
			// aapt resource value: 0x7f0c002f
			public const int material_grey_50 = 2131492911;
			
			// aapt resource value: 0x7f0c0030
			public const int material_grey_600 = 2131492912;
			
			// aapt resource value: 0x7f0c0031
			public const int material_grey_800 = 2131492913;
			
			// aapt resource value: 0x7f0c0032
			public const int material_grey_850 = 2131492914;
			
			// aapt resource value: 0x7f0c0033
			public const int material_grey_900 = 2131492915;
			
			// aapt resource value: 0x7f0c00f7
			public const int mtrl_bottom_nav_colored_item_tint = 2131493111;
			
			// aapt resource value: 0x7f0c00f8
			public const int mtrl_bottom_nav_item_tint = 2131493112;
			
			// aapt resource value: 0x7f0c0054
			public const int mtrl_btn_bg_color_disabled = 2131492948;
			
			// aapt resource value: 0x7f0c00f9
			public const int mtrl_btn_bg_color_selector = 2131493113;
			
			// aapt resource value: 0x7f0c00fa
			public const int mtrl_btn_ripple_color = 2131493114;
			
			// aapt resource value: 0x7f0c00fb
			public const int mtrl_btn_stroke_color_selector = 2131493115;
			
			// aapt resource value: 0x7f0c00fc
			public const int mtrl_btn_text_btn_ripple_color = 2131493116;
			
			// aapt resource value: 0x7f0c0055
			public const int mtrl_btn_text_color_disabled = 2131492949;
			
			// aapt resource value: 0x7f0c00fd
			public const int mtrl_btn_text_color_selector = 2131493117;
			
			// aapt resource value: 0x7f0c0056
			public const int mtrl_btn_transparent_bg_color = 2131492950;
			
			// aapt resource value: 0x7f0c00fe
			public const int mtrl_chip_background_color = 2131493118;
			
			// aapt resource value: 0x7f0c00ff
			public const int mtrl_chip_close_icon_tint = 2131493119;
			
			// aapt resource value: 0x7f0c0100
			public const int mtrl_chip_ripple_color = 2131493120;
			
			// aapt resource value: 0x7f0c0101
			public const int mtrl_chip_text_color = 2131493121;
			
			// aapt resource value: 0x7f0c0102
			public const int mtrl_fab_ripple_color = 2131493122;
			
			// aapt resource value: 0x7f0c0057
			public const int mtrl_scrim_color = 2131492951;
			
			// aapt resource value: 0x7f0c0103
			public const int mtrl_tabs_colored_ripple_color = 2131493123;
			
			// aapt resource value: 0x7f0c0104
			public const int mtrl_tabs_icon_color_selector = 2131493124;
			
			// aapt resource value: 0x7f0c0105
			public const int mtrl_tabs_icon_color_selector_colored = 2131493125;
			
			// aapt resource value: 0x7f0c0106
			public const int mtrl_tabs_legacy_text_color_selector = 2131493126;
			
			// aapt resource value: 0x7f0c0107
			public const int mtrl_tabs_ripple_color = 2131493127;
			
			// aapt resource value: 0x7f0c0108
			public const int mtrl_text_btn_text_color_selector = 2131493128;
			
			// aapt resource value: 0x7f0c0058
			public const int mtrl_textinput_default_box_stroke_color = 2131492952;
			
			// aapt resource value: 0x7f0c0059
			public const int mtrl_textinput_disabled_color = 2131492953;
			
			// aapt resource value: 0x7f0c005a
			public const int mtrl_textinput_filled_box_default_background_color = 2131492954;
			
			// aapt resource value: 0x7f0c005b
			public const int mtrl_textinput_hovered_box_stroke_color = 2131492955;
			
			// aapt resource value: 0x7f0c0097
			public const int new_google_button_color = 2131493015;
			
			// aapt resource value: 0x7f0c005c
			public const int notification_action_color_filter = 2131492956;
			
			// aapt resource value: 0x7f0c005d
			public const int notification_icon_bg_color = 2131492957;
			
			// aapt resource value: 0x7f0c0048
			public const int notification_material_background_media_default_color = 2131492936;
			
			// aapt resource value: 0x7f0c0098
			public const int other_pressed = 2131493016;
			
			// aapt resource value: 0x7f0c00be
			public const int outputMessageBackground = 2131493054;
			
			// aapt resource value: 0x7f0c00c2
			public const int outputMessageDateColor = 2131493058;
			
			// aapt resource value: 0x7f0c00c0
			public const int outputMessageTextColor = 2131493056;
			
			// aapt resource value: 0x7f0c00ad
			public const int pink = 2131493037;
			
			// aapt resource value: 0x7f0c0034
			public const int primary_dark_material_dark = 2131492916;
			
			// aapt resource value: 0x7f0c0035
			public const int primary_dark_material_light = 2131492917;
			
			// aapt resource value: 0x7f0c0036
			public const int primary_material_dark = 2131492918;
			
			// aapt resource value: 0x7f0c0037
			public const int primary_material_light = 2131492919;
			
			// aapt resource value: 0x7f0c0038
			public const int primary_text_default_material_dark = 2131492920;
			
			// aapt resource value: 0x7f0c0039
			public const int primary_text_default_material_light = 2131492921;
			
			// aapt resource value: 0x7f0c003a
			public const int primary_text_disabled_material_dark = 2131492922;
			
			// aapt resource value: 0x7f0c003b
			public const int primary_text_disabled_material_light = 2131492923;
			
			// aapt resource value: 0x7f0c00c8
			public const int radio_button_selected_color = 2131493064;
			
			// aapt resource value: 0x7f0c00c9
			public const int radio_button_unselected_color = 2131493065;
			
			// aapt resource value: 0x7f0c0099
			public const int recovery_password_pressed = 2131493017;
			
			// aapt resource value: 0x7f0c009a
			public const int resent_email_code_color = 2131493018;
			
			// aapt resource value: 0x7f0c003c
			public const int ripple_material_dark = 2131492924;
			
			// aapt resource value: 0x7f0c003d
			public const int ripple_material_light = 2131492925;
			
			// aapt resource value: 0x7f0c003e
			public const int secondary_text_default_material_dark = 2131492926;
			
			// aapt resource value: 0x7f0c003f
			public const int secondary_text_default_material_light = 2131492927;
			
			// aapt resource value: 0x7f0c0040
			public const int secondary_text_disabled_material_dark = 2131492928;
			
			// aapt resource value: 0x7f0c0041
			public const int secondary_text_disabled_material_light = 2131492929;
			
			// aapt resource value: 0x7f0c0042
			public const int switch_thumb_disabled_material_dark = 2131492930;
			
			// aapt resource value: 0x7f0c0043
			public const int switch_thumb_disabled_material_light = 2131492931;
			
			// aapt resource value: 0x7f0c0109
			public const int switch_thumb_material_dark = 2131493129;
			
			// aapt resource value: 0x7f0c010a
			public const int switch_thumb_material_light = 2131493130;
			
			// aapt resource value: 0x7f0c0044
			public const int switch_thumb_normal_material_dark = 2131492932;
			
			// aapt resource value: 0x7f0c0045
			public const int switch_thumb_normal_material_light = 2131492933;
			
			// aapt resource value: 0x7f0c00c4
			public const int tab_color_normal = 2131493060;
			
			// aapt resource value: 0x7f0c00c5
			public const int tab_color_selected = 2131493061;
			
			// aapt resource value: 0x7f0c010b
			public const int tc_contact_id_text_color = 2131493131;
			
			// aapt resource value: 0x7f0c010c
			public const int tc_contact_name_text_color = 2131493132;
			
			// aapt resource value: 0x7f0c00ae
			public const int textColorDark = 2131493038;
			
			// aapt resource value: 0x7f0c00af
			public const int textColorLight = 2131493039;
			
			// aapt resource value: 0x7f0c00b0
			public const int textHintColor = 2131493040;
			
			// aapt resource value: 0x7f0c00ba
			public const int textOnBlueButton = 2131493050;
			
			// aapt resource value: 0x7f0c00bb
			public const int textOnPinkButton = 2131493051;
			
			// aapt resource value: 0x7f0c009b
			public const int theme_blue_normal = 2131493019;
			
			// aapt resource value: 0x7f0c009c
			public const int theme_blue_pressed = 2131493020;
			
			// aapt resource value: 0x7f0c009d
			public const int theme_green_normal = 2131493021;
			
			// aapt resource value: 0x7f0c009e
			public const int theme_green_pressed = 2131493022;
			
			// aapt resource value: 0x7f0c009f
			public const int theme_red_normal = 2131493023;
			
			// aapt resource value: 0x7f0c00a0
			public const int theme_red_pressed = 2131493024;
			
			// aapt resource value: 0x7f0c00a1
			public const int theme_yellow_normal = 2131493025;
			
			// aapt resource value: 0x7f0c00a2
			public const int theme_yellow_pressed = 2131493026;
			
			// aapt resource value: 0x7f0c00c6
			public const int toolbarTitleColor = 2131493062;
			
			// aapt resource value: 0x7f0c0046
			public const int tooltip_background_dark = 2131492934;
			
			// aapt resource value: 0x7f0c0047
			public const int tooltip_background_light = 2131492935;
			
			// aapt resource value: 0x7f0c00a3
			public const int transparent20 = 2131493027;
			
			// aapt resource value: 0x7f0c00a4
			public const int tv_button_preference_focused = 2131493028;
			
			// aapt resource value: 0x7f0c00a5
			public const int tv_dialer_list_color = 2131493029;
			
			// aapt resource value: 0x7f0c00a6
			public const int tv_main_text_color = 2131493030;
			
			// aapt resource value: 0x7f0c00a7
			public const int tv_second_social_button_background_color_focused = 2131493031;
			
			// aapt resource value: 0x7f0c00d3
			public const int vpi__background_holo_dark = 2131493075;
			
			// aapt resource value: 0x7f0c00d4
			public const int vpi__background_holo_light = 2131493076;
			
			// aapt resource value: 0x7f0c00d5
			public const int vpi__bright_foreground_disabled_holo_dark = 2131493077;
			
			// aapt resource value: 0x7f0c00d6
			public const int vpi__bright_foreground_disabled_holo_light = 2131493078;
			
			// aapt resource value: 0x7f0c00d7
			public const int vpi__bright_foreground_holo_dark = 2131493079;
			
			// aapt resource value: 0x7f0c00d8
			public const int vpi__bright_foreground_holo_light = 2131493080;
			
			// aapt resource value: 0x7f0c00d9
			public const int vpi__bright_foreground_inverse_holo_dark = 2131493081;
			
			// aapt resource value: 0x7f0c00da
			public const int vpi__bright_foreground_inverse_holo_light = 2131493082;
			
			// aapt resource value: 0x7f0c010d
			public const int vpi__dark_theme = 2131493133;
			
			// aapt resource value: 0x7f0c010e
			public const int vpi__light_theme = 2131493134;
			
			// aapt resource value: 0x7f0c00ac
			public const int white = 2131493036;
			
			// aapt resource value: 0x7f0c00c7
			public const int white_tint = 2131493063;
			
			// aapt resource value: 0x7f0c00b7
			public const int windowBackground = 2131493047;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
	}
}
#pragma warning restore 1591
