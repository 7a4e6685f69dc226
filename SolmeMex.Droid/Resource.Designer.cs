#pragma warning disable 1591

namespace SolmeMex.Droid
{
	public partial class Resource
	{
		
		public class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int jaltato_banner = 2130837504;

			// aapt resource value: 0x7f020001
			public const int aanem = 2130837505;

			// aapt resource value: 0x7f020002
			public const int abc_ab_share_pack_mtrl_alpha = 2130837506;

			// aapt resource value: 0x7f020003
			public const int abc_btn_borderless_material = 2130837507;

			// aapt resource value: 0x7f020004
			public const int abc_btn_check_material = 2130837508;

			// aapt resource value: 0x7f020005
			public const int abc_btn_check_to_on_mtrl_000 = 2130837509;

			// aapt resource value: 0x7f020006
			public const int abc_btn_check_to_on_mtrl_015 = 2130837510;

			// aapt resource value: 0x7f020007
			public const int abc_btn_default_mtrl_shape = 2130837511;

			// aapt resource value: 0x7f020008
			public const int abc_btn_radio_material = 2130837512;

			// aapt resource value: 0x7f020009
			public const int abc_btn_radio_to_on_mtrl_000 = 2130837513;

			// aapt resource value: 0x7f02000a
			public const int abc_btn_radio_to_on_mtrl_015 = 2130837514;

			// aapt resource value: 0x7f02000b
			public const int abc_btn_rating_star_off_mtrl_alpha = 2130837515;

			// aapt resource value: 0x7f02000c
			public const int abc_btn_rating_star_on_mtrl_alpha = 2130837516;

			// aapt resource value: 0x7f02000d
			public const int abc_btn_switch_to_on_mtrl_00001 = 2130837517;

			// aapt resource value: 0x7f02000e
			public const int abc_btn_switch_to_on_mtrl_00012 = 2130837518;

			// aapt resource value: 0x7f02000f
			public const int abc_cab_background_internal_bg = 2130837519;

			// aapt resource value: 0x7f020010
			public const int abc_cab_background_top_material = 2130837520;

			// aapt resource value: 0x7f020011
			public const int abc_cab_background_top_mtrl_alpha = 2130837521;

			// aapt resource value: 0x7f020012
			public const int abc_dialog_material_background_dark = 2130837522;

			// aapt resource value: 0x7f020013
			public const int abc_dialog_material_background_light = 2130837523;

			// aapt resource value: 0x7f020014
			public const int abc_edit_text_material = 2130837524;

			// aapt resource value: 0x7f020015
			public const int abc_ic_ab_back_mtrl_am_alpha = 2130837525;

			// aapt resource value: 0x7f020016
			public const int abc_ic_clear_mtrl_alpha = 2130837526;

			// aapt resource value: 0x7f020017
			public const int abc_ic_commit_search_api_mtrl_alpha = 2130837527;

			// aapt resource value: 0x7f020018
			public const int abc_ic_go_search_api_mtrl_alpha = 2130837528;

			// aapt resource value: 0x7f020019
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837529;

			// aapt resource value: 0x7f02001a
			public const int abc_ic_menu_cut_mtrl_alpha = 2130837530;

			// aapt resource value: 0x7f02001b
			public const int abc_ic_menu_moreoverflow_mtrl_alpha = 2130837531;

			// aapt resource value: 0x7f02001c
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837532;

			// aapt resource value: 0x7f02001d
			public const int abc_ic_menu_selectall_mtrl_alpha = 2130837533;

			// aapt resource value: 0x7f02001e
			public const int abc_ic_menu_share_mtrl_alpha = 2130837534;

			// aapt resource value: 0x7f02001f
			public const int abc_ic_search_api_mtrl_alpha = 2130837535;

			// aapt resource value: 0x7f020020
			public const int abc_ic_voice_search_api_mtrl_alpha = 2130837536;

			// aapt resource value: 0x7f020021
			public const int abc_item_background_holo_dark = 2130837537;

			// aapt resource value: 0x7f020022
			public const int abc_item_background_holo_light = 2130837538;

			// aapt resource value: 0x7f020023
			public const int abc_list_divider_mtrl_alpha = 2130837539;

			// aapt resource value: 0x7f020024
			public const int abc_list_focused_holo = 2130837540;

			// aapt resource value: 0x7f020025
			public const int abc_list_longpressed_holo = 2130837541;

			// aapt resource value: 0x7f020026
			public const int abc_list_pressed_holo_dark = 2130837542;

			// aapt resource value: 0x7f020027
			public const int abc_list_pressed_holo_light = 2130837543;

			// aapt resource value: 0x7f020028
			public const int abc_list_selector_background_transition_holo_dark = 2130837544;

			// aapt resource value: 0x7f020029
			public const int abc_list_selector_background_transition_holo_light = 2130837545;

			// aapt resource value: 0x7f02002a
			public const int abc_list_selector_disabled_holo_dark = 2130837546;

			// aapt resource value: 0x7f02002b
			public const int abc_list_selector_disabled_holo_light = 2130837547;

			// aapt resource value: 0x7f02002c
			public const int abc_list_selector_holo_dark = 2130837548;

			// aapt resource value: 0x7f02002d
			public const int abc_list_selector_holo_light = 2130837549;

			// aapt resource value: 0x7f02002e
			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837550;

			// aapt resource value: 0x7f02002f
			public const int abc_popup_background_mtrl_mult = 2130837551;

			// aapt resource value: 0x7f020030
			public const int abc_ratingbar_full_material = 2130837552;

			// aapt resource value: 0x7f020031
			public const int abc_spinner_mtrl_am_alpha = 2130837553;

			// aapt resource value: 0x7f020032
			public const int abc_spinner_textfield_background_material = 2130837554;

			// aapt resource value: 0x7f020033
			public const int abc_switch_thumb_material = 2130837555;

			// aapt resource value: 0x7f020034
			public const int abc_switch_track_mtrl_alpha = 2130837556;

			// aapt resource value: 0x7f020035
			public const int abc_tab_indicator_material = 2130837557;

			// aapt resource value: 0x7f020036
			public const int abc_tab_indicator_mtrl_alpha = 2130837558;

			// aapt resource value: 0x7f020037
			public const int abc_text_cursor_mtrl_alpha = 2130837559;

			// aapt resource value: 0x7f020038
			public const int abc_textfield_activated_mtrl_alpha = 2130837560;

			// aapt resource value: 0x7f020039
			public const int abc_textfield_default_mtrl_alpha = 2130837561;

			// aapt resource value: 0x7f02003a
			public const int abc_textfield_search_activated_mtrl_alpha = 2130837562;

			// aapt resource value: 0x7f02003b
			public const int abc_textfield_search_default_mtrl_alpha = 2130837563;

			// aapt resource value: 0x7f02003c
			public const int abc_textfield_search_material = 2130837564;

			// aapt resource value: 0x7f02003d
			public const int accessory = 2130837565;

			// aapt resource value: 0x7f02003e
			public const int apptheme_activated_background_holo_light = 2130837566;

			// aapt resource value: 0x7f02003f
			public const int apptheme_btn_check_holo_light = 2130837567;

			// aapt resource value: 0x7f020040
			public const int apptheme_btn_check_off_disabled_focused_holo_light = 2130837568;

			// aapt resource value: 0x7f020041
			public const int apptheme_btn_check_off_disabled_holo_light = 2130837569;

			// aapt resource value: 0x7f020042
			public const int apptheme_btn_check_off_focused_holo_light = 2130837570;

			// aapt resource value: 0x7f020043
			public const int apptheme_btn_check_off_holo_light = 2130837571;

			// aapt resource value: 0x7f020044
			public const int apptheme_btn_check_off_pressed_holo_light = 2130837572;

			// aapt resource value: 0x7f020045
			public const int apptheme_btn_check_on_disabled_focused_holo_light = 2130837573;

			// aapt resource value: 0x7f020046
			public const int apptheme_btn_check_on_disabled_holo_light = 2130837574;

			// aapt resource value: 0x7f020047
			public const int apptheme_btn_check_on_focused_holo_light = 2130837575;

			// aapt resource value: 0x7f020048
			public const int apptheme_btn_check_on_holo_light = 2130837576;

			// aapt resource value: 0x7f020049
			public const int apptheme_btn_check_on_pressed_holo_light = 2130837577;

			// aapt resource value: 0x7f02004a
			public const int apptheme_btn_radio_holo_light = 2130837578;

			// aapt resource value: 0x7f02004b
			public const int apptheme_btn_radio_off_disabled_focused_holo_light = 2130837579;

			// aapt resource value: 0x7f02004c
			public const int apptheme_btn_radio_off_disabled_holo_light = 2130837580;

			// aapt resource value: 0x7f02004d
			public const int apptheme_btn_radio_off_focused_holo_light = 2130837581;

			// aapt resource value: 0x7f02004e
			public const int apptheme_btn_radio_off_holo_light = 2130837582;

			// aapt resource value: 0x7f02004f
			public const int apptheme_btn_radio_off_pressed_holo_light = 2130837583;

			// aapt resource value: 0x7f020050
			public const int apptheme_btn_radio_on_disabled_focused_holo_light = 2130837584;

			// aapt resource value: 0x7f020051
			public const int apptheme_btn_radio_on_disabled_holo_light = 2130837585;

			// aapt resource value: 0x7f020052
			public const int apptheme_btn_radio_on_focused_holo_light = 2130837586;

			// aapt resource value: 0x7f020053
			public const int apptheme_btn_radio_on_holo_light = 2130837587;

			// aapt resource value: 0x7f020054
			public const int apptheme_btn_radio_on_pressed_holo_light = 2130837588;

			// aapt resource value: 0x7f020055
			public const int apptheme_btn_toggle_holo_light = 2130837589;

			// aapt resource value: 0x7f020056
			public const int apptheme_btn_toggle_off_disabled_focused_holo_light = 2130837590;

			// aapt resource value: 0x7f020057
			public const int apptheme_btn_toggle_off_disabled_holo_light = 2130837591;

			// aapt resource value: 0x7f020058
			public const int apptheme_btn_toggle_off_focused_holo_light = 2130837592;

			// aapt resource value: 0x7f020059
			public const int apptheme_btn_toggle_off_normal_holo_light = 2130837593;

			// aapt resource value: 0x7f02005a
			public const int apptheme_btn_toggle_off_pressed_holo_light = 2130837594;

			// aapt resource value: 0x7f02005b
			public const int apptheme_btn_toggle_on_disabled_focused_holo_light = 2130837595;

			// aapt resource value: 0x7f02005c
			public const int apptheme_btn_toggle_on_disabled_holo_light = 2130837596;

			// aapt resource value: 0x7f02005d
			public const int apptheme_btn_toggle_on_focused_holo_light = 2130837597;

			// aapt resource value: 0x7f02005e
			public const int apptheme_btn_toggle_on_normal_holo_light = 2130837598;

			// aapt resource value: 0x7f02005f
			public const int apptheme_btn_toggle_on_pressed_holo_light = 2130837599;

			// aapt resource value: 0x7f020060
			public const int apptheme_edit_text_holo_light = 2130837600;

			// aapt resource value: 0x7f020061
			public const int apptheme_fastscroll_thumb_default_holo = 2130837601;

			// aapt resource value: 0x7f020062
			public const int apptheme_fastscroll_thumb_holo = 2130837602;

			// aapt resource value: 0x7f020063
			public const int apptheme_fastscroll_thumb_pressed_holo = 2130837603;

			// aapt resource value: 0x7f020064
			public const int apptheme_ic_navigation_drawer = 2130837604;

			// aapt resource value: 0x7f020065
			public const int apptheme_item_background_holo_light = 2130837605;

			// aapt resource value: 0x7f020066
			public const int apptheme_list_activated_holo = 2130837606;

			// aapt resource value: 0x7f020067
			public const int apptheme_list_focused_holo = 2130837607;

			// aapt resource value: 0x7f020068
			public const int apptheme_list_longpressed_holo = 2130837608;

			// aapt resource value: 0x7f020069
			public const int apptheme_list_pressed_holo_light = 2130837609;

			// aapt resource value: 0x7f02006a
			public const int apptheme_list_selector_background_transition_holo_light = 2130837610;

			// aapt resource value: 0x7f02006b
			public const int apptheme_list_selector_disabled_holo_light = 2130837611;

			// aapt resource value: 0x7f02006c
			public const int apptheme_list_selector_holo_light = 2130837612;

			// aapt resource value: 0x7f02006d
			public const int apptheme_spinner_background_holo_light = 2130837613;

			// aapt resource value: 0x7f02006e
			public const int apptheme_spinner_default_holo_light = 2130837614;

			// aapt resource value: 0x7f02006f
			public const int apptheme_spinner_disabled_holo_light = 2130837615;

			// aapt resource value: 0x7f020070
			public const int apptheme_spinner_focused_holo_light = 2130837616;

			// aapt resource value: 0x7f020071
			public const int apptheme_spinner_pressed_holo_light = 2130837617;

			// aapt resource value: 0x7f020072
			public const int apptheme_switch_bg_disabled_holo_light = 2130837618;

			// aapt resource value: 0x7f020073
			public const int apptheme_switch_bg_focused_holo_light = 2130837619;

			// aapt resource value: 0x7f020074
			public const int apptheme_switch_bg_holo_light = 2130837620;

			// aapt resource value: 0x7f020075
			public const int apptheme_switch_inner_holo_light = 2130837621;

			// aapt resource value: 0x7f020076
			public const int apptheme_switch_thumb_activated_holo_light = 2130837622;

			// aapt resource value: 0x7f020077
			public const int apptheme_switch_thumb_disabled_holo_light = 2130837623;

			// aapt resource value: 0x7f020078
			public const int apptheme_switch_thumb_holo_light = 2130837624;

			// aapt resource value: 0x7f020079
			public const int apptheme_switch_thumb_pressed_holo_light = 2130837625;

			// aapt resource value: 0x7f02007a
			public const int apptheme_switch_track_holo_light = 2130837626;

			// aapt resource value: 0x7f02007b
			public const int apptheme_tab_indicator_holo = 2130837627;

			// aapt resource value: 0x7f02007c
			public const int apptheme_tab_selected_focused_holo = 2130837628;

			// aapt resource value: 0x7f02007d
			public const int apptheme_tab_selected_holo = 2130837629;

			// aapt resource value: 0x7f02007e
			public const int apptheme_tab_selected_pressed_holo = 2130837630;

			// aapt resource value: 0x7f02007f
			public const int apptheme_tab_unselected_focused_holo = 2130837631;

			// aapt resource value: 0x7f020080
			public const int apptheme_tab_unselected_holo = 2130837632;

			// aapt resource value: 0x7f020081
			public const int apptheme_tab_unselected_pressed_holo = 2130837633;

			// aapt resource value: 0x7f020082
			public const int apptheme_text_select_handle_left = 2130837634;

			// aapt resource value: 0x7f020083
			public const int apptheme_text_select_handle_middle = 2130837635;

			// aapt resource value: 0x7f020084
			public const int apptheme_text_select_handle_right = 2130837636;

			// aapt resource value: 0x7f020085
			public const int apptheme_textfield_activated_holo_light = 2130837637;

			// aapt resource value: 0x7f020086
			public const int apptheme_textfield_default_holo_light = 2130837638;

			// aapt resource value: 0x7f020087
			public const int apptheme_textfield_disabled_focused_holo_light = 2130837639;

			// aapt resource value: 0x7f020088
			public const int apptheme_textfield_disabled_holo_light = 2130837640;

			// aapt resource value: 0x7f020089
			public const int apptheme_textfield_focused_holo_light = 2130837641;

			// aapt resource value: 0x7f02008a
			public const int border_bottom = 2130837642;

			// aapt resource value: 0x7f02008b
			public const int btn_green = 2130837643;

			// aapt resource value: 0x7f02008c
			public const int btn_green_markup = 2130837644;

			// aapt resource value: 0x7f02008d
			public const int btn_green_selected = 2130837645;

			// aapt resource value: 0x7f02008e
			public const int btn_white = 2130837646;

			// aapt resource value: 0x7f02008f
			public const int btn_white_background_markup = 2130837647;

			// aapt resource value: 0x7f020090
			public const int btn_white_selected = 2130837648;

			// aapt resource value: 0x7f020091
			public const int btn_white_text_markup = 2130837649;

			// aapt resource value: 0x7f020092
			public const int bullet_arrow = 2130837650;

			// aapt resource value: 0x7f020093
			public const int cast_ic_notification_0 = 2130837651;

			// aapt resource value: 0x7f020094
			public const int cast_ic_notification_1 = 2130837652;

			// aapt resource value: 0x7f020095
			public const int cast_ic_notification_2 = 2130837653;

			// aapt resource value: 0x7f020096
			public const int cast_ic_notification_connecting = 2130837654;

			// aapt resource value: 0x7f020097
			public const int cast_ic_notification_on = 2130837655;

			// aapt resource value: 0x7f0200fc
			public const int clinician_summary = 2130837756;

			// aapt resource value: 0x7f020098
			public const int common_full_open_on_phone = 2130837656;

			// aapt resource value: 0x7f020099
			public const int common_ic_googleplayservices = 2130837657;

			// aapt resource value: 0x7f02009a
			public const int common_signin_btn_icon_dark = 2130837658;

			// aapt resource value: 0x7f02009b
			public const int common_signin_btn_icon_disabled_dark = 2130837659;

			// aapt resource value: 0x7f02009c
			public const int common_signin_btn_icon_disabled_focus_dark = 2130837660;

			// aapt resource value: 0x7f02009d
			public const int common_signin_btn_icon_disabled_focus_light = 2130837661;

			// aapt resource value: 0x7f02009e
			public const int common_signin_btn_icon_disabled_light = 2130837662;

			// aapt resource value: 0x7f02009f
			public const int common_signin_btn_icon_focus_dark = 2130837663;

			// aapt resource value: 0x7f0200a0
			public const int common_signin_btn_icon_focus_light = 2130837664;

			// aapt resource value: 0x7f0200a1
			public const int common_signin_btn_icon_light = 2130837665;

			// aapt resource value: 0x7f0200a2
			public const int common_signin_btn_icon_normal_dark = 2130837666;

			// aapt resource value: 0x7f0200a3
			public const int common_signin_btn_icon_normal_light = 2130837667;

			// aapt resource value: 0x7f0200a4
			public const int common_signin_btn_icon_pressed_dark = 2130837668;

			// aapt resource value: 0x7f0200a5
			public const int common_signin_btn_icon_pressed_light = 2130837669;

			// aapt resource value: 0x7f0200a6
			public const int common_signin_btn_text_dark = 2130837670;

			// aapt resource value: 0x7f0200a7
			public const int common_signin_btn_text_disabled_dark = 2130837671;

			// aapt resource value: 0x7f0200a8
			public const int common_signin_btn_text_disabled_focus_dark = 2130837672;

			// aapt resource value: 0x7f0200a9
			public const int common_signin_btn_text_disabled_focus_light = 2130837673;

			// aapt resource value: 0x7f0200aa
			public const int common_signin_btn_text_disabled_light = 2130837674;

			// aapt resource value: 0x7f0200ab
			public const int common_signin_btn_text_focus_dark = 2130837675;

			// aapt resource value: 0x7f0200ac
			public const int common_signin_btn_text_focus_light = 2130837676;

			// aapt resource value: 0x7f0200ad
			public const int common_signin_btn_text_light = 2130837677;

			// aapt resource value: 0x7f0200ae
			public const int common_signin_btn_text_normal_dark = 2130837678;

			// aapt resource value: 0x7f0200af
			public const int common_signin_btn_text_normal_light = 2130837679;

			// aapt resource value: 0x7f0200b0
			public const int common_signin_btn_text_pressed_dark = 2130837680;

			// aapt resource value: 0x7f0200b1
			public const int common_signin_btn_text_pressed_light = 2130837681;

			// aapt resource value: 0x7f0200b2
			public const int dialog_disclosure = 2130837682;

			// aapt resource value: 0x7f0200b3
			public const int dialog_expander_ic_minimized = 2130837683;

			// aapt resource value: 0x7f0200b4
			public const int dialog_icon = 2130837684;

			// aapt resource value: 0x7f0200b5
			public const int dialog_spinner_default_holo_dark = 2130837685;

			// aapt resource value: 0x7f0200b6
			public const int dialog_spinner_default_holo_light = 2130837686;

			// aapt resource value: 0x7f0200b7
			public const int drawer_shadow_dark = 2130837687;

			// aapt resource value: 0x7f0200b8
			public const int drawer_shadow_light = 2130837688;

			// aapt resource value: 0x7f0200b9
			public const int expand_icon = 2130837689;

			// aapt resource value: 0x7f0200ba
			public const int figure_border = 2130837690;

			// aapt resource value: 0x7f0200bb
			public const int figure_close_btn = 2130837691;

			// aapt resource value: 0x7f0200bc
			public const int green_button = 2130837692;

			// aapt resource value: 0x7f0200bd
			public const int home_banner = 2130837693;

			// aapt resource value: 0x7f0200be
			public const int ic_cast_dark = 2130837694;

			// aapt resource value: 0x7f0200bf
			public const int ic_cast_disabled_light = 2130837695;

			// aapt resource value: 0x7f0200c0
			public const int ic_cast_light = 2130837696;

			// aapt resource value: 0x7f0200c1
			public const int ic_cast_off_light = 2130837697;

			// aapt resource value: 0x7f0200c2
			public const int ic_cast_on_0_light = 2130837698;

			// aapt resource value: 0x7f0200c3
			public const int ic_cast_on_1_light = 2130837699;

			// aapt resource value: 0x7f0200c4
			public const int ic_cast_on_2_light = 2130837700;

			// aapt resource value: 0x7f0200c5
			public const int ic_cast_on_light = 2130837701;

			// aapt resource value: 0x7f0200c6
			public const int ic_close_btn = 2130837702;

			// aapt resource value: 0x7f0200c7
			public const int ic_drawer_dark = 2130837703;

			// aapt resource value: 0x7f0200c8
			public const int ic_drawer_light = 2130837704;

			// aapt resource value: 0x7f0200c9
			public const int ic_launcher = 2130837705;

			// aapt resource value: 0x7f0200ca
			public const int ic_media_pause = 2130837706;

			// aapt resource value: 0x7f0200cb
			public const int ic_media_play = 2130837707;

			// aapt resource value: 0x7f0200cc
			public const int ic_media_route_disabled_mono_dark = 2130837708;

			// aapt resource value: 0x7f0200cd
			public const int ic_media_route_off_mono_dark = 2130837709;

			// aapt resource value: 0x7f0200ce
			public const int ic_media_route_on_0_mono_dark = 2130837710;

			// aapt resource value: 0x7f0200cf
			public const int ic_media_route_on_1_mono_dark = 2130837711;

			// aapt resource value: 0x7f0200d0
			public const int ic_media_route_on_2_mono_dark = 2130837712;

			// aapt resource value: 0x7f0200d1
			public const int ic_media_route_on_mono_dark = 2130837713;

			// aapt resource value: 0x7f0200d2
			public const int ic_menu_back = 2130837714;

			// aapt resource value: 0x7f0200d3
			public const int ic_pause_dark = 2130837715;

			// aapt resource value: 0x7f0200d4
			public const int ic_pause_light = 2130837716;

			// aapt resource value: 0x7f0200d5
			public const int ic_play_dark = 2130837717;

			// aapt resource value: 0x7f0200d6
			public const int ic_play_light = 2130837718;

			// aapt resource value: 0x7f0200d7
			public const int ic_plusone_medium_off_client = 2130837719;

			// aapt resource value: 0x7f0200d8
			public const int ic_plusone_small_off_client = 2130837720;

			// aapt resource value: 0x7f0200d9
			public const int ic_plusone_standard_off_client = 2130837721;

			// aapt resource value: 0x7f0200da
			public const int ic_plusone_tall_off_client = 2130837722;

			// aapt resource value: 0x7f0200db
			public const int ic_setting_dark = 2130837723;

			// aapt resource value: 0x7f0200dc
			public const int ic_setting_light = 2130837724;

			// aapt resource value: 0x7f0200dd
			public const int icon_clinician = 2130837725;

			// aapt resource value: 0x7f0200de
			public const int icon_guideline = 2130837726;

			// aapt resource value: 0x7f0200df
			public const int icon_link = 2130837727;

			// aapt resource value: 0x7f0200e0
			public const int icon_location = 2130837728;

			// aapt resource value: 0x7f0200e1
			public const int icon_patient = 2130837729;

			// aapt resource value: 0x7f0200e2
			public const int icon_phone = 2130837730;

			// aapt resource value: 0x7f0200e3
			public const int link_icon = 2130837731;

			// aapt resource value: 0x7f0200e4
			public const int list_item = 2130837732;

			// aapt resource value: 0x7f0200e5
			public const int list_item_bg = 2130837733;

			// aapt resource value: 0x7f0200e6
			public const int list_item_bg_default = 2130837734;

			// aapt resource value: 0x7f0200e7
			public const int list_item_bg_pressed = 2130837735;

			// aapt resource value: 0x7f0200e8
			public const int location_current = 2130837736;

			// aapt resource value: 0x7f0200e9
			public const int location_pin = 2130837737;

			// aapt resource value: 0x7f0200ea
			public const int logo = 2130837738;

			// aapt resource value: 0x7f0200eb
			public const int mr_ic_audio_vol = 2130837739;

			// aapt resource value: 0x7f0200ec
			public const int mr_ic_media_route_connecting_mono_dark = 2130837740;

			// aapt resource value: 0x7f0200ed
			public const int mr_ic_media_route_connecting_mono_light = 2130837741;

			// aapt resource value: 0x7f0200ee
			public const int mr_ic_media_route_mono_dark = 2130837742;

			// aapt resource value: 0x7f0200ef
			public const int mr_ic_media_route_mono_light = 2130837743;

			// aapt resource value: 0x7f0200f0
			public const int mr_ic_pause_dark = 2130837744;

			// aapt resource value: 0x7f0200f1
			public const int mr_ic_pause_light = 2130837745;

			// aapt resource value: 0x7f0200f2
			public const int mr_ic_play_dark = 2130837746;

			// aapt resource value: 0x7f0200f3
			public const int mr_ic_play_light = 2130837747;

			// aapt resource value: 0x7f0200f4
			public const int mr_ic_settings_dark = 2130837748;

			// aapt resource value: 0x7f0200f5
			public const int mr_ic_settings_light = 2130837749;

			// aapt resource value: 0x7f0200f6
			public const int neurologist_search_list_selector = 2130837750;

			// aapt resource value: 0x7f0200fd
			public const int patient_summary = 2130837757;

			// aapt resource value: 0x7f0200f7
			public const int powered_by_google_dark = 2130837751;

			// aapt resource value: 0x7f0200f8
			public const int powered_by_google_light = 2130837752;

			// aapt resource value: 0x7f0200f9
			public const int splash = 2130837753;

			// aapt resource value: 0x7f0200fa
			public const int tab_text_color_selector = 2130837754;

			// aapt resource value: 0x7f0200fb
			public const int notification_template_icon_bg = 2130837755;
			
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
			
			// aapt resource value: 0x7f09000a
			public const int MvxBindingTagUnique = 2131296266;

			// aapt resource value: 0x7f09007d
			public const int accessory = 2131296381;

			// aapt resource value: 0x7f0900af
			public const int action0 = 2131296431;

			// aapt resource value: 0x7f090067
			public const int actionBarLogo = 2131296359;

			// aapt resource value: 0x7f090058
			public const int action_bar = 2131296344;

			// aapt resource value: 0x7f090001
			public const int action_bar_activity_content = 2131296257;

			// aapt resource value: 0x7f090057
			public const int action_bar_container = 2131296343;

			// aapt resource value: 0x7f090053
			public const int action_bar_root = 2131296339;

			// aapt resource value: 0x7f090002
			public const int action_bar_spinner = 2131296258;

			// aapt resource value: 0x7f09003c
			public const int action_bar_subtitle = 2131296316;

			// aapt resource value: 0x7f09003b
			public const int action_bar_title = 2131296315;

			// aapt resource value: 0x7f090059
			public const int action_context_bar = 2131296345;

			// aapt resource value: 0x7f0900b3
			public const int action_divider = 2131296435;

			// aapt resource value: 0x7f090003
			public const int action_menu_divider = 2131296259;

			// aapt resource value: 0x7f090004
			public const int action_menu_presenter = 2131296260;

			// aapt resource value: 0x7f090055
			public const int action_mode_bar = 2131296341;

			// aapt resource value: 0x7f090054
			public const int action_mode_bar_stub = 2131296340;

			// aapt resource value: 0x7f09003d
			public const int action_mode_close_button = 2131296317;

			// aapt resource value: 0x7f09003e
			public const int activity_chooser_view_content = 2131296318;

			// aapt resource value: 0x7f0900ae
			public const int actualtabcontent = 2131296430;

			// aapt resource value: 0x7f090087
			public const int added_text = 2131296391;

			// aapt resource value: 0x7f09009d
			public const int address_label = 2131296413;

			// aapt resource value: 0x7f090022
			public const int adjust_height = 2131296290;

			// aapt resource value: 0x7f090023
			public const int adjust_width = 2131296291;

			// aapt resource value: 0x7f090048
			public const int alertTitle = 2131296328;

			// aapt resource value: 0x7f09002f
			public const int always = 2131296303;

			// aapt resource value: 0x7f09008f
			public const int art = 2131296399;

			// aapt resource value: 0x7f09002c
			public const int beginning = 2131296300;

			// aapt resource value: 0x7f090015
			public const int book_now = 2131296277;

			// aapt resource value: 0x7f09004e
			public const int buttonPanel = 2131296334;

			// aapt resource value: 0x7f090095
			public const int buttons = 2131296405;

			// aapt resource value: 0x7f090011
			public const int buyButton = 2131296273;

			// aapt resource value: 0x7f090016
			public const int buy_now = 2131296278;

			// aapt resource value: 0x7f090017
			public const int buy_with_google = 2131296279;

			// aapt resource value: 0x7f0900b0
			public const int cancel_action = 2131296432;

			// aapt resource value: 0x7f090000
			public const int cast_notification_id = 2131296256;

			// aapt resource value: 0x7f090050
			public const int checkbox = 2131296336;

			// aapt resource value: 0x7f0900b6
			public const int chronometer = 2131296438;

			// aapt resource value: 0x7f0900a6
			public const int city_zip_label = 2131296422;

			// aapt resource value: 0x7f0900a7
			public const int citysearchtextbox = 2131296423;

			// aapt resource value: 0x7f090019
			public const int classic = 2131296281;

			// aapt resource value: 0x7f090030
			public const int collapseActionView = 2131296304;

			// aapt resource value: 0x7f090049
			public const int contentPanel = 2131296329;

			// aapt resource value: 0x7f090079
			public const int content_frame = 2131296377;

			// aapt resource value: 0x7f090088
			public const int copyright = 2131296392;

			// aapt resource value: 0x7f0900bd
			public const int current_location_checkbox = 2131296445;

			// aapt resource value: 0x7f0900a1
			public const int current_location_label = 2131296417;

			// aapt resource value: 0x7f09004d
			public const int custom = 2131296333;

			// aapt resource value: 0x7f09004c
			public const int customPanel = 2131296332;

			// aapt resource value: 0x7f090056
			public const int decor_content_parent = 2131296342;

			// aapt resource value: 0x7f090041
			public const int default_activity_button = 2131296321;

			// aapt resource value: 0x7f09008e
			public const int default_control_frame = 2131296398;

			// aapt resource value: 0x7f0900be
			public const int detail_subspecialties = 2131296446;

			// aapt resource value: 0x7f090034
			public const int dialog = 2131296308;

			// aapt resource value: 0x7f09006d
			public const int dialog_BoolField = 2131296365;

			// aapt resource value: 0x7f09006e
			public const int dialog_Button = 2131296366;

			// aapt resource value: 0x7f090073
			public const int dialog_DisclosureField = 2131296371;

			// aapt resource value: 0x7f090072
			public const int dialog_HtmlField = 2131296370;

			// aapt resource value: 0x7f090070
			public const int dialog_ImageLeft = 2131296368;

			// aapt resource value: 0x7f09006b
			public const int dialog_ImageRight = 2131296363;

			// aapt resource value: 0x7f090069
			public const int dialog_LabelField = 2131296361;

			// aapt resource value: 0x7f09006c
			public const int dialog_LabelPercentageField = 2131296364;

			// aapt resource value: 0x7f09006a
			public const int dialog_LabelSubtextField = 2131296362;

			// aapt resource value: 0x7f090074
			public const int dialog_Panel = 2131296372;

			// aapt resource value: 0x7f090075
			public const int dialog_RadioButtonList = 2131296373;

			// aapt resource value: 0x7f090071
			public const int dialog_SliderField = 2131296369;

			// aapt resource value: 0x7f090076
			public const int dialog_Spinner = 2131296374;

			// aapt resource value: 0x7f09007f
			public const int dialog_TextField = 2131296383;

			// aapt resource value: 0x7f09006f
			public const int dialog_ValueField = 2131296367;

			// aapt resource value: 0x7f09009b
			public const int directions_button = 2131296411;

			// aapt resource value: 0x7f090026
			public const int disableHome = 2131296294;

			// aapt resource value: 0x7f090096
			public const int disconnect = 2131296406;

			// aapt resource value: 0x7f0900bf
			public const int distance_label = 2131296447;

			// aapt resource value: 0x7f090018
			public const int donate_with_google = 2131296280;

			// aapt resource value: 0x7f090078
			public const int drawer_layout = 2131296376;

			// aapt resource value: 0x7f090035
			public const int dropdown = 2131296309;

			// aapt resource value: 0x7f09005a
			public const int edit_query = 2131296346;

			// aapt resource value: 0x7f09002d
			public const int end = 2131296301;

			// aapt resource value: 0x7f0900bb
			public const int end_padder = 2131296443;

			// aapt resource value: 0x7f09003f
			public const int expand_activities_button = 2131296319;

			// aapt resource value: 0x7f09004f
			public const int expanded_menu = 2131296335;

			// aapt resource value: 0x7f090085
			public const int figure = 2131296389;

			// aapt resource value: 0x7f0900c0
			public const int figureClose = 2131296448;

			// aapt resource value: 0x7f0900c1
			public const int figureCopyright = 2131296449;

			// aapt resource value: 0x7f0900c2
			public const int figureDescriptionTxt = 2131296450;

			// aapt resource value: 0x7f0900c3
			public const int figureExpand = 2131296451;

			// aapt resource value: 0x7f0900c4
			public const int figureImageExpand = 2131296452;

			// aapt resource value: 0x7f0900c5
			public const int figureImageSmall = 2131296453;

			// aapt resource value: 0x7f0900c6
			public const int figureSubtitleTxt = 2131296454;

			// aapt resource value: 0x7f0900c7
			public const int figureTitleTxt = 2131296455;

			// aapt resource value: 0x7f0900bc
			public const int figure_close_btn = 2131296444;

			// aapt resource value: 0x7f090086
			public const int figure_expand = 2131296390;

			// aapt resource value: 0x7f090082
			public const int figure_header = 2131296386;

			// aapt resource value: 0x7f090083
			public const int figure_title = 2131296387;

			// aapt resource value: 0x7f090068
			public const int fragment_container = 2131296360;

			// aapt resource value: 0x7f09001a
			public const int grayscale = 2131296282;

			// aapt resource value: 0x7f0900a5
			public const int hide_layout = 2131296421;

			// aapt resource value: 0x7f09000b
			public const int holo_dark = 2131296267;

			// aapt resource value: 0x7f09000c
			public const int holo_light = 2131296268;

			// aapt resource value: 0x7f090005
			public const int home = 2131296261;

			// aapt resource value: 0x7f090027
			public const int homeAsUp = 2131296295;

			// aapt resource value: 0x7f09001e
			public const int hybrid = 2131296286;

			// aapt resource value: 0x7f090077
			public const int iFormFieldValue = 2131296375;

			// aapt resource value: 0x7f090043
			public const int icon = 2131296323;

			// aapt resource value: 0x7f090031
			public const int ifRoom = 2131296305;

			// aapt resource value: 0x7f090040
			public const int image = 2131296320;

			// aapt resource value: 0x7f0900c8
			public const int imageView = 2131296456;

			// aapt resource value: 0x7f09007b
			public const int image_view = 2131296379;

			// aapt resource value: 0x7f0900ba
			public const int info = 2131296442;

			// aapt resource value: 0x7f0900a0
			public const int last_name_Label = 2131296416;

			// aapt resource value: 0x7f0900c9
			public const int lastnamesearchtextbox = 2131296457;

			// aapt resource value: 0x7f09007a
			public const int left_drawer = 2131296378;

			// aapt resource value: 0x7f0900b4
			public const int line1 = 2131296436;

			// aapt resource value: 0x7f0900b8
			public const int line3 = 2131296440;

			// aapt resource value: 0x7f090024
			public const int listMode = 2131296292;

			// aapt resource value: 0x7f090042
			public const int list_item = 2131296322;

			// aapt resource value: 0x7f090099
			public const int map = 2131296409;

			// aapt resource value: 0x7f0900ca
			public const int map_button_view = 2131296458;

			// aapt resource value: 0x7f0900cb
			public const int map_container_view = 2131296459;

			// aapt resource value: 0x7f0900cc
			public const int map_detail_layout = 2131296460;

			// aapt resource value: 0x7f090098
			public const int map_layout = 2131296408;

			// aapt resource value: 0x7f0900ad
			public const int mapframe = 2131296429;

			// aapt resource value: 0x7f090013
			public const int match_parent = 2131296275;

			// aapt resource value: 0x7f0900b2
			public const int media_actions = 2131296434;

			// aapt resource value: 0x7f09008d
			public const int media_route_control_frame = 2131296397;

			// aapt resource value: 0x7f090089
			public const int media_route_list = 2131296393;

			// aapt resource value: 0x7f090093
			public const int media_route_volume_layout = 2131296403;

			// aapt resource value: 0x7f090094
			public const int media_route_volume_slider = 2131296404;

			// aapt resource value: 0x7f09002e
			public const int middle = 2131296302;

			// aapt resource value: 0x7f09001b
			public const int monochrome = 2131296283;

			// aapt resource value: 0x7f090036
			public const int multiply = 2131296310;

			// aapt resource value: 0x7f09009a
			public const int name_label = 2131296410;

			// aapt resource value: 0x7f0900cd
			public const int neurologist_detail_phone_button = 2131296461;

			// aapt resource value: 0x7f090032
			public const int never = 2131296306;

			// aapt resource value: 0x7f09001c
			public const int none = 2131296284;

			// aapt resource value: 0x7f09001f
			public const int normal = 2131296287;

			// aapt resource value: 0x7f090045
			public const int parentPanel = 2131296325;

			// aapt resource value: 0x7f09009c
			public const int phone_button = 2131296412;

			// aapt resource value: 0x7f090090
			public const int play_pause = 2131296400;

			// aapt resource value: 0x7f09000d
			public const int production = 2131296269;

			// aapt resource value: 0x7f090006
			public const int progress_circular = 2131296262;

			// aapt resource value: 0x7f090007
			public const int progress_horizontal = 2131296263;

			// aapt resource value: 0x7f090052
			public const int radio = 2131296338;

			// aapt resource value: 0x7f0900a4
			public const int radio_button_no = 2131296420;

			// aapt resource value: 0x7f0900a3
			public const int radio_button_yes = 2131296419;

			// aapt resource value: 0x7f0900a2
			public const int radio_group = 2131296418;

			// aapt resource value: 0x7f0900ce
			public const int realtabcontent = 2131296462;

			// aapt resource value: 0x7f090084
			public const int relativeLayout1 = 2131296388;

			// aapt resource value: 0x7f0900ac
			public const int resultscount = 2131296428;

			// aapt resource value: 0x7f09007c
			public const int rightArrow = 2131296380;

			// aapt resource value: 0x7f09007e
			public const int rightBar = 2131296382;

			// aapt resource value: 0x7f09008b
			public const int route_name = 2131296395;

			// aapt resource value: 0x7f09000e
			public const int sandbox = 2131296270;

			// aapt resource value: 0x7f090020
			public const int satellite = 2131296288;

			// aapt resource value: 0x7f090037
			public const int screen = 2131296311;

			// aapt resource value: 0x7f09004a
			public const int scrollView = 2131296330;

			// aapt resource value: 0x7f090080
			public const int scrollView1 = 2131296384;

			// aapt resource value: 0x7f09005c
			public const int search_badge = 2131296348;

			// aapt resource value: 0x7f09005b
			public const int search_bar = 2131296347;

			// aapt resource value: 0x7f09005d
			public const int search_button = 2131296349;

			// aapt resource value: 0x7f090062
			public const int search_close_btn = 2131296354;

			// aapt resource value: 0x7f09005e
			public const int search_edit_frame = 2131296350;

			// aapt resource value: 0x7f090064
			public const int search_go_btn = 2131296356;

			// aapt resource value: 0x7f09005f
			public const int search_mag_icon = 2131296351;

			// aapt resource value: 0x7f090060
			public const int search_plate = 2131296352;

			// aapt resource value: 0x7f090061
			public const int search_src_text = 2131296353;

			// aapt resource value: 0x7f090065
			public const int search_voice_btn = 2131296357;

			// aapt resource value: 0x7f090066
			public const int select_dialog_listview = 2131296358;

			// aapt resource value: 0x7f090012
			public const int selectionDetails = 2131296274;

			// aapt resource value: 0x7f09008c
			public const int settings = 2131296396;

			// aapt resource value: 0x7f090051
			public const int shortcut = 2131296337;

			// aapt resource value: 0x7f090028
			public const int showCustom = 2131296296;

			// aapt resource value: 0x7f090029
			public const int showHome = 2131296297;

			// aapt resource value: 0x7f09002a
			public const int showTitle = 2131296298;

			// aapt resource value: 0x7f09001d
			public const int slide = 2131296285;

			// aapt resource value: 0x7f0900cf
			public const int sort_spinner = 2131296463;

			// aapt resource value: 0x7f090008
			public const int split_action_bar = 2131296264;

			// aapt resource value: 0x7f090038
			public const int src_atop = 2131296312;

			// aapt resource value: 0x7f090039
			public const int src_in = 2131296313;

			// aapt resource value: 0x7f09003a
			public const int src_over = 2131296314;

			// aapt resource value: 0x7f0900a8
			public const int state_Label = 2131296424;

			// aapt resource value: 0x7f0900a9
			public const int state_spinner = 2131296425;

			// aapt resource value: 0x7f0900b1
			public const int status_bar_latest_event_content = 2131296433;

			// aapt resource value: 0x7f090097
			public const int stop = 2131296407;

			// aapt resource value: 0x7f09000f
			public const int strict_sandbox = 2131296271;

			// aapt resource value: 0x7f090063
			public const int submit_area = 2131296355;

			// aapt resource value: 0x7f0900d0
			public const int subpecialty_text_view = 2131296464;

			// aapt resource value: 0x7f0900aa
			public const int subspecialty_label = 2131296426;

			// aapt resource value: 0x7f09009e
			public const int subspecialty_list = 2131296414;

			// aapt resource value: 0x7f09009f
			public const int subspecialty_name_label = 2131296415;

			// aapt resource value: 0x7f0900ab
			public const int subspecialty_spinner = 2131296427;

			// aapt resource value: 0x7f090092
			public const int subtitle = 2131296402;

			// aapt resource value: 0x7f090025
			public const int tabMode = 2131296293;

			// aapt resource value: 0x7f0900d1
			public const int tab_buttons = 2131296465;

			// aapt resource value: 0x7f090021
			public const int terrain = 2131296289;

			// aapt resource value: 0x7f090010
			public const int test = 2131296272;

			// aapt resource value: 0x7f0900b9
			public const int text = 2131296441;

			// aapt resource value: 0x7f0900b7
			public const int text2 = 2131296439;

			// aapt resource value: 0x7f09004b
			public const int textSpacerNoButtons = 2131296331;

			// aapt resource value: 0x7f090091
			public const int text_wrapper = 2131296401;

			// aapt resource value: 0x7f0900b5
			public const int time = 2131296437;

			// aapt resource value: 0x7f090044
			public const int title = 2131296324;

			// aapt resource value: 0x7f09008a
			public const int title_bar = 2131296394;

			// aapt resource value: 0x7f090047
			public const int title_template = 2131296327;

			// aapt resource value: 0x7f090081
			public const int topLayout = 2131296385;

			// aapt resource value: 0x7f090046
			public const int topPanel = 2131296326;

			// aapt resource value: 0x7f0900d2
			public const int tvFullGuideline = 2131296466;

			// aapt resource value: 0x7f0900d3
			public const int tvShortGuideline = 2131296467;

			// aapt resource value: 0x7f090009
			public const int up = 2131296265;

			// aapt resource value: 0x7f09002b
			public const int useLogo = 2131296299;

			// aapt resource value: 0x7f090033
			public const int withText = 2131296307;

			// aapt resource value: 0x7f090014
			public const int wrap_content = 2131296276;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Integer
		{
			
			// aapt resource value: 0x7f0a0002
			public const int abc_config_activityDefaultDur = 2131361794;

			// aapt resource value: 0x7f0a0003
			public const int abc_config_activityShortDur = 2131361795;

			// aapt resource value: 0x7f0a0001
			public const int abc_max_action_buttons = 2131361793;

			// aapt resource value: 0x7f0a0004
			public const int cancel_button_image_alpha = 2131361796;

			// aapt resource value: 0x7f0a0000
			public const int google_play_services_version = 2131361792;

			// aapt resource value: 0x7f0a0005
			public const int status_bar_notification_info_maxnum = 2131361797;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public class Layout
		{
			
			// aapt resource value: 0x7f03005b
			public const int ActionBarTitle = 2130903131;

			// aapt resource value: 0x7f03005c
			public const int GuidelineFooterView = 2130903132;

			// aapt resource value: 0x7f03005d
			public const int ImageElementView = 2130903133;

			// aapt resource value: 0x7f03005e
			public const int NeurologistDetailActivity = 2130903134;

			// aapt resource value: 0x7f03005f
			public const int NeurologistTabFragment = 2130903135;

			// aapt resource value: 0x7f030000
			public const int abc_action_bar_title_item = 2130903040;

			// aapt resource value: 0x7f030001
			public const int abc_action_bar_up_container = 2130903041;

			// aapt resource value: 0x7f030002
			public const int abc_action_bar_view_list_nav_layout = 2130903042;

			// aapt resource value: 0x7f030003
			public const int abc_action_menu_item_layout = 2130903043;

			// aapt resource value: 0x7f030004
			public const int abc_action_menu_layout = 2130903044;

			// aapt resource value: 0x7f030005
			public const int abc_action_mode_bar = 2130903045;

			// aapt resource value: 0x7f030006
			public const int abc_action_mode_close_item_material = 2130903046;

			// aapt resource value: 0x7f030007
			public const int abc_activity_chooser_view = 2130903047;

			// aapt resource value: 0x7f030008
			public const int abc_activity_chooser_view_list_item = 2130903048;

			// aapt resource value: 0x7f030009
			public const int abc_alert_dialog_material = 2130903049;

			// aapt resource value: 0x7f03000a
			public const int abc_dialog_title_material = 2130903050;

			// aapt resource value: 0x7f03000b
			public const int abc_expanded_menu_layout = 2130903051;

			// aapt resource value: 0x7f03000c
			public const int abc_list_menu_item_checkbox = 2130903052;

			// aapt resource value: 0x7f03000d
			public const int abc_list_menu_item_icon = 2130903053;

			// aapt resource value: 0x7f03000e
			public const int abc_list_menu_item_layout = 2130903054;

			// aapt resource value: 0x7f03000f
			public const int abc_list_menu_item_radio = 2130903055;

			// aapt resource value: 0x7f030010
			public const int abc_popup_menu_item_layout = 2130903056;

			// aapt resource value: 0x7f030011
			public const int abc_screen_content_include = 2130903057;

			// aapt resource value: 0x7f030012
			public const int abc_screen_simple = 2130903058;

			// aapt resource value: 0x7f030013
			public const int abc_screen_simple_overlay_action_mode = 2130903059;

			// aapt resource value: 0x7f030014
			public const int abc_screen_toolbar = 2130903060;

			// aapt resource value: 0x7f030015
			public const int abc_search_dropdown_item_icons_2line = 2130903061;

			// aapt resource value: 0x7f030016
			public const int abc_search_view = 2130903062;

			// aapt resource value: 0x7f030017
			public const int abc_select_dialog_material = 2130903063;

			// aapt resource value: 0x7f030018
			public const int abc_simple_dropdown_hint = 2130903064;

			// aapt resource value: 0x7f030019
			public const int apptheme_tab_indicator_holo = 2130903065;

			// aapt resource value: 0x7f03001a
			public const int centered_actionbar_jaltato = 2130903066;

			// aapt resource value: 0x7f03001b
			public const int centered_homebtn_actionbar_jaltato = 2130903067;

			// aapt resource value: 0x7f03001c
			public const int container = 2130903068;

			// aapt resource value: 0x7f03001d
			public const int dialog_achievements = 2130903069;

			// aapt resource value: 0x7f03001e
			public const int dialog_boolfieldleft = 2130903070;

			// aapt resource value: 0x7f03001f
			public const int dialog_boolfieldright = 2130903071;

			// aapt resource value: 0x7f030020
			public const int dialog_boolfieldsubleft = 2130903072;

			// aapt resource value: 0x7f030021
			public const int dialog_boolfieldsubright = 2130903073;

			// aapt resource value: 0x7f030022
			public const int dialog_button = 2130903074;

			// aapt resource value: 0x7f030023
			public const int dialog_datefield = 2130903075;

			// aapt resource value: 0x7f030024
			public const int dialog_fieldsetlabel = 2130903076;

			// aapt resource value: 0x7f030025
			public const int dialog_floatimage = 2130903077;

			// aapt resource value: 0x7f030060
			public const int dialog_host_fragment = 2130903136;

			// aapt resource value: 0x7f030026
			public const int dialog_html = 2130903078;

			// aapt resource value: 0x7f030027
			public const int dialog_labeldisclosure = 2130903079;

			// aapt resource value: 0x7f030028
			public const int dialog_labelfieldbelow = 2130903080;

			// aapt resource value: 0x7f030029
			public const int dialog_labelfieldright = 2130903081;

			// aapt resource value: 0x7f03002a
			public const int dialog_multiline_labelfieldbelow = 2130903082;

			// aapt resource value: 0x7f03002b
			public const int dialog_onofffieldright = 2130903083;

			// aapt resource value: 0x7f03002c
			public const int dialog_panel = 2130903084;

			// aapt resource value: 0x7f03002d
			public const int dialog_root = 2130903085;

			// aapt resource value: 0x7f03002e
			public const int dialog_selectlist = 2130903086;

			// aapt resource value: 0x7f03002f
			public const int dialog_selectlistfield = 2130903087;

			// aapt resource value: 0x7f030030
			public const int dialog_textarea = 2130903088;

			// aapt resource value: 0x7f030031
			public const int dialog_textfieldbelow = 2130903089;

			// aapt resource value: 0x7f030032
			public const int dialog_textfieldright = 2130903090;

			// aapt resource value: 0x7f030033
			public const int drawer_layout = 2130903091;

			// aapt resource value: 0x7f030034
			public const int drawer_layout_item = 2130903092;

			// aapt resource value: 0x7f030035
			public const int element_banner_image = 2130903093;

			// aapt resource value: 0x7f030036
			public const int element_copyright = 2130903094;

			// aapt resource value: 0x7f030037
			public const int element_directions_phone = 2130903095;

			// aapt resource value: 0x7f030038
			public const int element_home = 2130903096;

			// aapt resource value: 0x7f030039
			public const int element_link = 2130903097;

			// aapt resource value: 0x7f03003a
			public const int element_logo_image = 2130903098;

			// aapt resource value: 0x7f03003b
			public const int element_multi_link = 2130903099;

			// aapt resource value: 0x7f03003c
			public const int element_multiline_heading = 2130903100;

			// aapt resource value: 0x7f03003d
			public const int element_section_heading = 2130903101;

			// aapt resource value: 0x7f03003e
			public const int element_title = 2130903102;

			// aapt resource value: 0x7f03003f
			public const int figure_layout = 2130903103;

			// aapt resource value: 0x7f030061
			public const int figure_layout_action = 2130903137;

			// aapt resource value: 0x7f030062
			public const int map_view_fragment = 2130903138;

			// aapt resource value: 0x7f030040
			public const int mr_media_route_chooser_dialog = 2130903104;

			// aapt resource value: 0x7f030041
			public const int mr_media_route_controller_material_dialog_b = 2130903105;

			// aapt resource value: 0x7f030042
			public const int mr_media_route_list_item = 2130903106;

			// aapt resource value: 0x7f030043
			public const int neurologist_detail = 2130903107;

			// aapt resource value: 0x7f030044
			public const int neurologist_detail_subspecialty = 2130903108;

			// aapt resource value: 0x7f030045
			public const int neurologist_search_criteria = 2130903109;

			// aapt resource value: 0x7f030046
			public const int neurologist_search_list = 2130903110;

			// aapt resource value: 0x7f030047
			public const int neurologist_search_list_item = 2130903111;

			// aapt resource value: 0x7f030048
			public const int neurologist_search_map = 2130903112;

			// aapt resource value: 0x7f030049
			public const int neurologist_search_tabs = 2130903113;

			// aapt resource value: 0x7f03004a
			public const int notification_media_action = 2130903114;

			// aapt resource value: 0x7f03004b
			public const int notification_media_cancel_action = 2130903115;

			// aapt resource value: 0x7f03004c
			public const int notification_template_big_media = 2130903116;

			// aapt resource value: 0x7f03004d
			public const int notification_template_big_media_narrow = 2130903117;

			// aapt resource value: 0x7f03004e
			public const int notification_template_lines = 2130903118;

			// aapt resource value: 0x7f03004f
			public const int notification_template_media = 2130903119;

			// aapt resource value: 0x7f030050
			public const int notification_template_part_chronometer = 2130903120;

			// aapt resource value: 0x7f030051
			public const int notification_template_part_time = 2130903121;

			// aapt resource value: 0x7f030052
			public const int radio_button = 2130903122;

			// aapt resource value: 0x7f030053
			public const int scale_image_layout = 2130903123;

			// aapt resource value: 0x7f030054
			public const int select_dialog_item_material = 2130903124;

			// aapt resource value: 0x7f030055
			public const int select_dialog_multichoice_material = 2130903125;

			// aapt resource value: 0x7f030056
			public const int select_dialog_singlechoice_material = 2130903126;

			// aapt resource value: 0x7f030057
			public const int spinner_item_dropdown = 2130903127;

			// aapt resource value: 0x7f030058
			public const int spinner_item_selected = 2130903128;

			// aapt resource value: 0x7f030059
			public const int splash_screen = 2130903129;

			// aapt resource value: 0x7f03005a
			public const int support_simple_spinner_dropdown_item = 2130903130;

			// aapt resource value: 0x7f030063
			public const int tool_type_header = 2130903139;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class Raw
		{
			
			// aapt resource value: 0x7f050000
			public const int gtm_analytics = 2131034112;
			
			static Raw()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw()
			{
			}
		}
		
		public class String
		{
			
			// aapt resource value: 0x7f0b0000
			public const int drawer_close = 2131427328;

			// aapt resource value: 0x7f0b0001
			public const int drawer_open = 2131427329;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591
