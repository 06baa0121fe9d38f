/*
 * Draws a main menu with Unity's immediate-mode GUI and switches among four screens: the main
 * buttons, a help page, a six-level picker and a quit confirmation. Start loads the button
 * textures from Resources and turns positions laid out on an 800 by 480 design into pixel rects
 * through GetWidth and GetHeight. OnGUI picks one screen each pass from the flags Isdialog,
 * helpdialog and levelshow, which the buttons and the Escape key set and clear. Sound and level
 * unlock state are kept in PlayerPrefs under "sound" and "LockedLevelN", so they persist between
 * runs.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[Serializable]
public class live_manue : MonoBehaviour
{
    public GUIStyle playStyle;
    public GUIStyle moreStyle;
    public GUIStyle soundon;
    public GUIStyle soundoff;
    public GUIStyle backStyle;
    public Texture2D BG;
    public Texture2D title;
    public Texture2D aboutUs;
    public Texture2D dialogframe;
    public GUIStyle yes;
    public GUIStyle no;
    public GUIStyle help;
    /// <summary>
    /// The rects are rebuilt in pixels by Start, replacing any values set in the inspector.
    /// </summary>
    public Rect playPos;
    public bool IsSound = true;
    /// <summary>
    /// Highest-priority screen flag: while true, OnGUI draws only the quit dialog.
    /// </summary>
    public bool Isdialog;
    public bool helpdialog;
    public bool levelshow;
    public Rect morePos;
    public Rect titlePos;
    public Rect helpose;
    public Rect soundpos;
    public Rect aboutCPos;
    public Rect backPos;
    public Rect BGpos;
    public Rect levelFramePos;
    public Rect backPos1;
    /// <summary>
    /// Set when an unlocked level is clicked; while it is true, each MapMenu pass starts the Load
    /// coroutine.
    /// </summary>
    private bool isLoadingLevel;
    /// <summary>
    /// Shared by every lock overlay; createLevelItem writes the lock texture into it before each
    /// use.
    /// </summary>
    public GUIStyle buttonStyle;
    public GUIStyle backStyle1;
    public GUIStyle level1Texture;
    public GUIStyle level2Texture;
    public GUIStyle level3Texture;
    public GUIStyle level4Texture;
    public GUIStyle level5Texture;
    public GUIStyle level6Texture;
    public Texture2D levelFrame;
    public Texture LevelLockedTexture;
    [NonSerialized]
    public static Boolean isMenuAds = true;
    
    public virtual void Start()
    {
        // Both ad flags are cleared on each menu start; createLevelItem sets "banner" back to 1
        // just before a level loads.
        PlayerPrefs.SetInt("banner", 0);
        PlayerPrefs.SetInt("ad", 0);
        // A missing resource path gives null, which the cast passes through, while an asset of
        // another type makes the cast throw.
        BG = (Texture2D)Resources.Load("MainMenu/BG");
        playStyle.normal.background = (Texture2D)Resources.Load("MainMenu/menu_Play_N");
        playStyle.hover.background = (Texture2D)Resources.Load("MainMenu/menu_Play_H");
        playStyle.active.background = (Texture2D)Resources.Load("MainMenu/menu_Play_H");
        title = (Texture2D)Resources.Load("MainMenu/Title");
        dialogframe = (Texture2D)Resources.Load("dialog_frame");
        aboutUs = (Texture2D)Resources.Load("Help");
        yes.normal.background = (Texture2D)Resources.Load("Yes_OFF");
        yes.hover.background = (Texture2D)Resources.Load("Yes_ON");
        yes.active.background = (Texture2D)Resources.Load("Yes_ON");
        no.normal.background = (Texture2D)Resources.Load("No_OFF");
        no.hover.background = (Texture2D)Resources.Load("No_ON");
        no.active.background = (Texture2D)Resources.Load("No_ON");
        // The more-games style shows its _on texture when idle and _off on hover and press.
        moreStyle.normal.background = (Texture2D)Resources.Load("MainMenu/more-games_on");
        moreStyle.hover.background = (Texture2D)Resources.Load("MainMenu/more-games_off");
        moreStyle.active.background = (Texture2D)Resources.Load("MainMenu/more-games_off");
        // Each sound style uses one texture for all three states, so these buttons show no hover
        // change.
        soundon.normal.background = (Texture2D)Resources.Load("MainMenu/music_on");
        soundon.hover.background = (Texture2D)Resources.Load("MainMenu/music_on");
        soundon.active.background = (Texture2D)Resources.Load("MainMenu/music_on");
        soundoff.normal.background = (Texture2D)Resources.Load("MainMenu/music_off");
        soundoff.hover.background = (Texture2D)Resources.Load("MainMenu/music_off");
        soundoff.active.background = (Texture2D)Resources.Load("MainMenu/music_off");
        help.normal.background = (Texture2D)Resources.Load("MainMenu/menu_Help_N");
        help.hover.background = (Texture2D)Resources.Load("MainMenu/menu_Help_H");
        help.active.background = (Texture2D)Resources.Load("MainMenu/menu_Help_H");
        backStyle.normal.background = (Texture2D)Resources.Load("back");
        backStyle.hover.background = (Texture2D)Resources.Load("back-on");
        backStyle.active.background = (Texture2D)Resources.Load("back-on");
        // Arguments to GetWidth and GetHeight are design units, while the background uses the raw
        // screen size to fill it exactly. The rects are built only here, so a later change of
        // screen size leaves them as they were.
        BGpos = new Rect(this.GetWidth(0), this.GetHeight(0), Screen.width, Screen.height);
        playPos = new Rect(this.GetWidth(600), this.GetHeight(420), this.GetWidth(200), this.GetHeight(70));
        morePos = new Rect(this.GetWidth(400), this.GetHeight(420), this.GetWidth(200), this.GetHeight(70));
        titlePos = new Rect(this.GetWidth(430), this.GetHeight(40), this.GetWidth(350), this.GetHeight(209));
        helpose = new Rect(this.GetWidth(200), this.GetHeight(420), this.GetWidth(200), this.GetHeight(70));
        soundpos = new Rect(this.GetWidth(10), this.GetHeight(20), this.GetWidth(60), this.GetHeight(60));
        // GetWidth(800) and GetHeight(480) scale to the full screen, so the help image covers it.
        aboutCPos = new Rect(0, 0, this.GetWidth(800), this.GetHeight(480));
        backPos = new Rect(this.GetWidth(660), this.GetHeight(5), this.GetWidth(104), this.GetHeight(40));
        levelFramePos = new Rect(this.GetWidth(0), this.GetHeight(0), Screen.width, Screen.height);
        backPos1 = new Rect(this.GetWidth(10), this.GetHeight(30), this.GetWidth(104), this.GetHeight(40));
        LevelLockedTexture = (Texture)Resources.Load("LevelsMenu/lock");
        levelFrame = (Texture2D)Resources.Load("LevelsMenu/level screen");
        backStyle1.normal.background = (Texture2D)Resources.Load("back");
        backStyle1.hover.background = (Texture2D)Resources.Load("back-on");
        backStyle1.active.background = (Texture2D)Resources.Load("back-on");
        level1Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/Level 1");
        level1Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/Level 1");
        level1Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/Level 1");
        level2Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/Level 2");
        level2Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/Level 2");
        level2Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/Level 2");
        level3Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/Level 3");
        level3Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/Level 3");
        level3Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/Level 3");
        level4Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/Level 4");
        level4Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/Level 4");
        level4Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/Level 4");
        level5Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/Level 5");
        level5Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/Level 5");
        level5Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/Level 5");
        level6Texture.normal.background = (Texture2D)Resources.Load("LevelsMenu/Level 6");
        level6Texture.hover.background = (Texture2D)Resources.Load("LevelsMenu/Level 6");
        level6Texture.active.background = (Texture2D)Resources.Load("LevelsMenu/Level 6");
        // Level 1 is unlocked on every start; every other level stays locked unless its key
        // already holds a non-zero value.
        PlayerPrefs.SetInt("LockedLevel1", 1);
        // Writes the preferences to storage now instead of waiting for the application to quit.
        PlayerPrefs.Save();
        // The audio starts as the saved flag and its button show it: on only for 1.
        AudioListener.volume = PlayerPrefs.GetInt("sound") == 1 ? 1 : 0;
    }
    
    public virtual void Update()
    {
        // Escape opens the quit dialog from any screen, since OnGUI tests Isdialog before the
        // other flags.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Isdialog = true;
        }
    }
    
    public virtual void OnGUI()
    {
        // Flags are tested in fixed priority, quit dialog, help, level map, then main menu, and
        // only one screen is drawn per pass.
        if (Isdialog)
        {
            this.quitdialog();
        }
        else
        {
            if (helpdialog)
            {
                this.showAboutWindow();
            }
            else
            {
                if (levelshow)
                {
                    this.MapMenu();
                }
                else
                {
                    this.showgui();
                }
            }
        }
    }
    
    public virtual void showgui()
    {
        // Drawn first so the title and buttons below lie on top of it.
        GUI.DrawTexture(BGpos, BG);
        GUI.DrawTexture(titlePos, title);
        if (GUI.Button(playPos, string.Empty, playStyle))
        {
            // Play resets "ad" and shows the level map from the next GUI pass.
            PlayerPrefs.SetInt("ad", 0);
            levelshow = true;
        }
        if (GUI.Button(morePos, string.Empty, moreStyle))
        {
            // Opens an external store page through the platform's URL handler.
            Application.OpenURL("https://play.google.com/store/apps/developer?id=BelbeNo%20-%20Action%2CSniper%2CShooting%2CSimulation%20Games&hl=en");
        }
        if (GUI.Button(helpose, string.Empty, help))
        {
            helpdialog = true;
        }
        // An unset "sound" key reads as 0, which shows the sound-off button, and Start has muted
        // the audio to match. Any value other than 0 or 1 shows no sound button at all.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            // If this button is clicked, "sound" becomes 0 and the next test passes in the same
            // pass, so the off button is drawn at once.
            if (GUI.Button(soundpos, string.Empty, soundon))
            {
                PlayerPrefs.SetInt("sound", 0);
                AudioListener.volume = 0;
            }
        }
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            if (GUI.Button(soundpos, string.Empty, soundoff))
            {
                PlayerPrefs.SetInt("sound", 1);
                AudioListener.volume = 1;
            }
        }
    }
    
    public virtual void quitdialog()
    {
        // The dialog frame covers the whole screen; Yes and No share design x 320 and sit 100
        // units apart vertically.
        GUI.DrawTexture(new Rect(this.GetWidth(0), this.GetHeight(0), Screen.width, Screen.height), dialogframe);
        if (GUI.Button(new Rect(this.GetWidth(320), this.GetHeight(200), this.GetWidth(170), this.GetHeight(70)), string.Empty, yes))
        {
            // Application.Quit is ignored when running in the editor.
            Application.Quit();
        }
        if (GUI.Button(new Rect(this.GetWidth(320), this.GetHeight(300), this.GetWidth(170), this.GetHeight(70)), string.Empty, no))
        {
            Isdialog = false;
        }
    }
    
    public virtual int GetHeight(float value)
    {
        // Scales from the 480-unit design height: on a 960-pixel screen, GetHeight(420) gives
        // perHeight 87.5 and 960 * 87.5 / 100 = 840.
        float perHeight = (value * 100) / 480;
        return UnityBuiltins.parseInt(Screen.height * perHeight / 100);
    }
    
    public virtual int GetWidth(float value)
    {
        // Scales from the 800-unit design width: on a 1600-pixel screen, GetWidth(600) gives
        // perWidth 75 and 1600 * 75 / 100 = 1200, then parseInt makes it an int.
        float perWidth = (value * 100) / 800;
        return UnityBuiltins.parseInt(Screen.width * perWidth / 100);
    }
    
    public virtual void MapMenu()
    {
        GUI.DrawTexture(levelFramePos, levelFrame);
        if (GUI.Button(backPos1, string.Empty, backStyle1))
        {
            levelshow = false;
        }
        // While a level load is pending, Load is started to show the device's activity indicator.
        if (isLoadingLevel)
        {
            StartCoroutine(Load());
        }
        // Six buttons in two rows of three at design x 170, 330 and 500 and y 220 and 320, each
        // 110 by 85 units; the first argument is both the unlock key suffix and the scene index
        // loaded.
        this.createLevelItem(1, this.GetWidth(170), this.GetHeight(220), this.GetWidth(110), this.GetHeight(85), level1Texture);
        this.createLevelItem(2, this.GetWidth(330), this.GetHeight(220), this.GetWidth(110), this.GetHeight(85), level2Texture);
        this.createLevelItem(3, this.GetWidth(500), this.GetHeight(220), this.GetWidth(110), this.GetHeight(85), level3Texture);
        this.createLevelItem(4, this.GetWidth(170), this.GetHeight(320), this.GetWidth(110), this.GetHeight(85), level4Texture);
        this.createLevelItem(5, this.GetWidth(330), this.GetHeight(320), this.GetWidth(110), this.GetHeight(85), level5Texture);
        this.createLevelItem(6, this.GetWidth(500), this.GetHeight(320), this.GetWidth(110), this.GetHeight(85), level6Texture);
    }
    
    public virtual void createLevelItem(int level, float x, float y, float w, float h, GUIStyle levelTexture)
    {
        bool Locked;
        // GetInt returns 0 for an unset key, so a level with no stored value counts as locked and
        // any non-zero value unlocks it.
        if (PlayerPrefs.GetInt("LockedLevel" + (level)) == 0)
        {
            Locked = true;
        }
        else
        {
            Locked = false;
        }
        Rect cPos = new Rect(x, y, w, h);
        if (GUI.Button(cPos, string.Empty, levelTexture))
        {
            // A click on a locked level does nothing.
            if (Locked == false)
            {
                PlayerPrefs.SetInt("banner", 1);
                isLoadingLevel = true;
                // Loads by build index, so level N must be scene N in the build settings.
                Application.LoadLevel(level);
            }
        }
        // The lock icon is drawn after the level button so it sits on top, offset by 70 by 35
        // design units; its click result is ignored.
        if (Locked)
        {
            buttonStyle.normal.background = (Texture2D)LevelLockedTexture;
            GUI.Button(new Rect(x + this.GetWidth(70), y + this.GetHeight(35), this.GetWidth(50), this.GetHeight(65)), string.Empty, buttonStyle);
        }
    }
    
    public virtual void loadDisplayAd()
    {
    }
    
    public virtual IEnumerator Load()
    {
        // Shows the large-style platform activity indicator, then waits zero seconds before the
        // coroutine ends without stopping the indicator.
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
    }
    
    public virtual void showAboutWindow()
    {
        // The back button clears helpdialog, so the next OnGUI pass returns to the main menu.
        GUI.DrawTexture(aboutCPos, aboutUs);
        if (GUI.Button(backPos, string.Empty, backStyle))
        {
            helpdialog = false;
        }
    }
    
    public virtual void Main()
    {
    }

    public live_manue() {
        IsSound = true;
    }
}
