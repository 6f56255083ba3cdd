/*
 * Draws the main menu, settings dialog, quit prompt and level-select screen with Unity's
 * immediate-mode GUI, and boolean fields choose which one appears. Music and sound choices are
 * kept in PlayerPrefs as the strings "True" or "False". Awake normalizes them and applies them to
 * the music source and the global AudioListener volume. Update copies the level-unlock ints from
 * PlayerPrefs into fields every frame and toggles the static isQuit on Escape. OnGUI reads those
 * fields and gives precedence to the quit prompt, then settings, then the main menu, and it draws
 * the level screen whenever level1 is set.
 */
using System;
using UnityEngine;

[System.Serializable]
public class menu_all : MonoBehaviour
{
    /// <summary>
    /// background gates the main-menu, settings and quit drawing in OnGUI. level1 turns on the
    /// level-select screen, which is drawn even when background is false. level2 to level5 are only
    /// written by the level-select arrow buttons.
    /// </summary>
    public bool background = true; public Texture levelmenu; public Texture playleveltwo; public bool level1; public bool level2; public bool level3; public bool level4; public bool level5; public Texture next; public Texture levelbg; public Texture levelbg1; public Texture leveltex; public Texture leveltex2; public Texture leveltex3; public Texture leveltex4; public Texture leveltex5;
    public Texture previous;
    public int levels = 1;
    public AudioSource music;
    public Texture GameTitle;
    public Texture musicOnText;
    public Texture musicOffText;
    public Texture texSoundOn;
    public Texture texSoundOff;
    public Texture texQuit;
    public Texture play;
    public Texture help;
    public Texture BG;
    public Texture BG1;
    public Texture Name;
    public Texture soundPop;
    public Texture closebuttondialog;
    public GUISkin mySkin;
    public GameObject texture;
    public Texture nextLevelf;
    public Texture backLevel;
    /// <summary>
    /// Screen size is captured once when the component is created. Rects built from SW and SH keep
    /// that size, while rects built from Screen.width and Screen.height use the size at draw time.
    /// </summary>
    float SW = Screen.width;
    float SH = Screen.height;
    bool soundSetting;
    public Texture texNo;
    public Texture texYes;
    /// <summary>
    /// Static, so every menu_all instance shares the quit-prompt state. Escape flips it in Update,
    /// and OnGUI shows the quit dialog while it is true.
    /// </summary>
    public static bool isQuit = false;
    bool istexTryMe = true;
    // Images for various Sniper Menu
    public Texture helpImg;

    public bool helpButton;
    public AudioClip buttonClick;
    public bool closeDialog = true;
    public bool settingNew;
    public bool help1;
    public Texture soundDialogue;
    public Texture closeBtn;
    public Texture Setting_Btn;
    public Texture LockTex;
    // Sound for fire
    public AudioClip FireSound;
    public AudioClip BGSound;
    /// <summary>
    /// True while the main menu is drawn; the play button clears it when it sets level1.
    /// </summary>
    public bool menu = true;
    /// <summary>
    /// These cached PlayerPrefs ints are refreshed every frame in Update. Level2Chk reads key
    /// Level1, so saving LevelN as 1 unlocks the button for scene N+1, while 0 or a missing key
    /// leaves it locked.
    /// </summary>
    public int leveltwo;
    public int Level2Chk;
    public int Level3Chk;
    public int Level4Chk;
    public int Level5Chk;


    /// <summary>
    /// A square whose side is 25.6% of the screen height, pinned to the bottom-left corner. On a
    /// 1080-pixel-high screen, that is 276.48 pixels square starting at y 803.52.
    /// </summary>
    Rect rectTryMe = new Rect(0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);

    /// <summary>
    /// Any stored value other than "False", including a missing key, counts as on and is written
    /// back as "True". After Awake, both keys therefore hold one of the two strings that OnGUI
    /// compares against.
    /// </summary>
    void Awake()
    {

        if ((PlayerPrefs.GetString("MusicOn") == "False"))
        {
            PlayerPrefs.SetString("MusicOn", "False");
            music.enabled = false;
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            music.enabled = true;
            PlayerPrefs.Save();
        }
        // Sound is applied through AudioListener.volume, which mutes every audio source, the music
        // included.
        if ((PlayerPrefs.GetString("SoundOn") == "False"))
        {
            PlayerPrefs.SetString("SoundOn", "False");
            AudioListener.volume = 0;
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            AudioListener.volume = 1;
            PlayerPrefs.Save();
        }
    }

    void Start()
    {

    }

    // Update is called once per frame

   
    void Update()
    {

        // Read every frame, so an unlock saved to PlayerPrefs shows on the next OnGUI pass without
        // reloading the menu.
        leveltwo = PlayerPrefs.GetInt("leveltwo");
        Level2Chk = PlayerPrefs.GetInt("Level1");
        Level3Chk = PlayerPrefs.GetInt("Level2");
        Level4Chk = PlayerPrefs.GetInt("Level3");
        Level5Chk = PlayerPrefs.GetInt("Level4");

        // A toggle, so pressing Escape again while the quit prompt is open closes it.
        if (Input.GetKeyDown(KeyCode.Escape))
            isQuit = !isQuit;

        if ((PlayerPrefs.GetString("MusicOn") == "True"))
        {
        }
        if ((PlayerPrefs.GetString("MusicOn") == "False"))
        {

        }


    }
    /// <summary>
    /// Unity can call this several times per frame, for layout and repaint events. GUI.Button
    /// returns true only on the event carrying the click, so a flag change shows on the following
    /// pass. mySkin must define at least 19 custom styles, because indices up to 18 are used.
    /// </summary>
    void OnGUI()
    {
        if ((background))
        {
            GUI.skin = mySkin;
            // The quit prompt replaces everything else, and the settings dialog replaces the main
            // menu.
            if (!isQuit)
            {
                if (settingNew)
                {
                    // On a 1920x1080 screen this dialog sits at x 274.3, y 129.6 and measures 1280
                    // by 612.9.
                    GUI.DrawTexture(new Rect(Screen.width / 7f, Screen.height / 8.33f, Screen.width / 1.5f, Screen.height / 1.762f), soundDialogue);
                    #region setting
                    // The drawn texture reflects the saved state. A click writes the opposite
                    // value and saves at once, so the next pass draws the other texture.
                    if ((PlayerPrefs.GetString("MusicOn") == "True"))
                    {
                        // Screen.width / 6 and Screen.height / 3 are integer divisions. For
                        // example, a width of 1366 gives 227, not 227.67.
                        if ((GUI.Button(new Rect(Screen.width / 1.9f, Screen.height / 2.215f, Screen.width / 6, Screen.height / 3), musicOnText, mySkin.customStyles[0])))
                        {
                            PlayerPrefs.SetString("MusicOn", "False");
                            music.enabled = false;
                            PlayerPrefs.Save();
                        }


                    }
                    else
                    {
                        if ((GUI.Button(new Rect(Screen.width / 1.9f, Screen.height / 2.215f, Screen.width / 6, Screen.height / 3), musicOffText, mySkin.customStyles[0])))
                        {
                            PlayerPrefs.SetString("MusicOn", "True");
                            music.enabled = true;
                            PlayerPrefs.Save();
                        }


                    }
                    if ((PlayerPrefs.GetString("SoundOn") == "True"))
                    {
                        if ((GUI.Button(new Rect(Screen.width / 1.9f, Screen.height / 3.15f, Screen.width / 6, Screen.height / 3), texSoundOn, mySkin.customStyles[0])))
                        {
                            PlayerPrefs.SetString("SoundOn", "False");
                            AudioListener.volume = 0;
                            PlayerPrefs.Save();
                        }
                    }
                    else
                    {

                        
                        if ((GUI.Button(new Rect(Screen.width / 1.9f, Screen.height / 3.15f, Screen.width / 6, Screen.height / 3), texSoundOff, mySkin.customStyles[0])))
                        {
                            PlayerPrefs.SetString("SoundOn", "True");
                            AudioListener.volume = 1;
                            PlayerPrefs.Save();
                        }
                    }
                    // Only leaves the dialog, because each toggle has already saved its value when
                    // it was clicked.
                    if (GUI.Button(new Rect(SW * 0.7f, SH * 0.414f, SW * 0.5f, SH * 0.75f), closeBtn, mySkin.customStyles[2]))
                    {
                        settingNew = false;
                    }

                    #endregion
                }
                else if (menu == true)
                {
                    // Drawn first so that the buttons drawn after it appear on top.
                    GUI.DrawTexture(new Rect(0, 0, SW, SH), BG);     //background
                    // Buttons with empty content get their look entirely from the indexed custom
                    // style.
                    if ((GUI.Button(new Rect(SW * 0.001f, SH * 0.21f, SW * 0.21f, SH * 0.08f), string.Empty, mySkin.customStyles[14])))
                    {
                        settingNew = true;
                    }
                    // Play switches to the level-select screen by setting level1 and clearing
                    // menu. The DrawTexture call here runs only on the pass that sees the click.
                    if ((GUI.Button(new Rect(SW * 0.001f, SH * 0.08f, SW * 0.21f, SH * 0.08f), string.Empty, mySkin.customStyles[1])))
                    {
                        level1 = true;
                        menu = false;
                        GUI.DrawTexture(new Rect(SW * 0, SH * 0, SW, SH), BG1);
                    }
                    // Opens a store search in the browser on every platform except the Windows
                    // editor.
                    if ((GUI.Button(new Rect(SW * 0.001f, SH * 0.35f, SW * 0.21f, SH * 0.08f), string.Empty, mySkin.customStyles[4])))
                    {
                        if (Application.platform != RuntimePlatform.WindowsEditor)
                        {
                            Application.OpenURL("https://play.google.com/store/search?q=qualetec&hl=en");
                        }

                    }

                    // Opens a share link with no editor check, so it also opens in the editor.
                    if ((GUI.Button(new Rect(SW * 0.001f, SH * 0.49f, SW * 0.21f, SH * 0.08f), string.Empty, mySkin.customStyles[3])))
                    {
                        Application.OpenURL("http://www.facebook.com/sharer.php?u='https://play.google.com/store/apps/details?id=com.qualetec.sniperattackcitybattle");
                    }

                    // Opens the help overlay and clears isQuit so the quit prompt does not cover
                    // it.
                    if ((GUI.Button(new Rect(SW * 0.872f, SH * 0.895f, SW * 0.13f, SH * 0.07f), string.Empty, mySkin.customStyles[15])))
                    {
                        print("Help kr do");
                        help1 = true;
                        isQuit = false;
                    }
                    // A full-screen button styled as the help image. Input.anyKey is also true
                    // while a mouse button is held, so a click or any key press closes the
                    // overlay.
                    if (help1 == true)
                    {
                        print("inside help bool");
                        GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, mySkin.customStyles[16]);
                        if (Input.anyKey == true)
                            help1 = false;
                    }

                    #region Quit popup


                }
            }
            else
            {
                // A click on the texNo button quits the application, and a click on the texYes
                // button clears isQuit and returns to the previous screen.
                GUI.DrawTexture(new Rect(Screen.width * 0.17f, Screen.height * 0.12f, Screen.width * 0.64f, Screen.height * 0.64f), texQuit);
                if ((GUI.Button(new Rect(SW * 0.394f, SH * 0.35f, SW * 0.18f, SH * 0.08f), texNo, mySkin.customStyles[5])))
                {
                    Application.Quit();
                }

                if ((GUI.Button(new Rect(SW * 0.394f, SH * 0.58f, SW * 0.18f, SH * 0.08f), texYes, mySkin.customStyles[7])))
                {
                    isQuit = false;
                }
                print("Yes button clicked");
            }


            #endregion
        }
        // Checked outside the background gate and drawn after the menu, so it covers whatever was
        // drawn earlier in this pass. Nothing in this method clears level1, so only a scene load
        // leaves this screen.
        if (level1 == true) //New Level Image Select
        {
            GUI.DrawTexture(new Rect(0, 0, SW, SH), levelbg);
            // The level 1 slot has no unlock check and always loads build index 1.
            if ((GUI.Button(new Rect(SW * 0.14f, SH * 0.34f, SW * 0.22f, SH * 0.19f), string.Empty, mySkin.customStyles[10])))
            {
                Application.LoadLevel(1);

                
            }
            // Reloads build index 0 from the level-select screen.
            if ((GUI.Button(new Rect(SW * 0.78f, SH * 0.07f, SW * 0.9f, SH * 0.2f), levelmenu, mySkin.customStyles[6])))
            {
                Application.LoadLevel(0);
            }

            
            //level2
            if (leveltwo == 0)
            {



                // While key leveltwo is 0 or unset, this slot only loads scene 2 once Level2Chk is
                // 1. Otherwise a lock texture is drawn over the same rect, so the slot still reads
                // as locked.
                if ((GUI.Button(new Rect(SW * 0.39f, SH * 0.34f, SW * 0.22f, SH * 0.19f), string.Empty, mySkin.customStyles[11])))
                {
                    if (Level2Chk == 1)
                        Application.LoadLevel(2);


                }
                if (Level2Chk == 0)
                {
                    GUI.DrawTexture(new Rect(SW * 0.39f, SH * 0.34f, SW * 0.22f, SH * 0.19f), LockTex);
                }

                if ((GUI.Button(new Rect(SW * 0.85f, SH * 0.428f, SW * 0.13f, SH * 0.11f), string.Empty, mySkin.customStyles[2])))
                {
                    level2 = false;
                    level3 = true;
                    print("levelthree load");
                }
                if ((GUI.Button(new Rect(SW * 0.07f, SH * 0.428f, SW * 0.13f, SH * 0.11f), string.Empty, mySkin.customStyles[12])))
                {
                    level1 = true;
                    Debug.Log("This is level 1: ");
                }
            }
            else
            {
                // When leveltwo is non-zero, the slot is replaced by the leveltex2 title.
                GUI.DrawTexture(new Rect(SW * 0.385f, SH * 0.079f, SW * 0.28f, SH * 0.17f), leveltex2);
            }





            //level3
           if (PlayerPrefs.GetInt("levelthree") == 0)
            {
                // Same pattern for level 3: gated by key levelthree, with the unlock taken from
                // Level3Chk, which reads key Level2.
                if ((GUI.Button(new Rect(SW * 0.65f, SH * 0.34f, SW * 0.22f, SH * 0.19f), string.Empty, mySkin.customStyles[13])))
                {
                    if (Level3Chk == 1)
                        Application.LoadLevel(3);
                }
                if (Level3Chk == 0)
                {
                    GUI.DrawTexture(new Rect(SW * 0.65f, SH * 0.34f, SW * 0.22f, SH * 0.19f), LockTex);
                }

            }
            else
            {
                // On 1920x1080 this lock is drawn at (864, 766.8) and measures 192 by 183.6, below
                // the slot row.
                GUI.DrawTexture(new Rect(SW * 0.45f, SH * 0.71f, SW * 0.1f, SH * 0.17f), LockTex);
                GUI.DrawTexture(new Rect(SW * 0.385f, SH * 0.079f, SW * 0.28f, SH * 0.17f), leveltex3);
            }
            //level4
           if (PlayerPrefs.GetInt("levelfour") == 0)
            {
                // Same pattern for level 4: gated by key levelfour, with the unlock taken from
                // Level4Chk, which reads key Level3.
                if ((GUI.Button(new Rect(SW * 0.14f, SH * 0.65f, SW * 0.22f, SH * 0.19f), string.Empty, mySkin.customStyles[17])))
                {
                    if (Level4Chk == 1)
                        Application.LoadLevel(4);
                }
                if (Level4Chk == 0)
                {
                    GUI.DrawTexture(new Rect(SW * 0.14f, SH * 0.65f, SW * 0.22f, SH * 0.19f), LockTex);
                }
                if ((GUI.Button(new Rect(SW * 0.85f, SH * 0.428f, SW * 0.13f, SH * 0.11f), string.Empty, mySkin.customStyles[2])))
                {
                    level4 = false;
                    level5 = true;
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(SW * 0.45f, SH * 0.71f, SW * 0.1f, SH * 0.17f), LockTex);
                GUI.DrawTexture(new Rect(SW * 0.385f, SH * 0.079f, SW * 0.28f, SH * 0.17f), leveltex4);
                if ((GUI.Button(new Rect(SW * 0.07f, SH * 0.428f, SW * 0.13f, SH * 0.11f), string.Empty, mySkin.customStyles[0])))
                {
                    level4 = false;
                    level3 = true;
                }
                if ((GUI.Button(new Rect(SW * 0.85f, SH * 0.428f, SW * 0.13f, SH * 0.11f), string.Empty, mySkin.customStyles[2])))
                {
                    level4 = false;
                    level5 = true;
                }
               
            }
            //level5
           if (PlayerPrefs.GetInt("levelfive") == 0)
            {
                // The leveltex2 to leveltex5 titles share this rect. leveltex5 is drawn in both
                // branches and last, so it covers any earlier title drawn in this pass.
                GUI.DrawTexture(new Rect(SW * 0.385f, SH * 0.079f, SW * 0.28f, SH * 0.17f), leveltex5);
                // The level 5 slot loads scene 5 only when Level5Chk, which reads key Level4, is
                // 1.
                if ((GUI.Button(new Rect(SW * 0.394f, SH * 0.65f, SW * 0.22f, SH * 0.19f), string.Empty, mySkin.customStyles[18])))
                {
                    if (Level5Chk == 1)
                        Application.LoadLevel(5);
                }
                if (Level5Chk == 0)
                {
                    GUI.DrawTexture(new Rect(SW * 0.394f, SH * 0.65f, SW * 0.22f, SH * 0.19f), LockTex);
                }
                if ((GUI.Button(new Rect(SW * 0.07f, SH * 0.428f, SW * 0.13f, SH * 0.11f), string.Empty, mySkin.customStyles[0])))
                {
                    level4 = true;
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(SW * 0.45f, SH * 0.71f, SW * 0.1f, SH * 0.17f), LockTex);
                GUI.DrawTexture(new Rect(SW * 0.385f, SH * 0.079f, SW * 0.28f, SH * 0.17f), leveltex5);
                if ((GUI.Button(new Rect(SW * 0.07f, SH * 0.428f, SW * 0.13f, SH * 0.11f), string.Empty, mySkin.customStyles[0])))
                {
                    level5 = false;
                    level4 = true;
                }
            }
        }
    }

    public void LoadMyResources()
    {
    }
}
