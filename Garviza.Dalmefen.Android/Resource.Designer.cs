#pragma warning disable 1591

namespace Garviza.Dalmefen.Android
{
	/// <summary>AUTO-GENERATED Resource. DO NOT MODIFY.</summary>
	public partial class Resource
	{
		public partial class Animation
		{

			// aapt resource value: 2131034112
			public const int abc_fade_in = 2131034112;

			// aapt resource value: 2131034113
			public const int abc_fade_out = 2131034113;

			// aapt resource value: 2131034114
			public const int abc_grow_fade_in_from_bottom = 2131034114;

			// aapt resource value: 2131034115
			public const int abc_popup_enter = 2131034115;

			// aapt resource value: 2131034116
			public const int abc_popup_exit = 2131034116;

			// aapt resource value: 2131034117
			public const int abc_shrink_fade_out_from_bottom = 2131034117;

			// aapt resource value: 2131034118
			public const int abc_slide_in_bottom = 2131034118;

			// aapt resource value: 2131034119
			public const int abc_slide_in_top = 2131034119;

			// aapt resource value: 2131034120
			public const int abc_slide_out_bottom = 2131034120;

			// aapt resource value: 2131034121
			public const int abc_slide_out_top = 2131034121;

			// aapt resource value: 2131034122
			public const int abc_tooltip_enter = 2131034122;

			// aapt resource value: 2131034123
			public const int abc_tooltip_exit = 2131034123;

			// aapt resource value: 2131034124
			public const int design_bottom_sheet_slide_in = 2131034124;

			// aapt resource value: 2131034125
			public const int design_bottom_sheet_slide_out = 2131034125;

			// aapt resource value: 2131034126
			public const int design_snackbar_in = 2131034126;

			// aapt resource value: 2131034127
			public const int design_snackbar_out = 2131034127;

			// aapt resource value: 2131034128
			public const int tc_call_anim_fade_in = 2131034128;

			// aapt resource value: 2131034129
			public const int tc_call_anim_fade_out = 2131034129;

			// aapt resource value: 2131034130
			public const int tc_zoom_enter = 2131034130;

			// aapt resource value: 2131034131
			public const int tc_zoom_exit = 2131034131;
			
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation()
			{
			}
		}
		
		public partial class Animator
		{

			// aapt resource value: 2131099648
			public const int design_appbar_state_list_animator = 2131099648;

			// aapt resource value: 2131099649
			public const int design_fab_hide_motion_spec = 2131099649;

			// aapt resource value: 2131099650
			public const int design_fab_show_motion_spec = 2131099650;

			// aapt resource value: 2131099651
			public const int mtrl_btn_state_list_anim = 2131099651;

			// aapt resource value: 2131099652
			public const int mtrl_btn_unelevated_state_list_anim = 2131099652;

			// aapt resource value: 2131099653
			public const int mtrl_chip_state_list_anim = 2131099653;

			// aapt resource value: 2131099654
			public const int mtrl_fab_hide_motion_spec = 2131099654;

			// aapt resource value: 2131099655
			public const int mtrl_fab_show_motion_spec = 2131099655;

			// aapt resource value: 2131099656
			public const int mtrl_fab_transformation_sheet_collapse_spec = 2131099656;

			// aapt resource value: 2131099657
			public const int mtrl_fab_transformation_sheet_expand_spec = 2131099657;
			
			static Animator()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animator()
			{
			}
		}
		
		public partial class Array
		{

			// aapt resource value: 2131820554
			public const int anti_banding_params = 2131820554;

			// aapt resource value: 2131820555
			public const int arr__built_in_camera_turn_angle_text = 2131820555;

			// aapt resource value: 2131820552
			public const int arr__external_camera_turn_angle_text = 2131820552;

			// aapt resource value: 2131820544
			public const int arr_allow_show_video_policy_text = 2131820544;

			// aapt resource value: 2131820556
			public const int arr_allow_show_video_policy_values = 2131820556;

			// aapt resource value: 2131820557
			public const int arr_allow_video_external_camera_turn_angle = 2131820557;

			// aapt resource value: 2131820545
			public const int arr_allow_video_recording_policy_text = 2131820545;

			// aapt resource value: 2131820558
			public const int arr_allow_video_recording_policy_values = 2131820558;

			// aapt resource value: 2131820559
			public const int arr_build_in_cam_turn_angle = 2131820559;

			// aapt resource value: 2131820560
			public const int arr_camera2_hardware_level = 2131820560;

			// aapt resource value: 2131820546
			public const int arr_contact_list_click_action_text = 2131820546;

			// aapt resource value: 2131820561
			public const int arr_contact_list_click_action_values = 2131820561;

			// aapt resource value: 2131820547
			public const int arr_contact_list_types_text = 2131820547;

			// aapt resource value: 2131820562
			public const int arr_contact_list_types_values = 2131820562;

			// aapt resource value: 2131820563
			public const int arr_echo_cancel_type_text = 2131820563;

			// aapt resource value: 2131820564
			public const int arr_echo_cancel_type_values = 2131820564;

			// aapt resource value: 2131820548
			public const int arr_echocancellation_text = 2131820548;

			// aapt resource value: 2131820565
			public const int arr_echocancellation_values = 2131820565;

			// aapt resource value: 2131820566
			public const int arr_image_rotate_values = 2131820566;

			// aapt resource value: 2131820549
			public const int arr_network_usage_text = 2131820549;

			// aapt resource value: 2131820567
			public const int arr_network_usage_values = 2131820567;

			// aapt resource value: 2131820550
			public const int arr_network_with_telephony_usage_text = 2131820550;

			// aapt resource value: 2131820568
			public const int arr_network_with_telephony_usage_values = 2131820568;

			// aapt resource value: 2131820569
			public const int arr_vibration_mode_values = 2131820569;

			// aapt resource value: 2131820553
			public const int arr_video_encoder_text = 2131820553;

			// aapt resource value: 2131820570
			public const int arr_video_encoder_values = 2131820570;

			// aapt resource value: 2131820571
			public const int arr_video_types = 2131820571;

			// aapt resource value: 2131820551
			public const int arr_video_types_entries = 2131820551;

			// aapt resource value: 2131820572
			public const int call_history_call_types = 2131820572;

			// aapt resource value: 2131820573
			public const int call_history_filter_items = 2131820573;

			// aapt resource value: 2131820574
			public const int call_types_titles = 2131820574;

			// aapt resource value: 2131820575
			public const int login_menu_ids = 2131820575;

			// aapt resource value: 2131820576
			public const int login_menu_titles = 2131820576;

			// aapt resource value: 2131820577
			public const int main_menu_ids = 2131820577;

			// aapt resource value: 2131820578
			public const int main_menu_items = 2131820578;
			
			static Array()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array()
			{
			}
		}
	}
}
#pragma warning restore 1591
