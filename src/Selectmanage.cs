/*
 * Runs the main menu. It shows a splash image for 3.5 seconds on the first visit only, then the
 * menu panels. Buttons switch between panels, record the chosen level index, quit the app, or open
 * external pages. Level_Start shows an interstitial through myads and loads the flight scene,
 * where GameLogicScript reads the index.
 */
using UnityEngine;

public class Selectmanage : MonoBehaviour
{
	public GameObject panel2;
	public GameObject panel1;
	public GameObject panelExit;
	
	public	GameObject loading_Label;	

	TasharenWater tarwater;
	
	public UILabel uLb;
	int slEvel;

	public UIButton[] ubtt;
	
	public UIButton soundbt;
	
	public	GameObject	SplashImag;
	public	GameObject	ngui_Obj;
	
	private float			splash_show_time=3.5f;
	
	myads myads = new myads();
	
	// Use this for initialization
	void Start () 
	{
		// Requested at Start so that the interstitial has time to load before Level_Start calls
		// ShowInterstitial.
		this.myads.RequestInterstitial();
		slEvel = slEvel + 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		splash_show_time = splash_show_time - Time.deltaTime;
		// After the splash has ended once, the second check keeps it hidden on later visits to
		// this scene, without waiting.
		if( splash_show_time < 0 && GlovalScripts.once_splash_flag)
		{		
			SplashImag.gameObject.SetActive(false);
			GlovalScripts.once_splash_flag = false;
			ngui_Obj.gameObject.SetActive(true);
			
		}
		if(!GlovalScripts.once_splash_flag)
		{
			SplashImag.gameObject.SetActive(false);
			ngui_Obj.gameObject.SetActive(true);
		}
	}
	
	///////////////////////////////////////////

	public void levelselect(UIButton uibutton)
	{
		// Array.IndexOf returns -1 if the button is not in ubtt; the level label would then read
		// "Level 0".
		GlovalScripts.gv_level_Index = System.Array.IndexOf(ubtt, uibutton);
	}
	
	public void Level_Start()
	{
		GlovalScripts.show_ad_flag = true;
		myads.ShowInterstitial();
		
		panel2.gameObject.SetActive(false);
		loading_Label.gameObject.SetActive(true);
		
		// Synchronous load: the loading label is activated just before the scene change.
		Application.LoadLevel("Jet Plane (2 Axis)");
	}
	
	public void Back_Button()
	{
		panel2.SetActive(false);
		panel1.SetActive(true);
	
		
	}

	public void Play_Button()
	{
		panel1.SetActive(false);
		panel2.SetActive(true);
		
	}
	//Quit_Exit
	public void Exit_Button()
	{
		panelExit.SetActive(true);
		panel1.SetActive(false);
	}
	
	public void Really_Exit()
	{
		Application.Quit();
	}
	public void Really_Exit_No()
	{
		panelExit.SetActive(false);
		panel1.SetActive(true);
	}
	//////////////////////////////////////
	//Other Buttons
	public void More_Button()
	{
		// Opens an external store page through Application.OpenURL.
		Application.OpenURL("https://itunes.apple.com/us/artist/sample-studio/id000000000");
	}
	public void Rate_Button()
	{
		Application.OpenURL("itms-apps://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id=YOUR_APP_ID");
	}
	
	public void sound_Button()
	{
		
		
	}
	
	
}
