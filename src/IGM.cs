/*
 * Runs the pause menu, its options, audio and controls panels, two yes/no confirmations and the
 * end-of-race results screen, all driven by one integer, number, which IGMObjects hover handlers
 * set to the hovered button's id and reset to 0. Start resolves each panel and button by scene
 * path, hides every panel except the pause panel and its background, and restores labels from
 * PlayerPrefs. Each Update first checks the Checkpoints flag and, when it is set, switches to
 * results with time frozen. Then, while Fire1 is held, the hovered button turns green, and on
 * release its action runs.
 */
using UnityEngine;

public class IGM : MonoBehaviour
{
    /// <summary>
    /// Id of the button under the pointer, written by IGMObjects; 0 means no button, and both input
    /// blocks in Update skip that case entirely.
    /// </summary>
    public int number;
    /// <summary>
    /// greenButton marks the hovered button while Fire1 is held; blueButton is the resting look
    /// restored on release or on pointer exit.
    /// </summary>
    public Sprite blueButton;
    public Sprite greenButton;

    /// <summary>
    /// These panels and buttons are all resolved once in Start by absolute path under the
    /// inGaimMenu root and are not looked up again, so renaming or moving one in the scene breaks
    /// Start.
    /// </summary>
    GameObject continued;
    GameObject options;
    GameObject restart;
    GameObject mainMenu;
    GameObject inGameMenu;
    GameObject audioButton;
    GameObject controls;
    GameObject about;
    GameObject optionsBack;
    GameObject optionsMenu;
    GameObject music;
    GameObject musicSet;
    GameObject sfx;
    GameObject sfxSet;
    GameObject audioSet;
    GameObject touch;
    GameObject tilt;
    GameObject controlsSet;
    GameObject igmBackground;
    GameObject restartNo;
    GameObject restartYes;
    GameObject restartOK;
    GameObject mainMenuNo;
    GameObject mainMenuYes;
    GameObject mainMenuOK;
    /// <summary>
    /// Read only for pozitie, which is printed on the results screen.
    /// </summary>
    Reset positionR;
    /// <summary>
    /// SPEEDO, cameraAP and minimap are switched off when results appear and switched back on by
    /// the continue action (case 1).
    /// </summary>
    public GameObject SPEEDO;
    public Camera cameraAP;
    public Camera minimap;
    /// <summary>
    /// Ad's banner is shown by the options action (case 2) and hidden by continue (case 1);
    /// interstitial is prepared in Start and shown only by the main-menu confirmation (case 16).
    /// </summary>
    public AdmobVNTIS Ad;
    public AdmobVNTIS_Interstitial interstitial;
    /// <summary>
    /// Kept active exactly when music is on: Start, and the music toggle (case 11), switch it
    /// together with the Music preference.
    /// </summary>
    public GameObject muzica;
    /// <summary>
    /// stanga and dreapta are shown by the touch choice (case 9) and hidden by the tilt choice
    /// (case 10); Start does not touch them, so their first state comes from the scene.
    /// </summary>
    public GUITexture stanga;
    public GUITexture dreapta;
    /// <summary>
    /// Its stuff flag decides whether the results screen is up; its tMin, tSec, tMili and sw feed
    /// the time readout.
    /// </summary>
    Checkpoints checkpoint;
    GameObject resultCont;
    GameObject retry;
    GameObject timeVal;
    GameObject positionVal;
    GameObject results;


    void Start()
    {
        // Ad setup comes first so the interstitial is already prepared when case 16 shows it.
        Ad.ShowOnLoad = true;
        interstitial.prepareInterstitial();

        // A path starting with "/" only matches a root object, so Player3 must sit at the scene
        // root and carry both Checkpoints and Reset; Update reads checkpoint every frame, so a
        // missing object or component makes every frame throw.
        GameObject play = GameObject.Find("/Player3"); 
		checkpoint = play.gameObject.GetComponent<Checkpoints>();
        positionR = play.gameObject.GetComponent<Reset>();

        // GameObject.Find only returns active objects, so all of these lookups must run before the
        // panels are deactivated below; swapping the two blocks would leave the fields null.
        resultCont = GameObject.Find("/inGaimMenu/Results/Continue");
        retry = GameObject.Find("/inGaimMenu/Results/Retry");
        timeVal = GameObject.Find("/inGaimMenu/Results/TimeVal");
        positionVal = GameObject.Find("/inGaimMenu/Results/PositionVal");
        results = GameObject.Find("/inGaimMenu/Results");

        continued = GameObject.Find("/inGaimMenu/IGM/Continue");
        options = GameObject.Find("/inGaimMenu/IGM/Options");
        restart = GameObject.Find("/inGaimMenu/IGM/Restart");
        mainMenu = GameObject.Find("/inGaimMenu/IGM/Main Menu");
        inGameMenu = GameObject.Find("/inGaimMenu/IGM");
        audioButton = GameObject.Find("/inGaimMenu/OptionsMenu/Audio");
        controls = GameObject.Find("/inGaimMenu/OptionsMenu/Controls");
        about = GameObject.Find("/inGaimMenu/OptionsMenu/About");
        optionsBack = GameObject.Find("/inGaimMenu/OptionsMenu/Back");
        optionsMenu = GameObject.Find("/inGaimMenu/OptionsMenu");
        music = GameObject.Find("/inGaimMenu/AudioSet/Music");
        musicSet = GameObject.Find("/inGaimMenu/AudioSet/MusicSET");
        sfx = GameObject.Find("/inGaimMenu/AudioSet/SFX");
        sfxSet = GameObject.Find("/inGaimMenu/AudioSet/SFXSET");
        audioSet = GameObject.Find("/inGaimMenu/AudioSet");
        touch = GameObject.Find("/inGaimMenu/ControlsSET/Touch");
        tilt = GameObject.Find("/inGaimMenu/ControlsSET/Tilt");
        controlsSet = GameObject.Find("/inGaimMenu/ControlsSET");
        restartNo = GameObject.Find("/inGaimMenu/RestartOK/No");
        restartYes = GameObject.Find("/inGaimMenu/RestartOK/Yes");
        restartOK = GameObject.Find("/inGaimMenu/RestartOK");
        mainMenuNo = GameObject.Find("/inGaimMenu/MainMenuOK/No");
        mainMenuYes = GameObject.Find("/inGaimMenu/MainMenuOK/Yes");
        mainMenuOK = GameObject.Find("/inGaimMenu/MainMenuOK");
        igmBackground = GameObject.Find("/inGaimMenu/IGMBackground");
		
		// Only the pause panel and its background stay visible at start; results, the options menu
		// and the sub-panels wait for their buttons.
		optionsMenu.gameObject.SetActive(false);
		audioSet.gameObject.SetActive(false);
		controlsSet.gameObject.SetActive(false);
        restartOK.gameObject.SetActive(false);
        mainMenuOK.gameObject.SetActive(false);
        results.gameObject.SetActive(false);

        igmBackground.gameObject.SetActive(true);
        inGameMenu.gameObject.SetActive(true);

        // GetInt returns 0 for a key never saved, so on a first run the else branch shows music as
        // ON, matching 2; only a stored 1 shows OFF.
        if (PlayerPrefs.GetInt("Music") == 2)
        {
            musicSet.GetComponent<TextMesh>().text = ("ON");
            musicSet.GetComponent<TextMesh>().color = Color.green;
            muzica.SetActive(true);
        }
        else if(PlayerPrefs.GetInt("Music") == 1)
        {
            musicSet.GetComponent<TextMesh>().text = ("OFF");
            musicSet.GetComponent<TextMesh>().color = Color.red;
            muzica.SetActive(false);
        }
        else
        {
            musicSet.GetComponent<TextMesh>().text = ("ON");
            musicSet.GetComponent<TextMesh>().color = Color.green;
            muzica.SetActive(true);
        }

        // Same 2/1/0 mapping as Music, but only the label changes; no sound source is switched
        // here.
        if (PlayerPrefs.GetInt("SFX") == 2)
        {
            sfxSet.GetComponent<TextMesh>().text = ("ON");
            sfxSet.GetComponent<TextMesh>().color = Color.green;
        }
        else if (PlayerPrefs.GetInt("SFX") == 1)
        {
            sfxSet.GetComponent<TextMesh>().text = ("OFF");
            sfxSet.GetComponent<TextMesh>().color = Color.red;
        }
        else
        {
            sfxSet.GetComponent<TextMesh>().text = ("ON");
            sfxSet.GetComponent<TextMesh>().color = Color.green;
        }

        // Controls 1 highlights touch and 2 highlights tilt; with an unset key (0) neither colour
        // is changed and the scene's colours stay.
        if(PlayerPrefs.GetInt("Controls") == 1)
        {
            touch.renderer.material.color = Color.green;
            tilt.renderer.material.color = Color.white;
        }
        else if(PlayerPrefs.GetInt("Controls") == 2)
        {
            touch.renderer.material.color = Color.white;
            tilt.renderer.material.color = Color.green;
        }

    }

    void Update()
    {
        // Runs on every frame while stuff stays set, so the stopwatch stop, panel switches and
        // label writes repeat each frame rather than once.
        if (checkpoint.stuff)
        {
            checkpoint.sw.Stop();
            results.gameObject.SetActive(true);
            igmBackground.gameObject.SetActive(false);
            inGameMenu.gameObject.SetActive(false);
            minimap.enabled = false;
            cameraAP.enabled = false;
            SPEEDO.SetActive(false);
            // Minutes with no padding, then seconds padded to two digits and milliseconds to three.
            // For example, 1, 5 and 7 give "1:05:007".
            timeVal.GetComponent<TextMesh>().text = string.Format("{0:0}:{1:00}:{2:000}", checkpoint.tMin, checkpoint.tSec, checkpoint.tMili);
            // Shows the value of pozitie from the Reset component on Player3.
            positionVal.GetComponent<TextMesh>().text = positionR.pozitie.ToString();
            // A time scale of 0 freezes time-scaled motion, but Update still runs, which is what
            // lets the results buttons below keep working.
            Time.timeScale = 0;
        }

        // GetButton is true on every frame the button is held, so the highlight is re-applied each
        // frame and follows the pointer if number changes mid-press.
        if (Input.GetButton("Fire1") && number != 0)
        {
            // Ids 1–4 are pause-panel buttons, 5, 6 and 8 are options-menu buttons, 13/14 and
            // 15/16 are the two confirmation pairs, 17/18 are the results buttons; each highlight
            // case also resets the other menu buttons to blue.
            switch (number)
            {
                case 1:
                    continued.GetComponentInChildren<SpriteRenderer>().sprite = greenButton;
                    options.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    restart.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    mainMenu.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    audioButton.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    optionsBack.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    controls.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    break;
                case 2:
                    continued.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    options.GetComponentInChildren<SpriteRenderer>().sprite = greenButton;
                    restart.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    mainMenu.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    audioButton.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    optionsBack.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    controls.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    break;
                case 3:
                    continued.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    options.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    restart.GetComponentInChildren<SpriteRenderer>().sprite = greenButton;
                    mainMenu.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    audioButton.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    optionsBack.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    controls.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    break;
                case 4:
                    continued.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    options.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    restart.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    mainMenu.GetComponentInChildren<SpriteRenderer>().sprite = greenButton;
                    audioButton.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    optionsBack.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    controls.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    break;
                case 5:
                    continued.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    options.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    restart.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    mainMenu.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    audioButton.GetComponentInChildren<SpriteRenderer>().sprite = greenButton;
                    optionsBack.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    controls.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    break;
                case 6:
                    continued.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    options.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    restart.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    mainMenu.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    audioButton.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    optionsBack.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    controls.GetComponentInChildren<SpriteRenderer>().sprite = greenButton;
                    break;
                // Id 7 has no highlight while held; its release action only plays the click sound.
                case 7:
                    continued.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    options.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    restart.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    mainMenu.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    audioButton.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    optionsBack.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    controls.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    break;
                case 8:
                    continued.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    options.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    restart.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    mainMenu.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    audioButton.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    optionsBack.GetComponentInChildren<SpriteRenderer>().sprite = greenButton;
                    controls.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    break;
                // Ids 9 to 12 get no highlight; their feedback is the colour or text change made
                // on release.
                case 9:
                    break;
                case 10:
                    break;
                case 11:
                    break;
                case 12:
                    break;
                case 13:
                    restartNo.GetComponentInChildren<SpriteRenderer>().sprite = greenButton;
                    restartYes.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    continued.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    options.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    restart.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    mainMenu.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    audioButton.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    optionsBack.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    controls.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    break;
                case 14:
                    restartNo.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    restartYes.GetComponentInChildren<SpriteRenderer>().sprite = greenButton;
                    continued.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    options.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    restart.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    mainMenu.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    audioButton.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    optionsBack.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    controls.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    break;
                case 15:
                    mainMenuNo.GetComponentInChildren<SpriteRenderer>().sprite = greenButton;
                    mainMenuYes.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    continued.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    options.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    restart.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    mainMenu.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    audioButton.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    optionsBack.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    controls.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    break;
                case 16:
                    mainMenuNo.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    mainMenuYes.GetComponentInChildren<SpriteRenderer>().sprite = greenButton;
                    continued.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    options.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    restart.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    mainMenu.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    audioButton.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    optionsBack.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    controls.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    break;
                // The results cases touch only the two results buttons, since the other panels are
                // hidden once results are up.
                case 17:
                    resultCont.GetComponentInChildren<SpriteRenderer>().sprite = greenButton;
                    retry.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    break;
                case 18:
                    resultCont.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    retry.GetComponentInChildren<SpriteRenderer>().sprite = greenButton;
                    break;
            }
        }

        // GetButtonUp is true only on the release frame and uses number at that moment, so
        // pressing on restart (3) and releasing over options (2) runs the options action.
        if (Input.GetButtonUp("Fire1") && number != 0)
        {
            switch(number)
            {
                case 1:
                    continued.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    // Turning off this object's own camera is what leaves the menu; the pause
                    // panel and background are set active again, so they are already in place when
                    // this camera is enabled later.
                    camera.enabled = false;
                    cameraAP.enabled = true;
                    minimap.enabled = true;
                    inGameMenu.gameObject.SetActive(true);
                    optionsMenu.gameObject.SetActive(false);
                    audioSet.gameObject.SetActive(false);
                    igmBackground.gameObject.SetActive(true);
                    SPEEDO.gameObject.SetActive(true);
                    gameObject.audio.Play();
                    // Resumes play after a pause; the banner is hidden and ShowOnLoad cleared at
                    // the same time.
                    Time.timeScale = 1;
                    Ad.hideBanner();
                    Ad.ShowOnLoad = false;
                        break;
                // Shows the ad banner while the options menu replaces the pause panel.
                case 2:
                        Ad.showBanner();
                        options.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
					    inGameMenu.gameObject.SetActive(false);
					    optionsMenu.gameObject.SetActive(true);
					    audioSet.gameObject.SetActive(false);
					    gameObject.audio.Play();
                        break;
                // Opens the restart confirmation in place of the pause panel; ids 13 and 14 then
                // answer it.
                case 3:
                    gameObject.audio.Play();
                    restart.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    inGameMenu.gameObject.SetActive(false);
                    restartOK.gameObject.SetActive(true);
					optionsMenu.gameObject.SetActive(false);
					audioSet.gameObject.SetActive(false);
                        break;
                // Opens the main-menu confirmation in place of the pause panel; ids 15 and 16 then
                // answer it.
                case 4:
                    gameObject.audio.Play();
                    mainMenu.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    inGameMenu.gameObject.SetActive(false);
                    mainMenuOK.gameObject.SetActive(true);
					optionsMenu.gameObject.SetActive(false);
					audioSet.gameObject.SetActive(false);
                        break;
                case 5:
                    gameObject.audio.Play();
                    audioButton.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    inGameMenu.gameObject.SetActive(false);
                    audioSet.gameObject.SetActive(true);
					controlsSet.gameObject.SetActive(false);

                    // Labels are read again from PlayerPrefs with the same mapping as Start, so
                    // the audio panel reflects the stored values each time it opens.
                    if (PlayerPrefs.GetInt("Music") == 2)
                    {
                        musicSet.GetComponent<TextMesh>().text = ("ON");
                        musicSet.GetComponent<TextMesh>().color = Color.green;
                    }
                    else if (PlayerPrefs.GetInt("Music") == 1)
                    {
                        musicSet.GetComponent<TextMesh>().text = ("OFF");
                        musicSet.GetComponent<TextMesh>().color = Color.red;
                    }
                    else
                    {
                        musicSet.GetComponent<TextMesh>().text = ("ON");
                        musicSet.GetComponent<TextMesh>().color = Color.green;
                    }

                    if (PlayerPrefs.GetInt("SFX") == 2)
                    {
                        sfxSet.GetComponent<TextMesh>().text = ("ON");
                        sfxSet.GetComponent<TextMesh>().color = Color.green;
                    }
                    else if (PlayerPrefs.GetInt("SFX") == 1)
                    {
                        sfxSet.GetComponent<TextMesh>().text = ("OFF");
                        sfxSet.GetComponent<TextMesh>().color = Color.red;
                    }
                    else
                    {
                        sfxSet.GetComponent<TextMesh>().text = ("ON");
                        sfxSet.GetComponent<TextMesh>().color = Color.green;
                    }
                        break;
                case 6:
                    gameObject.audio.Play();
                    controls.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    inGameMenu.gameObject.SetActive(false);
					audioSet.gameObject.SetActive(false);
                    controlsSet.gameObject.SetActive(true);
                        break;
                case 7:
                    gameObject.audio.Play();
                        break;
                // Back returns to the pause panel and closes the options menu together with both
                // sub-panels, whichever of them was open.
                case 8:
                    gameObject.audio.Play();
                    optionsBack.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    inGameMenu.gameObject.SetActive(true);
                    optionsMenu.gameObject.SetActive(false);
                    audioSet.gameObject.SetActive(false);
                    controlsSet.gameObject.SetActive(false);
                        break;
                // Stores the control scheme as 1 for touch (this case) or 2 for tilt (case 10) and
                // shows or hides stanga and dreapta to match.
                case 9:
                    gameObject.audio.Play();
                    touch.renderer.material.color = Color.green;
                    tilt.renderer.material.color = Color.white;
                    PlayerPrefs.SetInt("Controls", 1);
                    stanga.gameObject.SetActive(true);
                    dreapta.gameObject.SetActive(true);
                    break;
                case 10:
                    gameObject.audio.Play();
                    touch.renderer.material.color = Color.white;
                    tilt.renderer.material.color = Color.green;
                    PlayerPrefs.SetInt("Controls", 2);
                    stanga.gameObject.SetActive(false);
                    dreapta.gameObject.SetActive(false);
                    break;
                case 11:
                    gameObject.audio.Play();

                    // The label text, not PlayerPrefs, decides the new state: OFF becomes ON and
                    // stores 2, ON becomes OFF and stores 1; any other text leaves everything
                    // unchanged.
                    if (musicSet.GetComponent<TextMesh>().text == "OFF")
                    {
                        musicSet.GetComponent<TextMesh>().text = ("ON");
                        musicSet.GetComponent<TextMesh>().color = Color.green;
                        PlayerPrefs.SetInt("Music", 2);
                        muzica.SetActive(true);
                    }
                    else if(musicSet.GetComponent<TextMesh>().text == "ON")
                    {
                        musicSet.GetComponent<TextMesh>().text = ("OFF");
                        musicSet.GetComponent<TextMesh>().color = Color.red;
                        PlayerPrefs.SetInt("Music", 1);
                        muzica.SetActive(false);
                    }
                        break;
                case 12:
                    gameObject.audio.Play();

                    // Same label-driven toggle for sound effects, storing 2 for on and 1 for off;
                    // unlike music, no object is switched.
                    if (sfxSet.GetComponent<TextMesh>().text == "OFF")
                    {
                        sfxSet.GetComponent<TextMesh>().text = ("ON");
                        sfxSet.GetComponent<TextMesh>().color = Color.green;
                        PlayerPrefs.SetInt("SFX", 2);
                    }
                    else if(sfxSet.GetComponent<TextMesh>().text == "ON")
                    {
                        sfxSet.GetComponent<TextMesh>().text = ("OFF");
                        sfxSet.GetComponent<TextMesh>().color = Color.red;
                        PlayerPrefs.SetInt("SFX", 1);
                    }
                        break;
                // Cancels the restart and returns to the pause panel with every other panel
                // closed.
                case 13:
                    gameObject.audio.Play();
                    restartNo.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    inGameMenu.gameObject.SetActive(true);
					optionsMenu.gameObject.SetActive(false);
					audioSet.gameObject.SetActive(false);
					controlsSet.gameObject.SetActive(false);
                    restartOK.gameObject.SetActive(false);
                        break;
                case 14:
                    gameObject.audio.Play();
                    restartYes.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;

                    // Reloads the circuit stored under Circuit, 1 to 3; any other value loads
                    // nothing, yet the panels below still close and time still resumes.
                    if (PlayerPrefs.GetInt("Circuit") == 1)
                    {
                        Application.LoadLevel("circuit1");
                    }
                    else if (PlayerPrefs.GetInt("Circuit") == 2)
                    {
                        Application.LoadLevel("circuit2");
                    }
                    else if (PlayerPrefs.GetInt("Circuit") == 3)
                    {
                        Application.LoadLevel("circuit3");
                    }
                    inGameMenu.gameObject.SetActive(false);																						
					optionsMenu.gameObject.SetActive(false);
					audioSet.gameObject.SetActive(false);
                    igmBackground.gameObject.SetActive(false);
					restartOK.gameObject.SetActive(false);
                    igmBackground.gameObject.SetActive(false);
                    // Time.timeScale is global and survives a scene load, so it must go back to 1
                    // here or the reloaded race would stay frozen.
                    Time.timeScale = 1;
                        break;
                case 15:
                    gameObject.audio.Play();
                    mainMenuNo.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    inGameMenu.gameObject.SetActive(true);
					optionsMenu.gameObject.SetActive(false);
					audioSet.gameObject.SetActive(false);
					controlsSet.gameObject.SetActive(false);
                    mainMenuOK.gameObject.SetActive(false);
                        break;
                case 16:
                    gameObject.audio.Play();
                    mainMenuYes.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    // Shows the interstitial prepared in Start before the menu scene named Meniu1
                    // is loaded; the lines after the load call still run in this frame.
                    interstitial.showInterstitialImmediately();
                    Application.LoadLevel("Meniu1"); 
                    inGameMenu.gameObject.SetActive(false);																						
					optionsMenu.gameObject.SetActive(false);
					audioSet.gameObject.SetActive(false);
                    igmBackground.gameObject.SetActive(false);
					mainMenuOK.gameObject.SetActive(false);
                    igmBackground.gameObject.SetActive(false); 
                    Time.timeScale = 1;
                    break;
                // Time is restarted before loading, because the results screen set it to 0 and
                // that value carries into the next scene.
                case 17:
                    Time.timeScale = 1;
                    resultCont.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    Application.LoadLevel("Meniu1");
                    results.gameObject.SetActive(false);
                        break;
                // Retry uses the same Circuit 1 to 3 mapping as the restart confirmation, after
                // first resetting the time scale.
                case 18:
                    retry.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
                    Time.timeScale = 1;

                    if (PlayerPrefs.GetInt("Circuit") == 1)
                    {
                        Application.LoadLevel("circuit1");
                    }
                    else if (PlayerPrefs.GetInt("Circuit") == 2)
                    {
                        Application.LoadLevel("circuit2");
                    }
                    else if (PlayerPrefs.GetInt("Circuit") == 3)
                    {
                        Application.LoadLevel("circuit3");
                    }

                    results.gameObject.SetActive(false);
                    break;
            }
            // Runs after every release with a button under the pointer; continue, restart and main
            // menu are not in this list, so their own cases reset them.
            options.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
            audioButton.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
            about.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
            optionsBack.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
            controls.GetComponentInChildren<SpriteRenderer>().sprite = blueButton;
        }
    }
}
