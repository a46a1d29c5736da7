#pragma warning disable 1591

namespace Garviza.Dalmefen.Android {
	
	
	/// <summary>
	///  Сгенерированный класс со всеми ресурсами, встроенными в проект.
	///  Переименование этого класса или изменение его пространства имен приведет к неработоспособности дизайнера.
	/// </summary>
	public partial class Resource {
		
		public class Layout {
			
			// aapt resource value: 0x7f040000
			public const int abc_action_bar_title_item = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_action_bar_up_container = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int abc_action_menu_item_layout = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int abc_action_menu_layout = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abc_action_mode_bar = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abc_action_mode_close_item_material = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int abc_activity_chooser_view = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int abc_activity_chooser_view_list_item = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int abc_alert_dialog_button_bar_material = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int abc_alert_dialog_material = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int abc_alert_dialog_title_material = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int abc_cascading_menu_item_layout = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int abc_dialog_title_material = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int abc_expanded_menu_layout = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int abc_list_menu_item_checkbox = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int abc_list_menu_item_icon = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int abc_list_menu_item_layout = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int abc_list_menu_item_radio = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int abc_popup_menu_header_item_layout = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int abc_popup_menu_item_layout = 2130968595;
			
			// aapt resource value: 0x7f040014
			public const int abc_screen_content_include = 2130968596;
			
			// aapt resource value: 0x7f040015
			public const int abc_screen_simple = 2130968597;
			
			// aapt resource value: 0x7f040016
			public const int abc_screen_simple_overlay_action_mode = 2130968598;
			
			// aapt resource value: 0x7f040017
			public const int abc_screen_toolbar = 2130968599;
			
			// aapt resource value: 0x7f040018
			public const int abc_search_dropdown_item_icons_2line = 2130968600;
			
			// aapt resource value: 0x7f040019
			public const int abc_search_view = 2130968601;
			
			// aapt resource value: 0x7f04001a
			public const int abc_select_dialog_material = 2130968602;
			
			// aapt resource value: 0x7f04001b
			public const int abc_tooltip = 2130968603;
			
			// aapt resource value: 0x7f04001c
			public const int Cell_BotButton = 2130968604;
			
			// aapt resource value: 0x7f04001d
			public const int Cell_BotCheckBox = 2130968605;
			
			// aapt resource value: 0x7f04001e
			public const int Cell_BotControlGroup = 2130968606;
			
			// aapt resource value: 0x7f04001f
			public const int Cell_BotPanelButton = 2130968607;
			
			// aapt resource value: 0x7f040020
			public const int Cell_BotText = 2130968608;
			
			// aapt resource value: 0x7f040021
			public const int Cell_ClinicDistrict = 2130968609;
			
			// aapt resource value: 0x7f040022
			public const int Cell_DatePicker = 2130968610;
			
			// aapt resource value: 0x7f040023
			public const int Cell_DividerWithLabel = 2130968611;
			
			// aapt resource value: 0x7f040024
			public const int Cell_FillDivider = 2130968612;
			
			// aapt resource value: 0x7f040025
			public const int Cell_GenderChoise = 2130968613;
			
			// aapt resource value: 0x7f040026
			public const int Cell_InputAttachment = 2130968614;
			
			// aapt resource value: 0x7f040027
			public const int Cell_InputImage = 2130968615;
			
			// aapt resource value: 0x7f040028
			public const int Cell_InputMessage = 2130968616;
			
			// aapt resource value: 0x7f040029
			public const int Cell_InputMessageWithButton = 2130968617;
			
			// aapt resource value: 0x7f04002a
			public const int Cell_InputQuotes = 2130968618;
			
			// aapt resource value: 0x7f04002b
			public const int Cell_ItemWithButton = 2130968619;
			
			// aapt resource value: 0x7f04002c
			public const int Cell_MedService = 2130968620;
			
			// aapt resource value: 0x7f04002d
			public const int Cell_OutputAttachment = 2130968621;
			
			// aapt resource value: 0x7f04002e
			public const int Cell_OutputImage = 2130968622;
			
			// aapt resource value: 0x7f04002f
			public const int Cell_OutputMessage = 2130968623;
			
			// aapt resource value: 0x7f040030
			public const int Cell_OutputQuotes = 2130968624;
			
			// aapt resource value: 0x7f040031
			public const int Cell_PersonalDataEdit = 2130968625;
			
			// aapt resource value: 0x7f040032
			public const int Cell_RegionTitle = 2130968626;
			
			// aapt resource value: 0x7f040033
			public const int Cell_ScheduleTime = 2130968627;
			
			// aapt resource value: 0x7f040034
			public const int Cell_ShortInfo = 2130968628;
			
			// aapt resource value: 0x7f040035
			public const int Cell_SingleTitle = 2130968629;
			
			// aapt resource value: 0x7f040036
			public const int Cell_SingleTitleWithImage = 2130968630;
			
			// aapt resource value: 0x7f040037
			public const int Cell_TimePicker = 2130968631;
			
			// aapt resource value: 0x7f040038
			public const int Cell_TitleAndLabelWithCost = 2130968632;
			
			// aapt resource value: 0x7f040039
			public const int Cell_TitleWithCalendarAndTextField = 2130968633;
			
			// aapt resource value: 0x7f04003a
			public const int Cell_TitleWithIcon = 2130968634;
			
			// aapt resource value: 0x7f04003b
			public const int Cell_TitleWithLabel = 2130968635;
			
			// aapt resource value: 0x7f04003c
			public const int Cell_TitleWithLabel_Flat = 2130968636;
			
			// aapt resource value: 0x7f04003d
			public const int Cell_TitleWithRadioButton_Flat = 2130968637;
			
			// aapt resource value: 0x7f04003e
			public const int Cell_TitleWithTextField = 2130968638;
			
			// aapt resource value: 0x7f04003f
			public const int custom_tab = 2130968639;
			
			// aapt resource value: 0x7f040040
			public const int date_picker = 2130968640;
			
			// aapt resource value: 0x7f040041
			public const int date_picker_container = 2130968641;
			
			// aapt resource value: 0x7f040042
			public const int date_picker_dialog = 2130968642;
			
			// aapt resource value: 0x7f040043
			public const int date_picker_dialog_container = 2130968643;
			
			// aapt resource value: 0x7f040044
			public const int design_bottom_navigation_item = 2130968644;
			
			// aapt resource value: 0x7f040045
			public const int design_bottom_sheet_dialog = 2130968645;
			
			// aapt resource value: 0x7f040046
			public const int design_layout_snackbar = 2130968646;
			
			// aapt resource value: 0x7f040047
			public const int design_layout_snackbar_include = 2130968647;
			
			// aapt resource value: 0x7f040048
			public const int design_layout_tab_icon = 2130968648;
			
			// aapt resource value: 0x7f040049
			public const int design_layout_tab_text = 2130968649;
			
			// aapt resource value: 0x7f04004a
			public const int design_menu_item_action_area = 2130968650;
			
			// aapt resource value: 0x7f04004b
			public const int design_navigation_item = 2130968651;
			
			// aapt resource value: 0x7f04004c
			public const int design_navigation_item_header = 2130968652;
			
			// aapt resource value: 0x7f04004d
			public const int design_navigation_item_separator = 2130968653;
			
			// aapt resource value: 0x7f04004e
			public const int design_navigation_item_subheader = 2130968654;
			
			// aapt resource value: 0x7f04004f
			public const int design_navigation_menu = 2130968655;
			
			// aapt resource value: 0x7f040050
			public const int design_navigation_menu_item = 2130968656;
			
			// aapt resource value: 0x7f040051
			public const int design_text_input_password_icon = 2130968657;
			
			// aapt resource value: 0x7f040052
			public const int Dialog_AttachTypeDialog = 2130968658;
			
			// aapt resource value: 0x7f040053
			public const int Dialog_IncomingCall = 2130968659;
			
			// aapt resource value: 0x7f040054
			public const int Dialog_UserAgreement = 2130968660;
			
			// aapt resource value: 0x7f040055
			public const int EmptyVirtualFooter = 2130968661;
			
			// aapt resource value: 0x7f040056
			public const int Footer_Default = 2130968662;
			
			// aapt resource value: 0x7f040057
			public const int Footer_Filter = 2130968663;
			
			// aapt resource value: 0x7f040058
			public const int fragment_date = 2130968664;
			
			// aapt resource value: 0x7f040059
			public const int fragment_time = 2130968665;
			
			// aapt resource value: 0x7f04005a
			public const int Header_Default = 2130968666;
			
			// aapt resource value: 0x7f04005b
			public const int Header_Filter = 2130968667;
			
			// aapt resource value: 0x7f04005c
			public const int Layout_EmptyView = 2130968668;
			
			// aapt resource value: 0x7f04005d
			public const int Layout_LoadingInicator = 2130968669;
			
			// aapt resource value: 0x7f04005e
			public const int Layout_MainToolbar = 2130968670;
			
			// aapt resource value: 0x7f04005f
			public const int Layout_SearchField = 2130968671;
			
			// aapt resource value: 0x7f040060
			public const int Layout_Toolbar = 2130968672;
			
			// aapt resource value: 0x7f040061
			public const int Layout_TrueConfLoadingIndicator = 2130968673;
			
			// aapt resource value: 0x7f040062
			public const int MarkerWindow_TitleWithLabel = 2130968674;
			
			// aapt resource value: 0x7f040063
			public const int mr_cast_dialog = 2130968675;
			
			// aapt resource value: 0x7f040064
			public const int mr_cast_group_item = 2130968676;
			
			// aapt resource value: 0x7f040065
			public const int mr_cast_group_volume_item = 2130968677;
			
			// aapt resource value: 0x7f040066
			public const int mr_cast_media_metadata = 2130968678;
			
			// aapt resource value: 0x7f040067
			public const int mr_cast_route_item = 2130968679;
			
			// aapt resource value: 0x7f040068
			public const int mr_chooser_dialog = 2130968680;
			
			// aapt resource value: 0x7f040069
			public const int mr_chooser_list_item = 2130968681;
			
			// aapt resource value: 0x7f04006a
			public const int mr_controller_material_dialog_b = 2130968682;
			
			// aapt resource value: 0x7f04006b
			public const int mr_controller_volume_item = 2130968683;
			
			// aapt resource value: 0x7f04006c
			public const int mr_dialog_header_item = 2130968684;
			
			// aapt resource value: 0x7f04006d
			public const int mr_picker_dialog = 2130968685;
			
			// aapt resource value: 0x7f04006e
			public const int mr_picker_route_item = 2130968686;
			
			// aapt resource value: 0x7f04006f
			public const int mr_playback_control = 2130968687;
			
			// aapt resource value: 0x7f040070
			public const int mr_volume_control = 2130968688;
			
			// aapt resource value: 0x7f040071
			public const int mtrl_layout_snackbar = 2130968689;
			
			// aapt resource value: 0x7f040072
			public const int mtrl_layout_snackbar_include = 2130968690;
			
			// aapt resource value: 0x7f040073
			public const int notification_action = 2130968691;
			
			// aapt resource value: 0x7f040074
			public const int notification_action_tombstone = 2130968692;
			
			// aapt resource value: 0x7f040075
			public const int notification_media_action = 2130968693;
			
			// aapt resource value: 0x7f040076
			public const int notification_media_cancel_action = 2130968694;
			
			// aapt resource value: 0x7f040077
			public const int notification_template_big_media = 2130968695;
			
			// aapt resource value: 0x7f040078
			public const int notification_template_big_media_custom = 2130968696;
			
			// aapt resource value: 0x7f040079
			public const int notification_template_big_media_narrow = 2130968697;
			
			// aapt resource value: 0x7f04007a
			public const int notification_template_big_media_narrow_custom = 2130968698;
			
			// aapt resource value: 0x7f04007b
			public const int notification_template_custom_big = 2130968699;
			
			// aapt resource value: 0x7f04007c
			public const int notification_template_icon_group = 2130968700;
			
			// aapt resource value: 0x7f04007d
			public const int notification_template_lines_media = 2130968701;
			
			// aapt resource value: 0x7f04007e
			public const int notification_template_media = 2130968702;
			
			// aapt resource value: 0x7f04007f
			public const int notification_template_media_custom = 2130968703;
			
			// aapt resource value: 0x7f040080
			public const int notification_template_part_chronometer = 2130968704;
			
			// aapt resource value: 0x7f040081
			public const int notification_template_part_time = 2130968705;
			
			// aapt resource value: 0x7f040082
			public const int number_picker_day_month = 2130968706;
			
			// aapt resource value: 0x7f040083
			public const int number_picker_year = 2130968707;
			
			// aapt resource value: 0x7f040084
			public const int Page_AddDms = 2130968708;
			
			// aapt resource value: 0x7f040085
			public const int Page_AddOms = 2130968709;
			
			// aapt resource value: 0x7f040086
			public const int Page_AddReasonCallingDoctor = 2130968710;
			
			// aapt resource value: 0x7f040087
			public const int Page_AddTelephoneNumber = 2130968711;
			
			// aapt resource value: 0x7f040088
			public const int Page_ArchiveServices = 2130968712;
			
			// aapt resource value: 0x7f040089
			public const int Page_AvailableServices = 2130968713;
			
			// aapt resource value: 0x7f04008a
			public const int Page_Chat = 2130968714;
			
			// aapt resource value: 0x7f04008b
			public const int Page_ChildSelection = 2130968715;
			
			// aapt resource value: 0x7f04008c
			public const int Page_CitySelection = 2130968716;
			
			// aapt resource value: 0x7f04008d
			public const int Page_ClinicDistricts = 2130968717;
			
			// aapt resource value: 0x7f04008e
			public const int Page_Consultations = 2130968718;
			
			// aapt resource value: 0x7f04008f
			public const int Page_CreateAccount = 2130968719;
			
			// aapt resource value: 0x7f040090
			public const int Page_DoctorSchedule = 2130968720;
			
			// aapt resource value: 0x7f040091
			public const int Page_EmailLogin = 2130968721;
			
			// aapt resource value: 0x7f040092
			public const int Page_FillPersonalData = 2130968722;
			
			// aapt resource value: 0x7f040093
			public const int Page_IncomingCall = 2130968723;
			
			// aapt resource value: 0x7f040094
			public const int Page_InputForm = 2130968724;
			
			// aapt resource value: 0x7f040095
			public const int Page_Main = 2130968725;
			
			// aapt resource value: 0x7f040096
			public const int Page_MedECard = 2130968726;
			
			// aapt resource value: 0x7f040097
			public const int Page_MedicalOrganizations = 2130968727;
			
			// aapt resource value: 0x7f040098
			public const int Page_MedicalOrganizationsFilter = 2130968728;
			
			// aapt resource value: 0x7f040099
			public const int Page_MedicalOrganizationsInfo = 2130968729;
			
			// aapt resource value: 0x7f04009a
			public const int Page_MedServiceInfo = 2130968730;
			
			// aapt resource value: 0x7f04009b
			public const int Page_MedServices = 2130968731;
			
			// aapt resource value: 0x7f04009c
			public const int Page_PersonalArea = 2130968732;
			
			// aapt resource value: 0x7f04009d
			public const int Page_PersonalData = 2130968733;
			
			// aapt resource value: 0x7f04009e
			public const int Page_Profile = 2130968734;
			
			// aapt resource value: 0x7f04009f
			public const int Page_RegionSelection = 2130968735;
			
			// aapt resource value: 0x7f0400a0
			public const int Page_RestorePassword = 2130968736;
			
			// aapt resource value: 0x7f0400a1
			public const int Page_Selection = 2130968737;
			
			// aapt resource value: 0x7f0400a2
			public const int Page_ServiceConfirm = 2130968738;
			
			// aapt resource value: 0x7f0400a3
			public const int Page_ServicesRenderedList = 2130968739;
			
			// aapt resource value: 0x7f0400a4
			public const int Page_SessionExpired = 2130968740;
			
			// aapt resource value: 0x7f0400a5
			public const int Page_Tabs = 2130968741;
			
			// aapt resource value: 0x7f0400a6
			public const int Page_UpdateApplication = 2130968742;
			
			// aapt resource value: 0x7f0400a7
			public const int Page_WeekdaysPicker = 2130968743;
			
			// aapt resource value: 0x7f0400a8
			public const int select_dialog_item_material = 2130968744;
			
			// aapt resource value: 0x7f0400a9
			public const int select_dialog_multichoice_material = 2130968745;
			
			// aapt resource value: 0x7f0400aa
			public const int select_dialog_singlechoice_material = 2130968746;
			
			// aapt resource value: 0x7f0400ab
			public const int slide_date_time_picker = 2130968747;
			
			// aapt resource value: 0x7f0400ac
			public const int support_simple_spinner_dropdown_item = 2130968748;
			
			// aapt resource value: 0x7f0400ad
			public const int tc_activity_call = 2130968749;
			
			// aapt resource value: 0x7f0400ae
			public const int tc_activity_placecall = 2130968750;
			
			// aapt resource value: 0x7f0400af
			public const int tc_activity_receivecall = 2130968751;
			
			// aapt resource value: 0x7f0400b0
			public const int tc_activity_scheme_helper = 2130968752;
			
			// aapt resource value: 0x7f0400b1
			public const int tc_bg_layout = 2130968753;
			
			// aapt resource value: 0x7f0400b2
			public const int tc_contact_ab = 2130968754;
			
			// aapt resource value: 0x7f0400b3
			public const int tc_contact_menu = 2130968755;
			
			// aapt resource value: 0x7f0400b4
			public const int tc_contact_row_view = 2130968756;
			
			// aapt resource value: 0x7f0400b5
			public const int tc_dialog_slider = 2130968757;
			
			// aapt resource value: 0x7f0400b6
			public const int tc_fragment_add_contacts_to_conference = 2130968758;
			
			// aapt resource value: 0x7f0400b7
			public const int tc_fragment_camera_preview = 2130968759;
			
			// aapt resource value: 0x7f0400b8
			public const int tc_image_list_item = 2130968760;
			
			// aapt resource value: 0x7f0400b9
			public const int tc_menu_dialog = 2130968761;
			
			// aapt resource value: 0x7f0400ba
			public const int tc_notification_template_base = 2130968762;
			
			// aapt resource value: 0x7f0400bb
			public const int tc_rectangle_add_button_view = 2130968763;
			
			// aapt resource value: 0x7f0400bc
			public const int tc_rectangle_user_view = 2130968764;
			
			// aapt resource value: 0x7f0400bd
			public const int tc_user_select_panel_horizontal = 2130968765;
			
			// aapt resource value: 0x7f0400be
			public const int tc_user_select_panel_horizontal_min = 2130968766;
			
			// aapt resource value: 0x7f0400bf
			public const int tc_user_select_panel_vertical = 2130968767;
			
			// aapt resource value: 0x7f0400c0
			public const int tc_user_select_panel_vertical_min = 2130968768;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 0x7f120000
			public const int page_medicalorganizations = 2131886080;
			
			// aapt resource value: 0x7f120001
			public const int page_medicalorganizationsfilter = 2131886081;
			
			// aapt resource value: 0x7f120002
			public const int page_weekdayspicker = 2131886082;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class Mipmap {
			
			// aapt resource value: 0x7f030000
			public const int ic_launcher = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int ic_launcher_foreground = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int ic_launcher_round = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int launch_icon = 2130903043;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public class Raw {
			
			// aapt resource value: 0x7f090000
			public const int tc_busy = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int tc_ic_push_missed_call = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int tc_incom_msg = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int tc_ready_goblin = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int tc_ring = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int tc_wait = 2131296261;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
	}
}
#pragma warning restore 1591
