#pragma warning disable 1591

namespace EvleZo {
	
	
	/// <summary>
	/// Class containing all compiled resource IDs.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		private Resource() {
		}
		
		public partial class Animation {
			
			// aapt resource value: 0x7f010000
			public const int enter_from_left_anim = 2130771968;
			
			// aapt resource value: 0x7f010001
			public const int enter_from_right_anim = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int exit_to_right_anim = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int no_animation = 2130771971;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public partial class Color {
			
			// aapt resource value: 0x7f060000
			public const int brancoPuro = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int colorAccent = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int colorPrimary = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int colorPrimaryDark = 2131099651;
			
			// aapt resource value: 0x7f060004
			public const int color_blanco = 2131099652;
			
			// aapt resource value: 0x7f060005
			public const int color_default_dos = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int color_default_menos_oscuro = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int color_invalido = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int color_stock_invalido = 2131099656;
			
			// aapt resource value: 0x7f060009
			public const int grisColor = 2131099657;
			
			// aapt resource value: 0x7f06000a
			public const int primary = 2131099658;
			
			// aapt resource value: 0x7f06000b
			public const int primaryMedium = 2131099659;
			
			// aapt resource value: 0x7f06000c
			public const int rojoError = 2131099660;
			
			// aapt resource value: 0x7f06000d
			public const int verdeBase = 2131099661;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public partial class Dimension {
			
			// aapt resource value: 0x7f070000
			public const int abc_action_bar_content_inset_material = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int abc_action_bar_content_inset_with_nav = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int abc_action_bar_default_height_material = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int abc_action_bar_default_padding_end_material = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int abc_action_bar_default_padding_start_material = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int abc_action_bar_elevation_material = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int abc_action_bar_icon_vertical_padding_material = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int abc_action_bar_overflow_padding_end_material = 2131165191;
			
			// aapt resource value: 0x7f070008
			public const int abc_action_bar_overflow_padding_start_material = 2131165192;
			
			// aapt resource value: 0x7f070009
			public const int abc_action_bar_progress_bar_size = 2131165193;
			
			// aapt resource value: 0x7f07000a
			public const int abc_action_bar_stacked_max_height = 2131165194;
			
			// aapt resource value: 0x7f07000b
			public const int abc_action_bar_stacked_tab_max_width = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public const int abc_action_bar_subtitle_bottom_margin_material = 2131165196;
			
			// aapt resource value: 0x7f07000d
			public const int abc_action_bar_subtitle_top_margin_material = 2131165197;
			
			// aapt resource value: 0x7f07000e
			public const int abc_action_button_min_height_material = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public const int abc_action_button_min_width_material = 2131165199;
			
			// aapt resource value: 0x7f070010
			public const int abc_action_button_min_width_overflow_material = 2131165200;
			
			// aapt resource value: 0x7f070011
			public const int abc_alert_dialog_button_bar_height = 2131165201;
			
			// aapt resource value: 0x7f070012
			public const int abc_button_inset_horizontal_material = 2131165202;
			
			// aapt resource value: 0x7f070013
			public const int abc_button_inset_vertical_material = 2131165203;
			
			// aapt resource value: 0x7f070014
			public const int abc_button_padding_horizontal_material = 2131165204;
			
			// aapt resource value: 0x7f070015
			public const int abc_button_padding_vertical_material = 2131165205;
			
			// aapt resource value: 0x7f070016
			public const int abc_cascading_menus_min_smallest_width = 2131165206;
			
			// aapt resource value: 0x7f070017
			public const int abc_config_prefDialogWidth = 2131165207;
			
			// aapt resource value: 0x7f070018
			public const int abc_control_corner_material = 2131165208;
			
			// aapt resource value: 0x7f070019
			public const int abc_control_inset_material = 2131165209;
			
			// aapt resource value: 0x7f07001a
			public const int abc_control_padding_material = 2131165210;
			
			// aapt resource value: 0x7f07001b
			public const int abc_dialog_fixed_height_major = 2131165211;
			
			// aapt resource value: 0x7f07001c
			public const int abc_dialog_fixed_height_minor = 2131165212;
			
			// aapt resource value: 0x7f07001d
			public const int abc_dialog_fixed_width_major = 2131165213;
			
			// aapt resource value: 0x7f07001e
			public const int abc_dialog_fixed_width_minor = 2131165214;
			
			// aapt resource value: 0x7f07001f
			public const int abc_dialog_list_padding_bottom_no_buttons = 2131165215;
			
			// aapt resource value: 0x7f070020
			public const int abc_dialog_list_padding_top_no_title = 2131165216;
			
			// aapt resource value: 0x7f070021
			public const int abc_dialog_min_width_major = 2131165217;
			
			// aapt resource value: 0x7f070022
			public const int abc_dialog_min_width_minor = 2131165218;
			
			// aapt resource value: 0x7f070023
			public const int abc_dialog_padding_material = 2131165219;
			
			// aapt resource value: 0x7f070024
			public const int abc_dialog_padding_top_material = 2131165220;
			
			// aapt resource value: 0x7f070025
			public const int abc_dialog_title_divider_material = 2131165221;
			
			// aapt resource value: 0x7f070026
			public const int abc_disabled_alpha_material_dark = 2131165222;
			
			// aapt resource value: 0x7f070027
			public const int abc_disabled_alpha_material_light = 2131165223;
			
			// aapt resource value: 0x7f070028
			public const int abc_dropdownitem_icon_width = 2131165224;
			
			// aapt resource value: 0x7f070029
			public const int abc_dropdownitem_text_padding_left = 2131165225;
			
			// aapt resource value: 0x7f07002a
			public const int abc_dropdownitem_text_padding_right = 2131165226;
			
			// aapt resource value: 0x7f07002b
			public const int abc_edit_text_inset_bottom_material = 2131165227;
			
			// aapt resource value: 0x7f07002c
			public const int abc_edit_text_inset_horizontal_material = 2131165228;
			
			// aapt resource value: 0x7f07002d
			public const int abc_edit_text_inset_top_material = 2131165229;
			
			// aapt resource value: 0x7f07002e
			public const int abc_floating_window_z = 2131165230;
			
			// aapt resource value: 0x7f07002f
			public const int abc_list_item_padding_horizontal_material = 2131165231;
			
			// aapt resource value: 0x7f070030
			public const int abc_panel_menu_list_width = 2131165232;
			
			// aapt resource value: 0x7f070031
			public const int abc_progress_bar_height_material = 2131165233;
			
			// aapt resource value: 0x7f070032
			public const int abc_search_view_preferred_height = 2131165234;
			
			// aapt resource value: 0x7f070033
			public const int abc_search_view_preferred_width = 2131165235;
			
			// aapt resource value: 0x7f070034
			public const int abc_seekbar_track_background_height_material = 2131165236;
			
			// aapt resource value: 0x7f070035
			public const int abc_seekbar_track_progress_height_material = 2131165237;
			
			// aapt resource value: 0x7f070036
			public const int abc_select_dialog_padding_start_material = 2131165238;
			
			// aapt resource value: 0x7f070037
			public const int abc_switch_padding = 2131165239;
			
			// aapt resource value: 0x7f070038
			public const int abc_text_size_body_1_material = 2131165240;
			
			// aapt resource value: 0x7f070039
			public const int abc_text_size_body_2_material = 2131165241;
			
			// aapt resource value: 0x7f07003a
			public const int abc_text_size_button_material = 2131165242;
			
			// aapt resource value: 0x7f07003b
			public const int abc_text_size_caption_material = 2131165243;
			
			// aapt resource value: 0x7f07003c
			public const int abc_text_size_display_1_material = 2131165244;
			
			// aapt resource value: 0x7f07003d
			public const int abc_text_size_display_2_material = 2131165245;
			
			// aapt resource value: 0x7f07003e
			public const int abc_text_size_display_3_material = 2131165246;
			
			// aapt resource value: 0x7f07003f
			public const int abc_text_size_display_4_material = 2131165247;
			
			// aapt resource value: 0x7f070040
			public const int abc_text_size_headline_material = 2131165248;
			
			// aapt resource value: 0x7f070041
			public const int abc_text_size_large_material = 2131165249;
			
			// aapt resource value: 0x7f070042
			public const int abc_text_size_medium_material = 2131165250;
			
			// aapt resource value: 0x7f070043
			public const int abc_text_size_menu_header_material = 2131165251;
			
			// aapt resource value: 0x7f070044
			public const int abc_text_size_menu_material = 2131165252;
			
			// aapt resource value: 0x7f070045
			public const int abc_text_size_small_material = 2131165253;
			
			// aapt resource value: 0x7f070046
			public const int abc_text_size_subhead_material = 2131165254;
			
			// aapt resource value: 0x7f070047
			public const int abc_text_size_subtitle_material_toolbar = 2131165255;
			
			// aapt resource value: 0x7f070048
			public const int abc_text_size_title_material = 2131165256;
			
			// aapt resource value: 0x7f070049
			public const int abc_text_size_title_material_toolbar = 2131165257;
			
			// aapt resource value: 0x7f07004a
			public const int cardview_compat_inset_shadow = 2131165258;
			
			// aapt resource value: 0x7f07004b
			public const int cardview_default_elevation = 2131165259;
			
			// aapt resource value: 0x7f07004c
			public const int cardview_default_radius = 2131165260;
			
			// aapt resource value: 0x7f07004d
			public const int design_appbar_elevation = 2131165261;
			
			// aapt resource value: 0x7f07004e
			public const int design_bottom_navigation_active_item_max_width = 2131165262;
			
			// aapt resource value: 0x7f07004f
			public const int design_bottom_navigation_active_text_size = 2131165263;
			
			// aapt resource value: 0x7f070050
			public const int design_bottom_navigation_elevation = 2131165264;
			
			// aapt resource value: 0x7f070051
			public const int design_bottom_navigation_height = 2131165265;
			
			// aapt resource value: 0x7f070052
			public const int design_bottom_navigation_item_max_width = 2131165266;
			
			// aapt resource value: 0x7f070053
			public const int design_bottom_navigation_item_min_width = 2131165267;
			
			// aapt resource value: 0x7f070054
			public const int design_bottom_navigation_margin = 2131165268;
			
			// aapt resource value: 0x7f070055
			public const int design_bottom_navigation_shadow_height = 2131165269;
			
			// aapt resource value: 0x7f070056
			public const int design_bottom_navigation_text_size = 2131165270;
			
			// aapt resource value: 0x7f070057
			public const int design_bottom_sheet_modal_elevation = 2131165271;
			
			// aapt resource value: 0x7f070058
			public const int design_bottom_sheet_peek_height_min = 2131165272;
			
			// aapt resource value: 0x7f070059
			public const int design_fab_border_width = 2131165273;
			
			// aapt resource value: 0x7f07005a
			public const int design_fab_elevation = 2131165274;
			
			// aapt resource value: 0x7f07005b
			public const int design_fab_image_size = 2131165275;
			
			// aapt resource value: 0x7f07005c
			public const int design_fab_size_mini = 2131165276;
			
			// aapt resource value: 0x7f07005d
			public const int design_fab_size_normal = 2131165277;
			
			// aapt resource value: 0x7f07005e
			public const int design_fab_translation_z_pressed = 2131165278;
			
			// aapt resource value: 0x7f07005f
			public const int design_navigation_elevation = 2131165279;
			
			// aapt resource value: 0x7f070060
			public const int design_navigation_icon_padding = 2131165280;
			
			// aapt resource value: 0x7f070061
			public const int design_navigation_icon_size = 2131165281;
			
			// aapt resource value: 0x7f070062
			public const int design_navigation_max_width = 2131165282;
			
			// aapt resource value: 0x7f070063
			public const int design_navigation_padding_bottom = 2131165283;
			
			// aapt resource value: 0x7f070064
			public const int design_navigation_separator_vertical_padding = 2131165284;
			
			// aapt resource value: 0x7f070065
			public const int design_snackbar_action_inline_max_width = 2131165285;
			
			// aapt resource value: 0x7f070066
			public const int design_snackbar_background_corner_radius = 2131165286;
			
			// aapt resource value: 0x7f070067
			public const int design_snackbar_elevation = 2131165287;
			
			// aapt resource value: 0x7f070068
			public const int design_snackbar_extra_spacing_horizontal = 2131165288;
			
			// aapt resource value: 0x7f070069
			public const int design_snackbar_max_width = 2131165289;
			
			// aapt resource value: 0x7f07006a
			public const int design_snackbar_min_width = 2131165290;
			
			// aapt resource value: 0x7f07006b
			public const int design_snackbar_padding_horizontal = 2131165291;
			
			// aapt resource value: 0x7f07006c
			public const int design_snackbar_padding_vertical = 2131165292;
			
			// aapt resource value: 0x7f07006d
			public const int design_snackbar_padding_vertical_2lines = 2131165293;
			
			// aapt resource value: 0x7f07006e
			public const int design_snackbar_text_size = 2131165294;
			
			// aapt resource value: 0x7f07006f
			public const int design_tab_max_width = 2131165295;
			
			// aapt resource value: 0x7f070070
			public const int design_tab_scrollable_min_width = 2131165296;
			
			// aapt resource value: 0x7f070071
			public const int design_tab_text_size = 2131165297;
			
			// aapt resource value: 0x7f070072
			public const int design_tab_text_size_2line = 2131165298;
			
			// aapt resource value: 0x7f070073
			public const int disabled_alpha_material_dark = 2131165299;
			
			// aapt resource value: 0x7f070074
			public const int disabled_alpha_material_light = 2131165300;
			
			// aapt resource value: 0x7f070075
			public const int header_title_size = 2131165301;
			
			// aapt resource value: 0x7f070076
			public const int highlight_alpha_material_colored = 2131165302;
			
			// aapt resource value: 0x7f070077
			public const int highlight_alpha_material_dark = 2131165303;
			
			// aapt resource value: 0x7f070078
			public const int highlight_alpha_material_light = 2131165304;
			
			// aapt resource value: 0x7f070079
			public const int hint_alpha_material_dark = 2131165305;
			
			// aapt resource value: 0x7f07007a
			public const int hint_alpha_material_light = 2131165306;
			
			// aapt resource value: 0x7f07007b
			public const int hint_pressed_alpha_material_dark = 2131165307;
			
			// aapt resource value: 0x7f07007c
			public const int hint_pressed_alpha_material_light = 2131165308;
			
			// aapt resource value: 0x7f07007d
			public const int item_touch_helper_max_drag_scroll_per_frame = 2131165309;
			
			// aapt resource value: 0x7f07007e
			public const int item_touch_helper_swipe_escape_max_velocity = 2131165310;
			
			// aapt resource value: 0x7f07007f
			public const int item_touch_helper_swipe_escape_velocity = 2131165311;
			
			// aapt resource value: 0x7f070080
			public const int mr_controller_volume_group_list_item_height = 2131165312;
			
			// aapt resource value: 0x7f070081
			public const int mr_controller_volume_group_list_item_icon_size = 2131165313;
			
			// aapt resource value: 0x7f070082
			public const int mr_controller_volume_group_list_max_height = 2131165314;
			
			// aapt resource value: 0x7f070083
			public const int mr_controller_volume_group_list_padding_top = 2131165315;
			
			// aapt resource value: 0x7f070084
			public const int mr_dialog_fixed_width_major = 2131165316;
			
			// aapt resource value: 0x7f070085
			public const int mr_dialog_fixed_width_minor = 2131165317;
			
			// aapt resource value: 0x7f070086
			public const int notification_action_icon_size = 2131165318;
			
			// aapt resource value: 0x7f070087
			public const int notification_action_text_size = 2131165319;
			
			// aapt resource value: 0x7f070088
			public const int notification_big_circle_margin = 2131165320;
			
			// aapt resource value: 0x7f070089
			public const int notification_content_margin_start = 2131165321;
			
			// aapt resource value: 0x7f07008a
			public const int notification_large_icon_height = 2131165322;
			
			// aapt resource value: 0x7f07008b
			public const int notification_large_icon_width = 2131165323;
			
			// aapt resource value: 0x7f07008c
			public const int notification_main_column_padding_top = 2131165324;
			
			// aapt resource value: 0x7f07008d
			public const int notification_media_narrow_margin = 2131165325;
			
			// aapt resource value: 0x7f07008e
			public const int notification_right_icon_size = 2131165326;
			
			// aapt resource value: 0x7f07008f
			public const int notification_right_side_padding_top = 2131165327;
			
			// aapt resource value: 0x7f070090
			public const int notification_small_icon_background_padding = 2131165328;
			
			// aapt resource value: 0x7f070091
			public const int notification_small_icon_size_as_large = 2131165329;
			
			// aapt resource value: 0x7f070092
			public const int notification_subtext_size = 2131165330;
			
			// aapt resource value: 0x7f070093
			public const int notification_top_pad = 2131165331;
			
			// aapt resource value: 0x7f070094
			public const int notification_top_pad_large_text = 2131165332;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public partial class Drawable {
			
			// aapt resource value: 0x7f080006
			public const int abc_ab_share_pack_mtrl_alpha = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int abc_action_bar_item_background_material = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int abc_btn_borderless_material = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int abc_btn_check_material = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int abc_btn_check_to_on_mtrl_000 = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int abc_btn_check_to_on_mtrl_015 = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int abc_btn_colored_material = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int abc_btn_default_mtrl_shape = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int abc_btn_radio_material = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int abc_btn_radio_to_on_mtrl_000 = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int abc_btn_radio_to_on_mtrl_015 = 2131230736;
			
			// aapt resource value: 0x7f080011
			public const int abc_btn_switch_to_on_mtrl_00001 = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int abc_btn_switch_to_on_mtrl_00012 = 2131230738;
			
			// aapt resource value: 0x7f080013
			public const int abc_cab_background_internal_bg = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int abc_cab_background_top_material = 2131230740;
			
			// aapt resource value: 0x7f080015
			public const int abc_cab_background_top_mtrl_alpha = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int abc_control_background_material = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int abc_dialog_material_background = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int abc_edit_text_material = 2131230744;
			
			// aapt resource value: 0x7f080019
			public const int abc_ic_ab_back_material = 2131230745;
			
			// aapt resource value: 0x7f08001a
			public const int abc_ic_arrow_drop_right_black_24dp = 2131230746;
			
			// aapt resource value: 0x7f08001b
			public const int abc_ic_clear_material = 2131230747;
			
			// aapt resource value: 0x7f08001c
			public const int abc_ic_commit_search_api_mtrl_alpha = 2131230748;
			
			// aapt resource value: 0x7f08001d
			public const int abc_ic_go_search_api_material = 2131230749;
			
			// aapt resource value: 0x7f08001e
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2131230750;
			
			// aapt resource value: 0x7f08001f
			public const int abc_ic_menu_cut_mtrl_alpha = 2131230751;
			
			// aapt resource value: 0x7f080020
			public const int abc_ic_menu_overflow_material = 2131230752;
			
			// aapt resource value: 0x7f080021
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2131230753;
			
			// aapt resource value: 0x7f080022
			public const int abc_ic_menu_selectall_mtrl_alpha = 2131230754;
			
			// aapt resource value: 0x7f080023
			public const int abc_ic_menu_share_mtrl_alpha = 2131230755;
			
			// aapt resource value: 0x7f080024
			public const int abc_ic_search_api_material = 2131230756;
			
			// aapt resource value: 0x7f080025
			public const int abc_ic_star_black_16dp = 2131230757;
			
			// aapt resource value: 0x7f080026
			public const int abc_ic_star_black_36dp = 2131230758;
			
			// aapt resource value: 0x7f080027
			public const int abc_ic_star_black_48dp = 2131230759;
			
			// aapt resource value: 0x7f080028
			public const int abc_ic_star_half_black_16dp = 2131230760;
			
			// aapt resource value: 0x7f080029
			public const int abc_ic_star_half_black_36dp = 2131230761;
			
			// aapt resource value: 0x7f08002a
			public const int abc_ic_star_half_black_48dp = 2131230762;
			
			// aapt resource value: 0x7f08002b
			public const int abc_ic_voice_search_api_material = 2131230763;
			
			// aapt resource value: 0x7f08002c
			public const int abc_item_background_holo_dark = 2131230764;
			
			// aapt resource value: 0x7f08002d
			public const int abc_item_background_holo_light = 2131230765;
			
			// aapt resource value: 0x7f08002e
			public const int abc_list_divider_mtrl_alpha = 2131230766;
			
			// aapt resource value: 0x7f08002f
			public const int abc_list_focused_holo = 2131230767;
			
			// aapt resource value: 0x7f080030
			public const int abc_list_longpressed_holo = 2131230768;
			
			// aapt resource value: 0x7f080031
			public const int abc_list_pressed_holo_dark = 2131230769;
			
			// aapt resource value: 0x7f080032
			public const int abc_list_pressed_holo_light = 2131230770;
			
			// aapt resource value: 0x7f080033
			public const int abc_list_selector_background_transition_holo_dark = 2131230771;
			
			// aapt resource value: 0x7f080034
			public const int abc_list_selector_background_transition_holo_light = 2131230772;
			
			// aapt resource value: 0x7f080035
			public const int abc_list_selector_disabled_holo_dark = 2131230773;
			
			// aapt resource value: 0x7f080036
			public const int abc_list_selector_disabled_holo_light = 2131230774;
			
			// aapt resource value: 0x7f080037
			public const int abc_list_selector_holo_dark = 2131230775;
			
			// aapt resource value: 0x7f080038
			public const int abc_list_selector_holo_light = 2131230776;
			
			// aapt resource value: 0x7f080039
			public const int abc_menu_hardkey_panel_mtrl_mult = 2131230777;
			
			// aapt resource value: 0x7f08003a
			public const int abc_popup_background_mtrl_mult = 2131230778;
			
			// aapt resource value: 0x7f08003b
			public const int abc_ratingbar_indicator_material = 2131230779;
			
			// aapt resource value: 0x7f08003c
			public const int abc_ratingbar_material = 2131230780;
			
			// aapt resource value: 0x7f08003d
			public const int abc_ratingbar_small_material = 2131230781;
			
			// aapt resource value: 0x7f08003e
			public const int abc_scrubber_control_off_mtrl_alpha = 2131230782;
			
			// aapt resource value: 0x7f08003f
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2131230783;
			
			// aapt resource value: 0x7f080040
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2131230784;
			
			// aapt resource value: 0x7f080041
			public const int abc_scrubber_primary_mtrl_alpha = 2131230785;
			
			// aapt resource value: 0x7f080042
			public const int abc_scrubber_track_mtrl_alpha = 2131230786;
			
			// aapt resource value: 0x7f080043
			public const int abc_seekbar_thumb_material = 2131230787;
			
			// aapt resource value: 0x7f080044
			public const int abc_seekbar_tick_mark_material = 2131230788;
			
			// aapt resource value: 0x7f080045
			public const int abc_seekbar_track_material = 2131230789;
			
			// aapt resource value: 0x7f080046
			public const int abc_spinner_mtrl_am_alpha = 2131230790;
			
			// aapt resource value: 0x7f080047
			public const int abc_spinner_textfield_background_material = 2131230791;
			
			// aapt resource value: 0x7f080048
			public const int abc_switch_thumb_material = 2131230792;
			
			// aapt resource value: 0x7f080049
			public const int abc_switch_track_mtrl_alpha = 2131230793;
			
			// aapt resource value: 0x7f08004a
			public const int abc_tab_indicator_material = 2131230794;
			
			// aapt resource value: 0x7f08004b
			public const int abc_tab_indicator_mtrl_alpha = 2131230795;
			
			// aapt resource value: 0x7f08004c
			public const int abc_text_cursor_material = 2131230796;
			
			// aapt resource value: 0x7f08004d
			public const int abc_text_select_handle_left_mtrl_dark = 2131230797;
			
			// aapt resource value: 0x7f08004e
			public const int abc_text_select_handle_left_mtrl_light = 2131230798;
			
			// aapt resource value: 0x7f08004f
			public const int abc_text_select_handle_middle_mtrl_dark = 2131230799;
			
			// aapt resource value: 0x7f080050
			public const int abc_text_select_handle_middle_mtrl_light = 2131230800;
			
			// aapt resource value: 0x7f080051
			public const int abc_text_select_handle_right_mtrl_dark = 2131230801;
			
			// aapt resource value: 0x7f080052
			public const int abc_text_select_handle_right_mtrl_light = 2131230802;
			
			// aapt resource value: 0x7f080053
			public const int abc_textfield_activated_mtrl_alpha = 2131230803;
			
			// aapt resource value: 0x7f080054
			public const int abc_textfield_default_mtrl_alpha = 2131230804;
			
			// aapt resource value: 0x7f080055
			public const int abc_textfield_search_activated_mtrl_alpha = 2131230805;
			
			// aapt resource value: 0x7f080056
			public const int abc_textfield_search_default_mtrl_alpha = 2131230806;
			
			// aapt resource value: 0x7f080057
			public const int abc_textfield_search_material = 2131230807;
			
			// aapt resource value: 0x7f080058
			public const int abc_vector_test = 2131230808;
			
			// aapt resource value: 0x7f080059
			public const int AppLogo = 2131230809;
			
			// aapt resource value: 0x7f08005a
			public const int avd_hide_password = 2131230810;
			
			// aapt resource value: 0x7f08005b
			public const int avd_show_password = 2131230811;
			
			// aapt resource value: 0x7f08005c
			public const int check = 2131230812;
			
			// aapt resource value: 0x7f08005d
			public const int delete = 2131230813;
			
			// aapt resource value: 0x7f08005e
			public const int design_bottom_navigation_item_background = 2131230814;
			
			// aapt resource value: 0x7f08005f
			public const int design_fab_background = 2131230815;
			
			// aapt resource value: 0x7f080060
			public const int design_ic_visibility = 2131230816;
			
			// aapt resource value: 0x7f080061
			public const int design_ic_visibility_off = 2131230817;
			
			// aapt resource value: 0x7f080062
			public const int design_password_eye = 2131230818;
			
			// aapt resource value: 0x7f080063
			public const int design_snackbar_background = 2131230819;
			
			// aapt resource value: 0x7f080064
			public const int ic_add_white_24dp = 2131230820;
			
			// aapt resource value: 0x7f080065
			public const int ic_audiotrack_dark = 2131230821;
			
			// aapt resource value: 0x7f080066
			public const int ic_audiotrack_light = 2131230822;
			
			// aapt resource value: 0x7f080067
			public const int ic_cloud_off_white_24dp = 2131230823;
			
			// aapt resource value: 0x7f080068
			public const int ic_cloud_queue_white_24dp = 2131230824;
			
			// aapt resource value: 0x7f080069
			public const int ic_decimal_increase = 2131230825;
			
			// aapt resource value: 0x7f08006a
			public const int ic_delete_white_24dp = 2131230826;
			
			// aapt resource value: 0x7f08006b
			public const int ic_dialog_close_dark = 2131230827;
			
			// aapt resource value: 0x7f08006c
			public const int ic_dialog_close_light = 2131230828;
			
			// aapt resource value: 0x7f08006d
			public const int ic_done_black_24dp = 2131230829;
			
			// aapt resource value: 0x7f08006e
			public const int ic_done_white_24dp = 2131230830;
			
			// aapt resource value: 0x7f08006f
			public const int ic_exit_to_app_white_24dp = 2131230831;
			
			// aapt resource value: 0x7f080070
			public const int ic_group_collapse_00 = 2131230832;
			
			// aapt resource value: 0x7f080071
			public const int ic_group_collapse_01 = 2131230833;
			
			// aapt resource value: 0x7f080072
			public const int ic_group_collapse_02 = 2131230834;
			
			// aapt resource value: 0x7f080073
			public const int ic_group_collapse_03 = 2131230835;
			
			// aapt resource value: 0x7f080074
			public const int ic_group_collapse_04 = 2131230836;
			
			// aapt resource value: 0x7f080075
			public const int ic_group_collapse_05 = 2131230837;
			
			// aapt resource value: 0x7f080076
			public const int ic_group_collapse_06 = 2131230838;
			
			// aapt resource value: 0x7f080077
			public const int ic_group_collapse_07 = 2131230839;
			
			// aapt resource value: 0x7f080078
			public const int ic_group_collapse_08 = 2131230840;
			
			// aapt resource value: 0x7f080079
			public const int ic_group_collapse_09 = 2131230841;
			
			// aapt resource value: 0x7f08007a
			public const int ic_group_collapse_10 = 2131230842;
			
			// aapt resource value: 0x7f08007b
			public const int ic_group_collapse_11 = 2131230843;
			
			// aapt resource value: 0x7f08007c
			public const int ic_group_collapse_12 = 2131230844;
			
			// aapt resource value: 0x7f08007d
			public const int ic_group_collapse_13 = 2131230845;
			
			// aapt resource value: 0x7f08007e
			public const int ic_group_collapse_14 = 2131230846;
			
			// aapt resource value: 0x7f08007f
			public const int ic_group_collapse_15 = 2131230847;
			
			// aapt resource value: 0x7f080080
			public const int ic_group_expand_00 = 2131230848;
			
			// aapt resource value: 0x7f080081
			public const int ic_group_expand_01 = 2131230849;
			
			// aapt resource value: 0x7f080082
			public const int ic_group_expand_02 = 2131230850;
			
			// aapt resource value: 0x7f080083
			public const int ic_group_expand_03 = 2131230851;
			
			// aapt resource value: 0x7f080084
			public const int ic_group_expand_04 = 2131230852;
			
			// aapt resource value: 0x7f080085
			public const int ic_group_expand_05 = 2131230853;
			
			// aapt resource value: 0x7f080086
			public const int ic_group_expand_06 = 2131230854;
			
			// aapt resource value: 0x7f080087
			public const int ic_group_expand_07 = 2131230855;
			
			// aapt resource value: 0x7f080088
			public const int ic_group_expand_08 = 2131230856;
			
			// aapt resource value: 0x7f080089
			public const int ic_group_expand_09 = 2131230857;
			
			// aapt resource value: 0x7f08008a
			public const int ic_group_expand_10 = 2131230858;
			
			// aapt resource value: 0x7f08008b
			public const int ic_group_expand_11 = 2131230859;
			
			// aapt resource value: 0x7f08008c
			public const int ic_group_expand_12 = 2131230860;
			
			// aapt resource value: 0x7f08008d
			public const int ic_group_expand_13 = 2131230861;
			
			// aapt resource value: 0x7f08008e
			public const int ic_group_expand_14 = 2131230862;
			
			// aapt resource value: 0x7f08008f
			public const int ic_group_expand_15 = 2131230863;
			
			// aapt resource value: 0x7f080090
			public const int ic_history_white_24dp = 2131230864;
			
			// aapt resource value: 0x7f080091
			public const int ic_keyboard_arrow_right_black_24dp = 2131230865;
			
			// aapt resource value: 0x7f080092
			public const int ic_media_pause_dark = 2131230866;
			
			// aapt resource value: 0x7f080093
			public const int ic_media_pause_light = 2131230867;
			
			// aapt resource value: 0x7f080094
			public const int ic_media_play_dark = 2131230868;
			
			// aapt resource value: 0x7f080095
			public const int ic_media_play_light = 2131230869;
			
			// aapt resource value: 0x7f080096
			public const int ic_media_stop_dark = 2131230870;
			
			// aapt resource value: 0x7f080097
			public const int ic_media_stop_light = 2131230871;
			
			// aapt resource value: 0x7f080098
			public const int ic_more_vert_white_24dp = 2131230872;
			
			// aapt resource value: 0x7f080099
			public const int ic_mr_button_connected_00_dark = 2131230873;
			
			// aapt resource value: 0x7f08009a
			public const int ic_mr_button_connected_00_light = 2131230874;
			
			// aapt resource value: 0x7f08009b
			public const int ic_mr_button_connected_01_dark = 2131230875;
			
			// aapt resource value: 0x7f08009c
			public const int ic_mr_button_connected_01_light = 2131230876;
			
			// aapt resource value: 0x7f08009d
			public const int ic_mr_button_connected_02_dark = 2131230877;
			
			// aapt resource value: 0x7f08009e
			public const int ic_mr_button_connected_02_light = 2131230878;
			
			// aapt resource value: 0x7f08009f
			public const int ic_mr_button_connected_03_dark = 2131230879;
			
			// aapt resource value: 0x7f0800a0
			public const int ic_mr_button_connected_03_light = 2131230880;
			
			// aapt resource value: 0x7f0800a1
			public const int ic_mr_button_connected_04_dark = 2131230881;
			
			// aapt resource value: 0x7f0800a2
			public const int ic_mr_button_connected_04_light = 2131230882;
			
			// aapt resource value: 0x7f0800a3
			public const int ic_mr_button_connected_05_dark = 2131230883;
			
			// aapt resource value: 0x7f0800a4
			public const int ic_mr_button_connected_05_light = 2131230884;
			
			// aapt resource value: 0x7f0800a5
			public const int ic_mr_button_connected_06_dark = 2131230885;
			
			// aapt resource value: 0x7f0800a6
			public const int ic_mr_button_connected_06_light = 2131230886;
			
			// aapt resource value: 0x7f0800a7
			public const int ic_mr_button_connected_07_dark = 2131230887;
			
			// aapt resource value: 0x7f0800a8
			public const int ic_mr_button_connected_07_light = 2131230888;
			
			// aapt resource value: 0x7f0800a9
			public const int ic_mr_button_connected_08_dark = 2131230889;
			
			// aapt resource value: 0x7f0800aa
			public const int ic_mr_button_connected_08_light = 2131230890;
			
			// aapt resource value: 0x7f0800ab
			public const int ic_mr_button_connected_09_dark = 2131230891;
			
			// aapt resource value: 0x7f0800ac
			public const int ic_mr_button_connected_09_light = 2131230892;
			
			// aapt resource value: 0x7f0800ad
			public const int ic_mr_button_connected_10_dark = 2131230893;
			
			// aapt resource value: 0x7f0800ae
			public const int ic_mr_button_connected_10_light = 2131230894;
			
			// aapt resource value: 0x7f0800af
			public const int ic_mr_button_connected_11_dark = 2131230895;
			
			// aapt resource value: 0x7f0800b0
			public const int ic_mr_button_connected_11_light = 2131230896;
			
			// aapt resource value: 0x7f0800b1
			public const int ic_mr_button_connected_12_dark = 2131230897;
			
			// aapt resource value: 0x7f0800b2
			public const int ic_mr_button_connected_12_light = 2131230898;
			
			// aapt resource value: 0x7f0800b3
			public const int ic_mr_button_connected_13_dark = 2131230899;
			
			// aapt resource value: 0x7f0800b4
			public const int ic_mr_button_connected_13_light = 2131230900;
			
			// aapt resource value: 0x7f0800b5
			public const int ic_mr_button_connected_14_dark = 2131230901;
			
			// aapt resource value: 0x7f0800b6
			public const int ic_mr_button_connected_14_light = 2131230902;
			
			// aapt resource value: 0x7f0800b7
			public const int ic_mr_button_connected_15_dark = 2131230903;
			
			// aapt resource value: 0x7f0800b8
			public const int ic_mr_button_connected_15_light = 2131230904;
			
			// aapt resource value: 0x7f0800b9
			public const int ic_mr_button_connected_16_dark = 2131230905;
			
			// aapt resource value: 0x7f0800ba
			public const int ic_mr_button_connected_16_light = 2131230906;
			
			// aapt resource value: 0x7f0800bb
			public const int ic_mr_button_connected_17_dark = 2131230907;
			
			// aapt resource value: 0x7f0800bc
			public const int ic_mr_button_connected_17_light = 2131230908;
			
			// aapt resource value: 0x7f0800bd
			public const int ic_mr_button_connected_18_dark = 2131230909;
			
			// aapt resource value: 0x7f0800be
			public const int ic_mr_button_connected_18_light = 2131230910;
			
			// aapt resource value: 0x7f0800bf
			public const int ic_mr_button_connected_19_dark = 2131230911;
			
			// aapt resource value: 0x7f0800c0
			public const int ic_mr_button_connected_19_light = 2131230912;
			
			// aapt resource value: 0x7f0800c1
			public const int ic_mr_button_connected_20_dark = 2131230913;
			
			// aapt resource value: 0x7f0800c2
			public const int ic_mr_button_connected_20_light = 2131230914;
			
			// aapt resource value: 0x7f0800c3
			public const int ic_mr_button_connected_21_dark = 2131230915;
			
			// aapt resource value: 0x7f0800c4
			public const int ic_mr_button_connected_21_light = 2131230916;
			
			// aapt resource value: 0x7f0800c5
			public const int ic_mr_button_connected_22_dark = 2131230917;
			
			// aapt resource value: 0x7f0800c6
			public const int ic_mr_button_connected_22_light = 2131230918;
			
			// aapt resource value: 0x7f0800c7
			public const int ic_mr_button_connecting_00_dark = 2131230919;
			
			// aapt resource value: 0x7f0800c8
			public const int ic_mr_button_connecting_00_light = 2131230920;
			
			// aapt resource value: 0x7f0800c9
			public const int ic_mr_button_connecting_01_dark = 2131230921;
			
			// aapt resource value: 0x7f0800ca
			public const int ic_mr_button_connecting_01_light = 2131230922;
			
			// aapt resource value: 0x7f0800cb
			public const int ic_mr_button_connecting_02_dark = 2131230923;
			
			// aapt resource value: 0x7f0800cc
			public const int ic_mr_button_connecting_02_light = 2131230924;
			
			// aapt resource value: 0x7f0800cd
			public const int ic_mr_button_connecting_03_dark = 2131230925;
			
			// aapt resource value: 0x7f0800ce
			public const int ic_mr_button_connecting_03_light = 2131230926;
			
			// aapt resource value: 0x7f0800cf
			public const int ic_mr_button_connecting_04_dark = 2131230927;
			
			// aapt resource value: 0x7f0800d0
			public const int ic_mr_button_connecting_04_light = 2131230928;
			
			// aapt resource value: 0x7f0800d1
			public const int ic_mr_button_connecting_05_dark = 2131230929;
			
			// aapt resource value: 0x7f0800d2
			public const int ic_mr_button_connecting_05_light = 2131230930;
			
			// aapt resource value: 0x7f0800d3
			public const int ic_mr_button_connecting_06_dark = 2131230931;
			
			// aapt resource value: 0x7f0800d4
			public const int ic_mr_button_connecting_06_light = 2131230932;
			
			// aapt resource value: 0x7f0800d5
			public const int ic_mr_button_connecting_07_dark = 2131230933;
			
			// aapt resource value: 0x7f0800d6
			public const int ic_mr_button_connecting_07_light = 2131230934;
			
			// aapt resource value: 0x7f0800d7
			public const int ic_mr_button_connecting_08_dark = 2131230935;
			
			// aapt resource value: 0x7f0800d8
			public const int ic_mr_button_connecting_08_light = 2131230936;
			
			// aapt resource value: 0x7f0800d9
			public const int ic_mr_button_connecting_09_dark = 2131230937;
			
			// aapt resource value: 0x7f0800da
			public const int ic_mr_button_connecting_09_light = 2131230938;
			
			// aapt resource value: 0x7f0800db
			public const int ic_mr_button_connecting_10_dark = 2131230939;
			
			// aapt resource value: 0x7f0800dc
			public const int ic_mr_button_connecting_10_light = 2131230940;
			
			// aapt resource value: 0x7f0800dd
			public const int ic_mr_button_connecting_11_dark = 2131230941;
			
			// aapt resource value: 0x7f0800de
			public const int ic_mr_button_connecting_11_light = 2131230942;
			
			// aapt resource value: 0x7f0800df
			public const int ic_mr_button_connecting_12_dark = 2131230943;
			
			// aapt resource value: 0x7f0800e0
			public const int ic_mr_button_connecting_12_light = 2131230944;
			
			// aapt resource value: 0x7f0800e1
			public const int ic_mr_button_connecting_13_dark = 2131230945;
			
			// aapt resource value: 0x7f0800e2
			public const int ic_mr_button_connecting_13_light = 2131230946;
			
			// aapt resource value: 0x7f0800e3
			public const int ic_mr_button_connecting_14_dark = 2131230947;
			
			// aapt resource value: 0x7f0800e4
			public const int ic_mr_button_connecting_14_light = 2131230948;
			
			// aapt resource value: 0x7f0800e5
			public const int ic_mr_button_connecting_15_dark = 2131230949;
			
			// aapt resource value: 0x7f0800e6
			public const int ic_mr_button_connecting_15_light = 2131230950;
			
			// aapt resource value: 0x7f0800e7
			public const int ic_mr_button_connecting_16_dark = 2131230951;
			
			// aapt resource value: 0x7f0800e8
			public const int ic_mr_button_connecting_16_light = 2131230952;
			
			// aapt resource value: 0x7f0800e9
			public const int ic_mr_button_connecting_17_dark = 2131230953;
			
			// aapt resource value: 0x7f0800ea
			public const int ic_mr_button_connecting_17_light = 2131230954;
			
			// aapt resource value: 0x7f0800eb
			public const int ic_mr_button_connecting_18_dark = 2131230955;
			
			// aapt resource value: 0x7f0800ec
			public const int ic_mr_button_connecting_18_light = 2131230956;
			
			// aapt resource value: 0x7f0800ed
			public const int ic_mr_button_connecting_19_dark = 2131230957;
			
			// aapt resource value: 0x7f0800ee
			public const int ic_mr_button_connecting_19_light = 2131230958;
			
			// aapt resource value: 0x7f0800ef
			public const int ic_mr_button_connecting_20_dark = 2131230959;
			
			// aapt resource value: 0x7f0800f0
			public const int ic_mr_button_connecting_20_light = 2131230960;
			
			// aapt resource value: 0x7f0800f1
			public const int ic_mr_button_connecting_21_dark = 2131230961;
			
			// aapt resource value: 0x7f0800f2
			public const int ic_mr_button_connecting_21_light = 2131230962;
			
			// aapt resource value: 0x7f0800f3
			public const int ic_mr_button_connecting_22_dark = 2131230963;
			
			// aapt resource value: 0x7f0800f4
			public const int ic_mr_button_connecting_22_light = 2131230964;
			
			// aapt resource value: 0x7f0800f5
			public const int ic_mr_button_disabled_dark = 2131230965;
			
			// aapt resource value: 0x7f0800f6
			public const int ic_mr_button_disabled_light = 2131230966;
			
			// aapt resource value: 0x7f0800f7
			public const int ic_mr_button_disconnected_dark = 2131230967;
			
			// aapt resource value: 0x7f0800f8
			public const int ic_mr_button_disconnected_light = 2131230968;
			
			// aapt resource value: 0x7f0800f9
			public const int ic_mr_button_grey = 2131230969;
			
			// aapt resource value: 0x7f0800fa
			public const int ic_note_add_white_24dp = 2131230970;
			
			// aapt resource value: 0x7f0800fb
			public const int ic_power_settings_new_white_24dp = 2131230971;
			
			// aapt resource value: 0x7f0800fc
			public const int ic_remove_red_eye_white_24dp = 2131230972;
			
			// aapt resource value: 0x7f0800fd
			public const int ic_remove_white_24dp = 2131230973;
			
			// aapt resource value: 0x7f0800fe
			public const int ic_send_white_24dp = 2131230974;
			
			// aapt resource value: 0x7f0800ff
			public const int ic_settings_white_24dp = 2131230975;
			
			// aapt resource value: 0x7f080100
			public const int ic_sync_white_24dp = 2131230976;
			
			// aapt resource value: 0x7f080101
			public const int ic_vol_type_speaker_dark = 2131230977;
			
			// aapt resource value: 0x7f080102
			public const int ic_vol_type_speaker_group_dark = 2131230978;
			
			// aapt resource value: 0x7f080103
			public const int ic_vol_type_speaker_group_light = 2131230979;
			
			// aapt resource value: 0x7f080104
			public const int ic_vol_type_speaker_light = 2131230980;
			
			// aapt resource value: 0x7f080105
			public const int ic_vol_type_tv_dark = 2131230981;
			
			// aapt resource value: 0x7f080106
			public const int ic_vol_type_tv_light = 2131230982;
			
			// aapt resource value: 0x7f080130
			public const int icon = 2131231024;
			
			// aapt resource value: 0x7f080107
			public const int Icon = 2131230983;
			
			// aapt resource value: 0x7f080108
			public const int IconLogo = 2131230984;
			
			// aapt resource value: 0x7f080109
			public const int IconToolbar = 2131230985;
			
			// aapt resource value: 0x7f08010a
			public const int LoginLogo = 2131230986;
			
			// aapt resource value: 0x7f08010b
			public const int logo = 2131230987;
			
			// aapt resource value: 0x7f08010c
			public const int minus = 2131230988;
			
			// aapt resource value: 0x7f08010d
			public const int mr_button_connected_dark = 2131230989;
			
			// aapt resource value: 0x7f08010e
			public const int mr_button_connected_light = 2131230990;
			
			// aapt resource value: 0x7f08010f
			public const int mr_button_connecting_dark = 2131230991;
			
			// aapt resource value: 0x7f080110
			public const int mr_button_connecting_light = 2131230992;
			
			// aapt resource value: 0x7f080111
			public const int mr_button_dark = 2131230993;
			
			// aapt resource value: 0x7f080112
			public const int mr_button_light = 2131230994;
			
			// aapt resource value: 0x7f080113
			public const int mr_dialog_close_dark = 2131230995;
			
			// aapt resource value: 0x7f080114
			public const int mr_dialog_close_light = 2131230996;
			
			// aapt resource value: 0x7f080115
			public const int mr_dialog_material_background_dark = 2131230997;
			
			// aapt resource value: 0x7f080116
			public const int mr_dialog_material_background_light = 2131230998;
			
			// aapt resource value: 0x7f080117
			public const int mr_group_collapse = 2131230999;
			
			// aapt resource value: 0x7f080118
			public const int mr_group_expand = 2131231000;
			
			// aapt resource value: 0x7f080119
			public const int mr_media_pause_dark = 2131231001;
			
			// aapt resource value: 0x7f08011a
			public const int mr_media_pause_light = 2131231002;
			
			// aapt resource value: 0x7f08011b
			public const int mr_media_play_dark = 2131231003;
			
			// aapt resource value: 0x7f08011c
			public const int mr_media_play_light = 2131231004;
			
			// aapt resource value: 0x7f08011d
			public const int mr_media_stop_dark = 2131231005;
			
			// aapt resource value: 0x7f08011e
			public const int mr_media_stop_light = 2131231006;
			
			// aapt resource value: 0x7f08011f
			public const int mr_vol_type_audiotrack_dark = 2131231007;
			
			// aapt resource value: 0x7f080120
			public const int mr_vol_type_audiotrack_light = 2131231008;
			
			// aapt resource value: 0x7f080121
			public const int navigation_empty_icon = 2131231009;
			
			// aapt resource value: 0x7f080122
			public const int notification_action_background = 2131231010;
			
			// aapt resource value: 0x7f080123
			public const int notification_bg = 2131231011;
			
			// aapt resource value: 0x7f080124
			public const int notification_bg_low = 2131231012;
			
			// aapt resource value: 0x7f080125
			public const int notification_bg_low_normal = 2131231013;
			
			// aapt resource value: 0x7f080126
			public const int notification_bg_low_pressed = 2131231014;
			
			// aapt resource value: 0x7f080127
			public const int notification_bg_normal = 2131231015;
			
			// aapt resource value: 0x7f080128
			public const int notification_bg_normal_pressed = 2131231016;
			
			// aapt resource value: 0x7f080129
			public const int notification_icon_background = 2131231017;
			
			// aapt resource value: 0x7f08012a
			public const int notification_template_icon_bg = 2131231018;
			
			// aapt resource value: 0x7f08012b
			public const int notification_template_icon_low_bg = 2131231019;
			
			// aapt resource value: 0x7f08012c
			public const int notification_tile_bg = 2131231020;
			
			// aapt resource value: 0x7f08012d
			public const int notify_panel_notification_icon_bg = 2131231021;
			
			// aapt resource value: 0x7f08012e
			public const int plus = 2131231022;
			
			// aapt resource value: 0x7f08012f
			public const int SplashLogo = 2131231023;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
	}
}
#pragma warning restore 1591
