/*
 * Runs one level: a countdown before play, a one-time switch to the main camera, the 600-second
 * level timer and its label, and reactions to flags in GlovalScripts. Start resets shared flags
 * and sets the sky, light and briefing text. Update counts b_time down while brifing_flag is
 * false, then sets radar_once_flag, which makes the next frame call change_maincamera_func and set
 * brifing_end_flag. Once brifing_flag is true, each frame ElapsedTime lowers levelTime and
 * GetTimeString writes the label, freezing the game when time runs out.
 */
using UnityEngine;

public class GameLogicScript : MonoBehaviour 
{
	public GameObject Player;
	public GameObject[]		brifing_camera;
	public GameObject 		return_brifing_Obj;
	public GameObject		night_skybox_Obj;
	public Light			sun_light;
	public GameObject 		maincamera;
	public GameObject 		window_panel;
	public Material			bright_sky;
	public Material			cloud_sky;
	public Material			night_sky;
	public Material			begin_day_sky;	
	/// <summary>
	/// Stays false during the pre-play countdown; once true, the level timer runs and Player is
	/// shown.
	/// </summary>
	private bool 		brifing_flag;
	private bool 		brifing_time_flag;
	
	private bool 		radar_once_flag;
	private bool 		known_flag;
	private float 		known_show_time;
	private float 		b_time=20f;		
	public	GameObject	b_Obj;
	public	GameObject	brifing_Camera;
	public	GameObject	light_obj;
	public	GameObject	enemy_count_label;
	public	UILabel		timeUILabel;
	public	UILabel		brifing_label;
	public	GameObject	known_fire0;
	public	GameObject	known_fire1;		
	public	GameObject	known_fire2;
	public	GameObject	known_fire3;
	public	GameObject	black_sprite;

	public	GameObject	up_riruk_show_sprite;
	public	GameObject 	rain_obj;
	public	GameObject	green_left;
	public	GameObject	green_right;
	/// <summary>
	/// Level length in seconds: 600 is 10:00 on the label.
	/// </summary>
	private float 		levelTime = 600f;

	public UISprite		bomb_bttn_sprite;
	public UISprite 	rocket_bttn_sprite;
	
	public GameObject	ussa_riruck;
	public GameObject	ussa_chang;
	private bool	once_bool_flag;

	private bool		land_flag;
	
	private int 		sky_RndVal=0;

	////////////////////////////////////////////////////////
	void Awake()
	{
		Application.targetFrameRate=60;
	}
	
	// Use this for initialization
	void Start () 
	{
		// GlovalScripts fields are static and keep their values across scene loads, so these are
		// cleared again for each new level.
		AudioListener.pause=false;
		GlovalScripts.plane_JinDong_flag =false;
		GlovalScripts.plane_Chang_JinDong_flag =false;
 		GlovalScripts.time_dead_flag =false;
 		GlovalScripts.gv_dead_falg =false;
		GlovalScripts.chang_keyi_flag = false;
	
		GlovalScripts.riruk_Axis_Enable_flag = false;
	
		// Replaces the field's starting value of 20, so the countdown lasts 8 seconds.
		b_time = 8f;
		
		RenderSettings.skybox = bright_sky;
		
		sun_light.intensity = 0.5f;
		sun_light.color = new Color(0.99609375f, 0.99609375f, 0.99609375f, 0.99609375f);
		
		
		if(GlovalScripts.gv_level_Index != 0)
		{
			window_panel.gameObject.SetActive(true);	
		}
		
		brifing_flag = false;
		
		// The index counts from 0, so index 0 shows "Level 1".
		brifing_label.text = "Level "+ (GlovalScripts.gv_level_Index + 1) +"\n “Destroy all targets.”";
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (brifing_flag)
		{
			ElapsedTime();
		}
		if (GlovalScripts.chang_keyi_flag)
		{
			return_brifing_Obj.gameObject.SetActive(true);
		}
		
		if (GlovalScripts.chang_keyi_flag && !once_bool_flag)
		{
			land_flag = true;
		}
		
		// Because of the else, if both flags are set only the bomb flag is cleared this frame and
		// the rocket flag on the next one.
		if (GlovalScripts.bomb_Instance_flag)
		{
			GlovalScripts.bomb_Instance_flag = false;
		}
		
		else if(GlovalScripts.rocket_Instance_flag)
		{
			GlovalScripts.rocket_Instance_flag = false;
		}
		
		if(GlovalScripts.chang_keyi_flag)
		{
			ussa_riruck.gameObject.SetActive(false);
			ussa_chang.gameObject.SetActive(true);
		}
		
		// This block comes before the countdown block, so on the frame the countdown ends the
		// camera switch waits until the next frame.
		if (radar_once_flag)
		{
			change_maincamera_func();
			// change_maincamera_func sets radar_once_flag to true itself, so it has to be cleared
			// after the call or the switch would repeat every frame.
			radar_once_flag =false;
			GlovalScripts.brifing_end_flag =true;	
		}
		
		// Until the countdown ends, b_Obj stays active and window_panel hidden every frame, even
		// if Start showed the panel.
		if (!brifing_flag)
		{
			b_Obj.gameObject.SetActive(true);
			window_panel.gameObject.SetActive(false);			
			
			b_time = b_time - Time.deltaTime;
			if (b_time<0f)
			{	
				
				brifing_flag =true;
				known_flag =true;
				b_time =3f;
				GlovalScripts.start_brifing_flag =true;
				radar_once_flag =true;
			}
		}
		
		// The null check lets the scene run with no Player assigned.
		if(brifing_flag && Player)
			Player.gameObject.SetActive(true);
	}
	

	
	void ElapsedTime()
	{
		levelTime = levelTime - Time.deltaTime;
		// Clamped at 0 so the label shows no negative time once time_dead_flag is set.
		if(levelTime <0   )
		{
			GlovalScripts.time_dead_flag	= true;
			levelTime = 0;
		}
		GetTimeString(levelTime);
	}
	

	
	string GetTimeString(float sec)
	{
		string timeString = "00:00:00";
			
			
		// Example: 125.37 seconds gives wholeMin 2 and wholeSec 125 - 120 = 5, so the label reads
		// "02 : 05".
		int wholeSec = (int)sec;
		int wholeMin = (int)(sec / 60);
		
		wholeSec = wholeSec - (wholeMin * 60);
		
		float floatRest = ( (sec - (int)sec) * 100);
		int intRest =  (int)floatRest;
		
		string temp ,temp2,tempRest;

		
		tempRest = intRest.ToString(); 
		
		if(intRest <10)
			tempRest = "0" + intRest.ToString();
			
		temp2 = wholeSec.ToString();
		
		if(wholeSec <10)
			temp2 = "0" + wholeSec.ToString();
			
		
		temp = wholeMin.ToString();
		
		if(wholeMin <10)
			temp = "0" + wholeMin.ToString();
		
		
		timeString = temp + " : " + temp2 ;
		
		
		
		if(GlovalScripts.time_dead_flag)
		{
			timeUILabel.text = "Time ends!" ;
			
			GlovalScripts.stop_pause_skid_flag = true;
			// A time scale of 0 makes Time.deltaTime 0, which stops every countdown and lerp that
			// depends on it.
			Time.timeScale =0;
		}
		else
		{
			
			timeUILabel.text = timeString;
		}
		return timeString;		
	}	
	
	/// <summary>
	/// Public so it can be called from outside, and Update also calls it after the countdown; it
	/// hides b_Obj, shows the main camera and panel, and resumes time.
	/// </summary>
	public void change_maincamera_func()
	{
		brifing_flag =true;
		
		b_Obj.gameObject.SetActive(false);
		
		maincamera.gameObject.SetActive(true);
		window_panel.gameObject.SetActive(true);
		
		
		
			Time.timeScale =1f;
			
			known_flag= true;
			
			GlovalScripts.start_brifing_flag =true;
			
			radar_once_flag =true;
	}
}
