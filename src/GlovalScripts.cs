/*
 * Static fields shared by every script in the game, holding input values, weapon counts, player
 * state and many single-purpose flags. One script sets a flag and another polls it. For example,
 * trigger scripts set riRuck_falg and landing_Open_wheel_flag, Selectmanage sets gv_level_Index,
 * and GameLogicScript reads it. Because the fields are static, their values last as long as the
 * app and carry over between scene loads unless some script resets them.
 */
using UnityEngine;

public static class GlovalScripts
{
    public static float 	gv_speed_val;
	
	/// <summary>
	/// Stick input that fireInpCenterScript and fireInpWScript follow smoothly to move and tilt
	/// their HUD markers.
	/// </summary>
	public static float inp_X, inp_Y;
	
	public static int	player_HP = 100;
	public static float	player_height_val;

	public static float speed;
	/// <summary>
	/// Set false while the player is inside a RiRuckFlagScript trigger and true after leaving;
	/// joyRotationSkillScript runs its roll only while this is true.
	/// </summary>
	public static bool 	riRuck_falg ;
	public static bool 	level_left_time_flag;
	public static bool 	ring_throw_flag;
	public static bool 	riruk_Axis_Enable_flag;
	public static bool 	quick_fly_flag;
	public static bool 	shoot_flag;
	public static Vector3	player_pos;

	/// <summary>
	/// Set by Selectmanage to the index of the chosen button in its ubtt array; it is -1 if the
	/// button is not in that array.
	/// </summary>
	public static int	gv_level_Index;
	public static int	gv_enemy_killed_count;
	public static int	level_num;
	
	public static bool 	ChangRuck_flag;
	
	public static bool 	gv_cockpit_camera_flag;
	public static bool 	chang_brifing_flag;
	public static bool 	ChangRuck_Aular_flag;
	public static bool 	level5_Riruck_flag;
	public static bool 	level5_Chang_flag;
	public static bool 	Chang_Level_Succese_flag;
	
	public static bool 	gv_zoom_flag;
	public static bool 	gv_level1_out_flag;
	public static bool 	rot_skill_LR_flag;
	
	public static bool 	skid_flag;
	public static bool 	first_flag;
	
	public static bool 	render_flag;
	
	public static bool 	player_Deadflag;
	
	public static bool 	skill_rot_start_flag;
	
	public static bool 	player_jalong_flag;
	
	public static int	gv_plane_Index;
	
	public static int		gv_stage_val=0;
	
	public static bool 	landing_Open_wheel_flag;

	public static bool 	mission_brifing_flag;	

 	public static bool	gv_perfect_flag;
	
	public static bool 	plane_JinDong_flag;
	public static bool 	plane_Chang_JinDong_flag;
	public static bool 	plane_hit_jindong_flag;
	
	public static bool 	fly_Up_state_flag;
	
	public static bool 	stop_pause_skid_flag;
	
	public static bool 	ring_sound_flag;
	
	public static bool 	hide_banner_flag;
	
	/// <summary>
	/// Once true, GameLogicScript shows "Time ends!" and sets Time.timeScale to 0.
	/// </summary>
	public static bool 	time_dead_flag;
	
	public static bool 	pause_flag;


	public static bool 	brifing_end_flag;		
	
	public static bool 	g_admob_flag;

	public static bool 	gv_pause_flag;
	
	public static bool 	bullet_Instance_flag;
	public static bool 	rocket_Instance_flag;
	/// <summary>
	/// GameLogicScript clears this and rocket_Instance_flag in its Update, so each raised flag
	/// lasts about one frame.
	/// </summary>
	public static bool 	bomb_Instance_flag;
	
	public static int		gv_bomb_Count=1;
	public static int		gv_rocket_Count=2;
	
	
	public static bool 	Umeng_flag=true;
	
	public static bool 	show_banner_flag;
	
	public static bool 	action_falg=true;
	
	public static bool 	UDO_bomb_flag;
	
	public static bool 	target_change_flag;
	
	public static bool 	start_brifing_flag;
	
	/// <summary>
	/// Starts true so the splash shows on the first menu visit only; Selectmanage clears it after
	/// 3.5 seconds.
	/// </summary>
	public static bool 	once_splash_flag=true;
	
	public static bool 	radarDontShowFlag;
	
	public static bool 	show_ad_flag;

	public static bool		ri_Up_flag;
	
	public static bool 	gv_dead_falg;
	
	public static bool 	chang_keyi_flag;
	
	public static bool 	gv_auto_mode_flag;

	public static bool	audio_stop;
}
