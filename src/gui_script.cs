/*
 * Draws the in-level HUD and the end-of-level dialogs with Unity's immediate-mode GUI, and tracks
 * the level clock, the score target and health. Each OnGUI pass first calls showgui, which
 * advances the clock while play runs. When an end or pause flag is set, showgui also disables
 * tagged objects, stops audio and draws one dialog. Then, while show is true, showhud draws the
 * pause button, zoom slider, health bar, timer and score, and it sets timeOver, levelcomplet or,
 * through healthbar, kill. Flags raised in showhud are acted on by showgui in the next pass.
 * Layout is in an 800 by 480 design space that GetWidth and GetHeight scale to the screen.
 */
using UnityEngine;
using System;
using UnityEngine.Advertisements;


public class gui_script : MonoBehaviour {
	
	/// <summary>
	/// Text style for all HUD and dialog labels; Start sets its color, font and a scaled size, and
	/// showhud replaces the size with the TimerFormat value while the timer shows.
	/// </summary>
	public GUIStyle labels;
	/// <summary>
	/// Seconds since level load plus 1 while play runs; it freezes once play stops.
	/// </summary>
	double elapsedTime;
	/// <summary>
	/// Recomputed in every OnGUI pass after showgui, so it follows elapsedTime.
	/// </summary>
	private int timeLeft;
	double timer;
	
	
	/// <summary>
	/// Screen size cached in Update; showhud places the timer, score and slider as fractions of it.
	/// </summary>
	int w;
	int h;
	/// <summary>
	/// Whole seconds of level time at the moment pause was pressed; the resume button uses it to
	/// extend timeDuration.
	/// </summary>
	int pauseTime;
	public GUISkin SliderSkin;
	/// <summary>
	/// Health bar images; h01 is drawn for the highest health band and h12 for the lowest and for
	/// death.
	/// </summary>
	public Texture2D h01;
	public Texture2D h02;
	public Texture2D h03;
	public Texture2D h04;
	public Texture2D h05;
	public Texture2D h06;
	public Texture2D h07;
	public Texture2D h08;
	public Texture2D h09;
	public Texture2D h10;
	public Texture2D h11;
	public Texture2D h12;
	/// <summary>
	/// Drawn by showhud as square HUD icons at fixed screen fractions.
	/// </summary>
	public Texture2D fir;
	public Texture2D zoom;
	/// <summary>
	/// Dialog backgrounds, loaded from Resources in Start.
	/// </summary>
	private Texture2D LevelFailedTexture;
	private Texture2D LevelCompleteTexture;  
	private Texture2D LevelPausedTexture;



	
	/// <summary>
	/// Start loads the backgrounds of the first five styles; each uses the same image for normal
	/// and hover and a selector image while pressed.
	/// </summary>
	public GUIStyle RestartButtonStyle;
	public GUIStyle LevelsButtonStyle;
	public GUIStyle NextButtonStyle;
	public GUIStyle ResumeButtonStyle;
	public GUIStyle PausedButtonStyle;
	public GUIStyle btn_Restart;
	public GUIStyle btn_back;


	/// <summary>
	/// One-shot flags, so that within one scene load showgui writes the admob key only once per
	/// outcome; isLoseAds is shared by time-over and death, so only the first loss writes it.
	/// </summary>
	bool isPauseAds = true ;
	bool isLoseAds = true ;
	bool isWinAds = true ;


	/// <summary>
	/// The 800 by 480 design space scaled to the screen, which makes it cover the whole screen;
	/// every dialog is drawn inside this group.
	/// </summary>
	Rect GroupRect ;
	Rect pauseRect ;
		
	/// <summary>
	/// ShowDialog draws Success, Crashed, TimeOver and Paused.
	/// </summary>
	enum Dialogs
	{
		Success,			
		Crashed,
		TimeOver,
		Paused,
		warning			
	}	
	
	/// <summary>
	/// Once it reaches targetscore, showhud sets levelcomplet; Start sets it to 0.
	/// </summary>
	public static  int currentscore; 
	/// <summary>
	/// Starts at 120 and, being static, keeps its value across scene loads until Start resets it;
	/// healthbar sets kill once it is 0 or below.
	/// </summary>
	public static  int HEALTH = 120;
	public static bool kill ;
	public bool timeOver;
	public int targetscore=5;
	/// <summary>
	/// Set true while a pause or end dialog is up, and cleared by resume and by the restart
	/// buttons.
	/// </summary>
	public static bool stopescene ;
	private bool ispaused;
	public  static bool levelcomplet ;
	/// <summary>
	/// Gates showhud; cleared whenever a dialog is drawn and set again by resume or restart.
	/// </summary>
	public bool show = true;
	/// <summary>
	/// Level length in seconds; each resume adds the whole seconds spent paused.
	/// </summary>
	public double timeDuration = 160 ;
	
	GameObject[] dinosaurs;
	GameObject[] sniper;
	GameObject[] joystack;
	GameObject[] Stags;
	GameObject[] loins;
	GameObject[] wolf;
	
	/// <summary>
	/// The slider runs from 1 at the top to 0 at the bottom.
	/// </summary>
	private float vSliderValue = 0.0F;
	public static bool ShowZoomSlider = false;
	
	/// <summary>
	/// Level time of the last HUD pass in which time remained; dialogs show it rounded, so 41.4
	/// shows as 41.
	/// </summary>
	private float currentTime ;
	
	
	/// <summary>
	/// Gives elapsedTime a value before the first showgui pass replaces it with level time plus 1.
	/// </summary>
	void Awake () {

		elapsedTime = Time.time;

	}
	
	/// <summary>
	/// Static flags keep their values across scene reloads, so every flag and counter is reset here
	/// for a fresh level.
	/// </summary>
	void Start () {
		print ("gamePlay hideBanner");
		Time.timeScale = 1f;

		currentTime = 0;
		timeOver=false;	
		levelcomplet=false;
		stopescene=false;	
		kill=false; 
		show = true;
		ispaused = false;
		currentscore=0;
		HEALTH = 120;

		
		labels.normal.textColor = Color.yellow;
		// Scaled from the 800-wide design; a 1600-wide screen gives 72.
		labels.fontSize = GetWidth(36);
		labels.font = Resources.Load ("28 Days Later_0") as Font;
		labels.fontStyle = FontStyle.Bold;
		
		// pauseRect on a 1600 by 960 screen starts at x 1460, y 20.
		GroupRect = new Rect (0, 0,GetWidth(800),GetHeight(480));
		pauseRect = new Rect (GetWidth(730), GetHeight(10),GetWidth(60),GetHeight(59));
		
		LevelFailedTexture =Resources.Load("loserbg") as Texture2D;		
		LevelCompleteTexture = Resources.Load("winnerbg") as Texture2D;		
		LevelPausedTexture = Resources.Load("pausebg") as Texture2D;

		
		RestartButtonStyle.normal.background = Resources.Load("replay") as Texture2D;
		RestartButtonStyle.hover.background = Resources.Load("replay") as Texture2D;
		RestartButtonStyle.active.background = Resources.Load("replay selector") as Texture2D;
		
		LevelsButtonStyle.normal.background = Resources.Load("home") as Texture2D;
		LevelsButtonStyle.hover.background = Resources.Load("home") as Texture2D;
		LevelsButtonStyle.active.background = Resources.Load("home selector") as Texture2D;
		
		NextButtonStyle.normal.background = Resources.Load("next") as Texture2D;
		NextButtonStyle.hover.background = Resources.Load("next") as Texture2D;
		NextButtonStyle.active.background = Resources.Load("next selector") as Texture2D;
		
		ResumeButtonStyle.normal.background = Resources.Load("resume") as Texture2D;
		ResumeButtonStyle.hover.background = Resources.Load("resume") as Texture2D;
		ResumeButtonStyle.active.background = Resources.Load("resume selector") as Texture2D;
		
		PausedButtonStyle.normal.background = Resources.Load("pause") as Texture2D;
		PausedButtonStyle.hover.background = Resources.Load("pause") as Texture2D;
		PausedButtonStyle.active.background = Resources.Load("pause selector") as Texture2D;
		
		
		
	}

	/// <summary>
	/// Caches the screen size once per frame for showhud.
	/// </summary>
	void Update () {
		 w = Screen.width;
		 h = Screen.height;
		 timer = elapsedTime ;
		
		if (Input.GetKeyDown (KeyCode.Escape)) {
		}


		
	}	
	
	void OnApplicationPause(bool pauseStatus){
	}



	/// <summary>
	/// Unity may call OnGUI several times per frame, once per GUI event, so showgui's flag checks
	/// and object lookups run on each call.
	/// </summary>
	void OnGUI () {
		
		showgui();
		// Seconds left, truncated. Example: timeDuration 160 and elapsedTime 41.5 give 118.
		timeLeft = (int)(timeDuration- elapsedTime) ;
		
		if(show) {
			showhud();
		}
	}
	

	
	void showhud()
	{
		
				// Setting ispaused here stops the clock and shows the pause dialog from the next
				// showgui pass; pauseTime is truncated, so a press at 40.8 stores 40.
				if (GUI.Button (pauseRect,string.Empty, PausedButtonStyle )) 
				{
							print ("PauseBtn");
							ispaused = true;
							timer= elapsedTime ;
							pauseTime=(int)Time.timeSinceLevelLoad;	
							stopescene =true ;
							// Writes 1 under the admob key on every press, not gated by
							// isPauseAds.
							PlayerPrefs.SetInt("admob", 1);

				}
		
		if(ShowZoomSlider)
		{

				// The skin switch stays in effect for the rest of this pass.
				GUI.skin = SliderSkin;  				
				// Occupies the right tenth of the screen, from 30% to 50% of its height.
				vSliderValue = GUI.VerticalSlider(new Rect(w * 0.9f, h * 0.3f, w * 0.1f, h * 0.2f),vSliderValue, 1.0f, 0.0f);

			
		}

		
		healthbar();			
				
		// Height is taken from screen width so each icon stays square on any aspect ratio.
		GUI.DrawTexture (new Rect(Screen.width * 0.8f , Screen.height * 0.76f , Screen.width *0.1f , Screen.width * 0.1f ) , fir);						
		GUI.DrawTexture (new Rect(Screen.width * 0.785f , Screen.height * 0.47f , Screen.width *0.13f , Screen.width * 0.13f ) , zoom);									


		// elapsedTime runs one second ahead of level time, so time-out is flagged once level time
		// reaches timeDuration - 1.
		if(elapsedTime<timeDuration)
		{	
			
			labels.fontSize = TimerFormat.getFontSize(22);
			

			// The box size is fixed at 200 by 40 pixels, unlike the scaled positions.
			GUI.Box(new Rect(0.02f * w , 0.2f * h ,200,40), "Time : " + TimerFormat.FormatTime(timeLeft),labels) ;
			currentTime = Time.timeSinceLevelLoad;
			
		}
		else
		{
			timeOver =true ;	
			
		}

		
		// Equal to the target counts as complete; showgui shows the win dialog on the next pass.
		if(currentscore<targetscore)
		{
			
			
			GUI.Box(new Rect(0.02f * w , 0.11f * h ,200,40), "Target : " +currentscore +"/" + targetscore  , labels) ;
			
		}
		else
		{
			
			
			levelcomplet = true ;
		}
		
		
	}
	
	/// <summary>
	/// Applies the flags set by showhud, healthbar and the buttons, and freezes the clock while any
	/// of them is set.
	/// </summary>
	void showgui()
	{
		
		// The clock advances only while no end state or pause is active, which freezes elapsedTime
		// and the shown time during dialogs.
		if(!timeOver && !levelcomplet && !ispaused && !kill)
		{
			elapsedTime = Time.timeSinceLevelLoad+ 1  ;
			}
		
		
		
		// Exactly one state block runs when flags are set in the same pass: a win comes first, then
		// time over, then death, and the pause dialog only when no end state is set.
		if(timeOver && !levelcomplet)
		{
			
			
			
			// FindGameObjectsWithTag returns only active objects, so after the first pass that
			// disables them these loops find nothing more.
			dinosaurs = GameObject.FindGameObjectsWithTag("dianasor");

			foreach (GameObject dinosaur in dinosaurs)
			{
				
				dinosaur.SetActive(false);
				
			}
			if(isLoseAds)
			{

					print("TimeOver");
						PlayerPrefs.SetInt("admob", 1);
							isLoseAds = false ;

			}
					
			joystack = GameObject.FindGameObjectsWithTag("joyestack");
			foreach (GameObject jstk in joystack)
			{
				
				jstk.SetActive(false);
				
			}
			
			sniper = GameObject.FindGameObjectsWithTag("gun");
			foreach (GameObject snp in sniper)
			{
				
				snp.SetActive(false);
				
			}
			
			
			show =false ;
			stopescene= true;
			
			
			// audio is this component's AudioSource.
			audio.Stop();

			
			ShowDialog(Dialogs.TimeOver);	
			
		}
		
		
		
		
		// Runs even when timeOver is also set, since the time-over block above excludes itself in
		// that case.
		if(levelcomplet)
		{
			
		if(isWinAds)
	       {		

						// GetInt gives 0 for a missing key, so the first win stores 1; on scene
						// index 3 this also writes LockedLevel4 as 1.
						PlayerPrefs.SetInt("levelprogress",PlayerPrefs.GetInt("levelprogress")+1);
						PlayerPrefs.SetInt("LockedLevel" + (Application.loadedLevel + 1), 1);
						Debug.Log(PlayerPrefs.GetInt("levelprogress"));
								

					print("level complet");
			
					PlayerPrefs.SetInt("admob", 1);
			
					isWinAds =false ;
				}

				
				joystack = GameObject.FindGameObjectsWithTag("joyestack");
				
				foreach (GameObject jstk in joystack)
				{
					
					jstk.SetActive(false);
					
				}
				
				sniper = GameObject.FindGameObjectsWithTag("gun");
				
				foreach (GameObject snp in sniper)
				{
					
					snp.SetActive(false);
					
				}
				
				show =false ;
				
				
				ShowDialog(Dialogs.Success);	
				
				audio.Stop();
				
				
				
				stopescene =true ;	
				
				
			}
			
			
			// Only shown when neither time-over nor a win is set, so a win outranks a death in the
			// same pass.
			if(kill && !timeOver && !levelcomplet)
			{
				
				
				dinosaurs = GameObject.FindGameObjectsWithTag("dianasor");
				foreach (GameObject dinosaur in dinosaurs)
				{
					
					dinosaur.SetActive(false);
					
				}
				if(isLoseAds)
				{
				
						print("kills");
						PlayerPrefs.SetInt("admob", 1);
							isLoseAds = false ;
					
				}
				
				sniper = GameObject.FindGameObjectsWithTag("gun");
				foreach (GameObject snp in sniper)
				{
					
					snp.SetActive(false);
					
				}
				joystack = GameObject.FindGameObjectsWithTag("joyestack");
				foreach (GameObject jstk in joystack)
				{
				
					jstk.SetActive(false);
				
				}
				
				audio.Stop();
				
				
				
				show =false ;
				ShowDialog(Dialogs.Crashed);	
				
				stopescene =true ;	
				
				
				
			}
			
			
						
			// The Paused dialog only appears with no end state; audio is stopped here and played
			// again by resume.
			if(!kill && !timeOver && !levelcomplet && ispaused)
			{				
				if(isPauseAds)
				{		
						print("paused  work");
						PlayerPrefs.SetInt("admob", 1);
						isPauseAds = false;
				}

				
				show =false ;
				audio.Stop();
				ShowDialog(Dialogs.Paused);
				
				
			}			
			
	}
	
	
	/// <summary>
	/// Picks a bar from the current HEALTH each pass: 120 draws h01, 95 draws h03 and 5 draws h12.
	/// </summary>
	void healthbar()
	{
		
		// Each band is 10 health wide; the last one, from 1 to 10, shows the same bar as death.
		if(HEALTH > 110)
		{
			GUI.DrawTexture (new Rect(GetWidth(10) , GetHeight(5) , GetWidth(180),GetHeight(40)) , h01);
			
		}
		else if(HEALTH > 100)
		{
			GUI.DrawTexture (new Rect(GetWidth(10) , GetHeight(5) , GetWidth(180),GetHeight(40) ) , h02);
		}
		
		else if(HEALTH > 90)
		{
			GUI.DrawTexture (new Rect(GetWidth(10) , GetHeight(5) , GetWidth(180),GetHeight(40)) , h03);
		}
		else if(HEALTH > 80)
		{
			GUI.DrawTexture (new Rect(GetWidth(10) , GetHeight(5) , GetWidth(180),GetHeight(40)) , h04);
			
		}
		else if(HEALTH > 70)
		{
			GUI.DrawTexture (new Rect(GetWidth(10) , GetHeight(5) , GetWidth(180),GetHeight(40)) , h05);
			
		}
		else if(HEALTH > 60)
		{
			GUI.DrawTexture (new Rect(GetWidth(10) , GetHeight(5) , GetWidth(180),GetHeight(40)) , h06);
		}
		else if(HEALTH > 50)
		{
			GUI.DrawTexture (new Rect(GetWidth(10) , GetHeight(5) , GetWidth(180),GetHeight(40)) , h07);
		}
		else if(HEALTH > 40)
		{
			GUI.DrawTexture (new Rect(GetWidth(10) , GetHeight(5) , GetWidth(180),GetHeight(40)) , h08);
		}
		else if(HEALTH > 30)
		{
			GUI.DrawTexture (new Rect(GetWidth(10) , GetHeight(5) , GetWidth(180),GetHeight(40)) , h09);
			
		}
		else if(HEALTH > 20)
		{
			GUI.DrawTexture (new Rect(GetWidth(10) , GetHeight(5) , GetWidth(180),GetHeight(40)) , h10);
			
		}
		else if(HEALTH > 10)
		{
			GUI.DrawTexture (new Rect(GetWidth(10) , GetHeight(5) , GetWidth(180),GetHeight(40)) , h11);
		}
		else if(HEALTH > 0)
		{
			GUI.DrawTexture (new Rect(GetWidth(10) , GetHeight(5) , GetWidth(180),GetHeight(40)) , h12);
		}
		else if(HEALTH <= 0)
		{
			GUI.DrawTexture (new Rect(GetWidth(10) , GetHeight(5) , GetWidth(180),GetHeight(40)) , h12);
			// Raised during showhud; showgui shows the Crashed dialog on the next pass.
			kill = true;
			
		}
		
	}
	
	/// <summary>
	/// Draws one dialog inside GroupRect, with positions in design units but label boxes in raw
	/// pixels; every button ends by loading a scene or, for resume, returning to play.
	/// </summary>
	void ShowDialog(Dialogs dialog)
	{
		
		
		if(dialog == Dialogs.Success)
		{
			GUI.BeginGroup(GroupRect);
			
			GUI.DrawTexture(new Rect(GetWidth(0),GetHeight(0), Screen.width, Screen.height), LevelCompleteTexture);
			// Rows show the target, the time taken and the score reached.
			GUI.Box(new Rect(GetWidth(150),GetHeight(200),200, 40), string.Empty +  targetscore ,labels);
			GUI.Box(new Rect(GetWidth(130),GetHeight(260),200, 40), string.Empty +  TimerFormat.FormatTime( System.Convert.ToInt16( currentTime )),labels);
			GUI.Box(new Rect(GetWidth(150),GetHeight(330),200, 40), string.Empty +  currentscore ,labels);
			
			if (GUI.Button (new Rect(GetWidth(100),GetHeight(410), GetWidth(170) , GetHeight(60) ), string.Empty,LevelsButtonStyle)) 
			{				
				
				Application.LoadLevel(0);
				
				PlayerPrefs.SetInt("unity",1 );
				
			}
			
			if (GUI.Button (new Rect(GetWidth(350),GetHeight(410), GetWidth(170) , GetHeight(60) ), string.Empty,RestartButtonStyle))
			{				
				
				// The flags are cleared before the current scene is reloaded; Start then resets
				// the rest.
				show =true ;
				
				
				
				levelcomplet =false;
				stopescene=false;				
				Time.timeScale = 1f ;
				Application.LoadLevel(Application.loadedLevelName);
				
				print("Restart in Winner");
				
			}
			
			// Loads scene 0 like the home button, but without writing the unity key.
			if (GUI.Button (new Rect(GetWidth(580),GetHeight(410), GetWidth(170) , GetHeight(60) ), string.Empty,NextButtonStyle))
				
			{					
				
				Application.LoadLevel(0);
				print("Next");
							
			}
			GUI.EndGroup();
		}
		
		
		if(dialog == Dialogs.Crashed)
		{
			GUI.BeginGroup(GroupRect);
			
			GUI.DrawTexture(new Rect(GetWidth(0),GetHeight(0), Screen.width, Screen.height), LevelFailedTexture);
			GUI.Box(new Rect(GetWidth(150),GetHeight(200),200, 40), string.Empty + targetscore ,labels);
			GUI.Box(new Rect(GetWidth(130),GetHeight(260),200, 40), string.Empty +  TimerFormat.FormatTime( System.Convert.ToInt16( currentTime ) ),labels);
			GUI.Box(new Rect(GetWidth(150),GetHeight(330),200, 40), string.Empty +  currentscore ,labels);
			
			
			// Crashed and TimeOver share one layout: restart on the left, home on the right.
			if (GUI.Button (new Rect(GetWidth(130),GetHeight(410), GetWidth(170) , GetHeight(60) ), string.Empty,RestartButtonStyle)) 
			{
				
				show =true ;
				
				timeOver = false;
				stopescene=false;
				
				
				Application.LoadLevel(Application.loadedLevelName);
				
				print("Restart 1");
				
			}
			
			if (GUI.Button (new Rect(GetWidth(550),GetHeight(410), GetWidth(170) , GetHeight(60) ), string.Empty,LevelsButtonStyle)) 
			{				
				
				Application.LoadLevel(0);
				PlayerPrefs.SetInt("unity",1 );
				
			}
			
			GUI.EndGroup();
		}
		
		else if(dialog == Dialogs.TimeOver)
		{
			GUI.BeginGroup(GroupRect);
			
			GUI.DrawTexture(new Rect(GetWidth(0),GetHeight(0), Screen.width, Screen.height), LevelFailedTexture);
			GUI.Box(new Rect(GetWidth(150),GetHeight(200),200, 40), string.Empty + targetscore ,labels);
			GUI.Box(new Rect(GetWidth(130),GetHeight(260),200, 40), string.Empty +  TimerFormat.FormatTime( System.Convert.ToInt16( currentTime ) ),labels);
			GUI.Box(new Rect(GetWidth(150),GetHeight(330),200, 40), string.Empty +  currentscore ,labels);
			
			
			if (GUI.Button (new Rect(GetWidth(130),GetHeight(410), GetWidth(170) , GetHeight(60) ), string.Empty,RestartButtonStyle)) 
			{
				
				show =true ;

				timeOver = false;
				stopescene=false;
				
				Application.LoadLevel(Application.loadedLevelName);
				
			}
			
			if (GUI.Button (new Rect(GetWidth(550),GetHeight(410), GetWidth(170) , GetHeight(60) ), string.Empty,LevelsButtonStyle)) 
			{				
				
				Application.LoadLevel(0);
				PlayerPrefs.SetInt("unity",1 );

			}
			
			GUI.EndGroup();
		}
		
		else if(dialog == Dialogs.Paused)
		{
			
			
			
			GUI.BeginGroup(GroupRect);
			
			GUI.DrawTexture(new Rect(GetWidth(0),GetHeight(0), Screen.width, Screen.height), LevelPausedTexture);
			
			// Clearing ispaused restarts the clock in showgui; isPauseAds stays false, so later
			// pauses in this scene skip the admob write in showgui.
			if (GUI.Button (new Rect(GetWidth(580),GetHeight(410), GetWidth(170) , GetHeight(60) ), string.Empty,ResumeButtonStyle))
			{				
				
				stopescene =false ;
				ispaused = false;
				show =true ;
				Time.timeScale = 1f ;
				audio.Play();
				// Adds back the whole seconds spent paused, so timeLeft resumes near where it
				// stopped. Example: paused at 40 and resumed at 55.7 adds 15.
				timeDuration =  timeDuration + (int )(Time.timeSinceLevelLoad - pauseTime );
				
			}
			if (GUI.Button (new Rect(GetWidth(350),GetHeight(410), GetWidth(170) , GetHeight(60) ), string.Empty,RestartButtonStyle))
			{
				
				show =true ;
				timeOver = false;
				stopescene=false;

				Application.LoadLevel(Application.loadedLevelName);
				
				print("Restart In Paused...");
				
				
			}
			if (GUI.Button (new Rect(GetWidth(100),GetHeight(410), GetWidth(170) , GetHeight(60) ), string.Empty,LevelsButtonStyle)) 
			{				
				
				Application.LoadLevel(0);
				PlayerPrefs.SetInt("unity",1 );
				
			}
			GUI.EndGroup();
		}

		}
	
	/// <summary>
	/// Scales a y value from the 480-high design to the screen, truncated: on a 1080-high screen,
	/// 410 gives 922.
	/// </summary>
	int GetHeight (float value) {
		float temp = (value * 100)/480;
		return (int)(((Screen.height * (temp))/100));
	}
	/// <summary>
	/// Scales an x value from the 800-wide design to the screen, truncated: on a 1920-wide screen,
	/// 730 gives 1752.
	/// </summary>
	int GetWidth (float value) {
		float temp = (value * 100)/800;
		return (int)(((Screen.width * (temp))/100));
	}

	
}
