/*
 * Drives a Unity menu scene built from sprite buttons and text meshes. Start looks up every button
 * by its hierarchy path, hides every panel except the main menu, and paints each saved choice from
 * PlayerPrefs as green (selected) or white. Update is a press-and-release state machine keyed by
 * the public number field. While Fire1 is held, the matching button shows the green sprite. On
 * release, the button's action runs: switching panels, writing a PlayerPrefs key or loading a
 * circuit scene. The keys written here persist across scene loads, and the music mute is
 * re-applied from them every frame.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {
		
	/// <summary>
	/// Picks which button the Fire1 press and release act on. 0 means no button, and values 1 to 25
	/// map to the switch cases in Update. Cases 16, 17 and 21 to 24 change nothing while held, and
	/// 25 has no press case, so those buttons only act on release.
	/// </summary>
	public int number;
	/// <summary>
	/// Sprites swapped onto each button's child SpriteRenderer. greenButton marks the button under
	/// a held press and the chosen circuit; blueButton is the resting look.
	/// </summary>
	public Sprite blueButton;
	public Sprite greenButton;
	/// <summary>
	/// These scene objects are not serialized and are only assigned by name in Start. Until then,
	/// or if a path stops matching the hierarchy, the field is null and its first use in Start or
	/// Update throws a NullReferenceException.
	/// </summary>
	GameObject playGame;
	GameObject options;
	GameObject help;
	GameObject moreGames;
	GameObject mainMenu;
	GameObject audioButton;
	GameObject controls;
	GameObject difficulty;
	GameObject about;
	GameObject optionsBack;
	GameObject optionsMenu;
	GameObject aboutScreen;
	GameObject aboutBack;
	GameObject normalRace;
	GameObject timeTrial;
	GameObject circuit1;
	GameObject circuit2;
	GameObject circuit3;
	GameObject beginner;
	GameObject intermediate;
	GameObject advanced;
	GameObject lapsNumber;
	GameObject lapsLess;
	GameObject lapsMore;
	GameObject raceBack;
	GameObject raceStart;
	GameObject raceMenu;
	GameObject music;
	GameObject musicSet;
	GameObject sfx;
	GameObject sfxSet;
	GameObject audioSet;
	GameObject touch;
	GameObject tilt;
	GameObject controlsSet;
	/// <summary>
	/// Lap count shown on the LapsNumber text, kept in 1..8 and wrapped by cases 16 and 17. Every
	/// write to the Laps Number key stores lapsCount + 1.
	/// </summary>
	private int lapsCount;
	/// <summary>
	/// The object whose AudioSource is muted or unmuted at the end of every Update, based on the
	/// Music preference.
	/// </summary>
	public	GameObject muzica;
	public	GameObject Ads;
	/// <summary>
	/// Turned on in Start, off when the about screen opens (case 6), and on again when it closes
	/// (case 25).
	/// </summary>
	public Light lumina;
	/// <summary>
	/// Banner ad component, requested in both Awake and Start and hidden when a race is started
	/// from case 19.
	/// </summary>
	public AdmobVNTIS Ad;
	/// <summary>
	/// Interstitial prepared once in Start and shown on release of the race start button.
	/// </summary>
	public AdmobVNTIS_Interstitial interstitial;
	GoogleAnalyticsHelper GAH;
	/// <summary>
	/// Requests the banner before Start runs; Start then repeats the same two calls.
	/// </summary>
	void Awake()
	{
		Ad.ShowOnLoad=true;
		Ad.showBanner ();
	}
	/// <summary>
	/// Builds the initial menu state in three phases: resolve every object by path, deactivate all
	/// panels but the main menu, then read each PlayerPrefs key and colour the matching options.
	/// Where a key is missing or out of range, some branches also write a default.
	/// PlayerPrefs.GetInt returns 0 for a key that was never set, which is what sends a first
	/// launch into the default branches.
	/// </summary>
	private void Start () {
		lumina.gameObject.SetActive (true);
		Ad.ShowOnLoad=true;
		Ad.showBanner ();
		// The analytics settings and start event are sent only on a local-area connection such as
		// Wi-Fi or cable. On a carrier network or offline, this block is skipped.
		if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) 
		{
			GoogleAnalyticsHelper.Settings("UA-XXXXXXXX-X",  string.Empty);
			GoogleAnalyticsHelper.LogEvent ("Game", "Start", "1", "opt1", 1);
			
		}
		
		// Prepared here, well before case 19 in Update calls showInterstitialImmediately.
		interstitial.prepareInterstitial ();
		// GameObject.Find only returns active objects, so every lookup has to happen here, before
		// the SetActive (false) calls below deactivate the submenus. Moving a Find below those calls
		// would leave its field null. A leading slash means the name must be a root object in the
		// hierarchy.
		playGame = GameObject.Find ("/MainMenu/New Game");
		options = GameObject.Find ("/MainMenu/Options");
		moreGames = GameObject.Find ("/MainMenu/More Games");
		mainMenu = GameObject.Find ("MainMenu");
		aboutScreen = GameObject.Find ("/AboutScreen");
		aboutBack = GameObject.Find ("/AboutScreen/Back");
		audioButton = GameObject.Find ("/OptionsMenu/Audio");
		difficulty = GameObject.Find ("/OptionsMenu/Difficulty");
		controls = GameObject.Find ("/OptionsMenu/Controls");
		about = GameObject.Find ("/OptionsMenu/About");
		optionsBack = GameObject.Find ("/OptionsMenu/Back");
		optionsMenu = GameObject.Find ("OptionsMenu");
		normalRace = GameObject.Find ("/RaceMenu/Normal_Race");
		timeTrial = GameObject.Find ("/RaceMenu/Time_Race");
		circuit1 = GameObject.Find ("/RaceMenu/Circuit_1");
		circuit2 = GameObject.Find ("/RaceMenu/Circuit_2");
		circuit3 = GameObject.Find ("/RaceMenu/Circuit_3");
		beginner = GameObject.Find ("/RaceMenu/Beginner");
		intermediate = GameObject.Find ("/RaceMenu/Intermediate");
		advanced = GameObject.Find ("/RaceMenu/Advanced");
		lapsNumber = GameObject.Find ("/RaceMenu/LapsNumber");
		lapsLess = GameObject.Find ("/RaceMenu/LapsLess");
		lapsMore = GameObject.Find ("/RaceMenu/LapsMore");
		raceBack = GameObject.Find ("/RaceMenu/Back");
		raceStart = GameObject.Find ("/RaceMenu/Race");
		raceMenu = GameObject.Find ("RaceMenu");
		music = GameObject.Find ("/AudioSet/Music");
		musicSet = GameObject.Find ("/AudioSet/MusicSET");
		sfx = GameObject.Find ("/AudioSet/SFX");
		sfxSet = GameObject.Find ("/AudioSet/SFXSET");
		audioSet = GameObject.Find ("AudioSet");
		touch = GameObject.Find ("/ControlsSET/Touch");
		tilt = GameObject.Find ("/ControlsSET/Tilt");
		controlsSet = GameObject.Find ("ControlsSET");
		
		// Only the main menu panel starts active. The options, race, audio, controls and about
		// panels, plus the about back button, stay hidden until a release in Update turns them on.
		mainMenu.gameObject.SetActive (true);
		optionsMenu.gameObject.SetActive (false);
		raceMenu.gameObject.SetActive (false);
		audioSet.gameObject.SetActive (false);
		controlsSet.gameObject.SetActive (false);
		aboutScreen.gameObject.SetActive (false);
		aboutBack.gameObject.SetActive (false);
		// Any Controls value other than 1 (touch) or 2 (tilt) is replaced with touch, and touch is
		// painted green and tilt white. For example, a first launch reads 0, stores 1 and
		// highlights touch.
		if (PlayerPrefs.GetInt ("Controls") != 1 && PlayerPrefs.GetInt ("Controls") != 2) {
			PlayerPrefs.SetInt ("Controls", 1);
			touch.renderer.material.color = Color.green;
			tilt.renderer.material.color = Color.white;
		}
		// RaceType 1 highlights normal race and 2 highlights time trial. Any other value leaves
		// both white and writes no default, so neither looks selected until the player picks one
		// in case 8 or 9.
		if (PlayerPrefs.GetInt ("RaceType") == 1) {
			normalRace.renderer.material.color = Color.green;
			timeTrial.renderer.material.color = Color.white;
		}
		else if (PlayerPrefs.GetInt ("RaceType") == 2) {
			normalRace.renderer.material.color = Color.white;
			timeTrial.renderer.material.color = Color.green;
		}
		else {
			normalRace.renderer.material.color = Color.white;
			timeTrial.renderer.material.color = Color.white;
		}
		
		if (PlayerPrefs.GetInt ("RaceType") == 1) {
			normalRace.renderer.material.color = Color.green;
			timeTrial.renderer.material.color = Color.white;
		}
		else if (PlayerPrefs.GetInt ("RaceType") == 2) {
			normalRace.renderer.material.color = Color.white;
			timeTrial.renderer.material.color = Color.green;
		}
		else {
			normalRace.renderer.material.color = Color.white;
			timeTrial.renderer.material.color = Color.white;
		}
		// A circuit's selection is shown two ways: material colour and child sprite. With Circuit
		// 2 saved, for example, circuit2 gets a green colour and greenButton, while circuit1 and
		// circuit3 get white and blueButton.
		if (PlayerPrefs.GetInt ("Circuit") == 1) {
			circuit1.renderer.material.color = Color.green;
			circuit2.renderer.material.color = Color.white;
			circuit3.renderer.material.color = Color.white;
			circuit1.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
			circuit2.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
			circuit3.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
		}
		else if (PlayerPrefs.GetInt ("Circuit") == 2) {
			circuit1.renderer.material.color = Color.white;
			circuit2.renderer.material.color = Color.green;
			circuit3.renderer.material.color = Color.white;
			circuit1.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
			circuit2.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
			circuit3.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
		}
		else if (PlayerPrefs.GetInt ("Circuit") == 3) {
			circuit1.renderer.material.color = Color.white;
			circuit2.renderer.material.color = Color.white;
			circuit3.renderer.material.color = Color.green;
			circuit1.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
			circuit2.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
			circuit3.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
		}
		else {
			circuit1.renderer.material.color = Color.white;
			circuit2.renderer.material.color = Color.white;
			circuit3.renderer.material.color = Color.white;
		}
		// Difficulty 1, 2 or 3 highlights beginner, intermediate or advanced. Any other value,
		// including 0 on a first launch, is saved as 1 and shown as beginner.
		if (PlayerPrefs.GetInt ("Difficulty") == 1) {
			beginner.renderer.material.color = Color.green;
			intermediate.renderer.material.color = Color.white;
			advanced.renderer.material.color = Color.white;
		}
		else if (PlayerPrefs.GetInt ("Difficulty") == 2) {
			beginner.renderer.material.color = Color.white;
			intermediate.renderer.material.color = Color.green;
			advanced.renderer.material.color = Color.white;
		}
		else if (PlayerPrefs.GetInt ("Difficulty") == 3) {
			beginner.renderer.material.color = Color.white;
			intermediate.renderer.material.color = Color.white;
			advanced.renderer.material.color = Color.green;
		}
		else {
			PlayerPrefs.SetInt ("Difficulty", 1);
			beginner.renderer.material.color = Color.green;
			intermediate.renderer.material.color = Color.white;
			advanced.renderer.material.color = Color.white;
		}
		
		//ACTIVARE SUNET
		if (PlayerPrefs.GetInt ("Music") == 2) {
			musicSet.GetComponent<TextMesh> ().text = "ON";
			musicSet.GetComponent<TextMesh> ().color = Color.green;
		}
		else if (PlayerPrefs.GetInt ("Music") == 1) {
			musicSet.GetComponent<TextMesh> ().text = "OFF";
			musicSet.GetComponent<TextMesh> ().color = Color.red;
		}
		else {
			PlayerPrefs.SetInt ("Music", 2);
			musicSet.GetComponent<TextMesh> ().text = "ON";
			musicSet.GetComponent<TextMesh> ().color = Color.green;
		}
		
		if (PlayerPrefs.GetInt ("SFX") == 2) {
			sfxSet.GetComponent<TextMesh> ().text = "ON";
			sfxSet.GetComponent<TextMesh> ().color = Color.green;
		}
		else if (PlayerPrefs.GetInt ("SFX") == 1) {
			sfxSet.GetComponent<TextMesh> ().text = "OFF";
			sfxSet.GetComponent<TextMesh> ().color = Color.red;
		}
		else {
			PlayerPrefs.SetInt ("SFX", 2);
			sfxSet.GetComponent<TextMesh> ().text = "ON";
			sfxSet.GetComponent<TextMesh> ().color = Color.green;
		}
		// The counter is set to 1 each time this scene starts, not read back from PlayerPrefs, so
		// Laps Number becomes 2 on every menu load until an arrow is used.
		lapsCount = 1;
		PlayerPrefs.SetInt ("Laps Number", (lapsCount + 1));
		
	}
	
	/// <summary>
	/// Handles one button per frame, identified by number, in two stages: a held Fire1 drives the
	/// highlight and a Fire1 release runs the action. GetButton is true on every frame the button
	/// is down, so the highlight code reruns throughout a hold. GetButtonUp is true only on the
	/// release frame, so each action fires once per click.
	/// </summary>
	private void Update () {
		// Press stage: the pressed button gets greenButton and the other 13 shared buttons get
		// blueButton, so at most one of those 14 looks pressed. The circuit cases only set their
		// own sprite.
		if (Input.GetButton ("Fire1") && number != 0) {
			switch (number) {
			case 1:
				//activare new game
				playGame.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
				options.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				moreGames.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				audioButton.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				about.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				optionsBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				normalRace.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				timeTrial.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				beginner.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				intermediate.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				advanced.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceStart.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				controls.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				break;
			case 2:
				//activare options
				options.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
				playGame.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				moreGames.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				audioButton.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				about.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				optionsBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				normalRace.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				timeTrial.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				beginner.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				intermediate.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				advanced.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceStart.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				controls.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				break;
			// Case 3 has no button of its own to highlight, so it only clears all 14 shared
			// buttons to blue.
			case 3:
				playGame.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				options.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				moreGames.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				audioButton.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				about.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				optionsBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				normalRace.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				timeTrial.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				beginner.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				intermediate.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				advanced.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceStart.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				controls.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				break;
			case 4:
				//activare More Games
				moreGames.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
				playGame.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				options.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				audioButton.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				about.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				optionsBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				normalRace.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				timeTrial.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				beginner.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				intermediate.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				advanced.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceStart.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				controls.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				break;
			case 5:
				//activare audio
				audioButton.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
				playGame.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				options.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				moreGames.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				about.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				optionsBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				normalRace.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				timeTrial.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				beginner.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				intermediate.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				advanced.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceStart.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				controls.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				break;
			case 6:
				//activare about
				about.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
				playGame.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				options.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				moreGames.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				audioButton.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				optionsBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				normalRace.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				timeTrial.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				beginner.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				intermediate.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				advanced.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceStart.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				controls.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				break;
			case 7:
				//activare back
				optionsBack.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
				playGame.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				options.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				moreGames.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				audioButton.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				about.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				normalRace.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				timeTrial.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				beginner.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				intermediate.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				advanced.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceStart.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				controls.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				break;
			case 8:
				//activare normalRace
				normalRace.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
				playGame.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				options.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				moreGames.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				audioButton.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				about.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				optionsBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				timeTrial.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				beginner.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				intermediate.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				advanced.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceStart.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				controls.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				break;
			case 9:
				//activare TimeTrial
				timeTrial.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
				playGame.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				options.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				moreGames.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				audioButton.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				about.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				optionsBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				normalRace.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				beginner.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				intermediate.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				advanced.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceStart.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				controls.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				break;
			// Circuit presses set only their own sprite, and the other circuits are cleared on
			// release. The circuit buttons are not in the reset list after the release switch, so
			// this green sprite stays on as the selection marker.
			case 10:
				//activare circuit 1
				circuit1.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
				break;
			case 11:
				//activare circuit 2
				circuit2.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
				break;
			case 12:
				//activare circuit 3
				circuit3.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
				break;
			case 13:
				//activare beginner
				beginner.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
				playGame.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				options.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				moreGames.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				audioButton.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				about.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				optionsBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				normalRace.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				timeTrial.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				intermediate.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				advanced.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceStart.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				controls.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				break;
			case 14:
				//activare intermediate
				intermediate.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
				playGame.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				options.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				moreGames.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				audioButton.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				about.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				optionsBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				normalRace.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				timeTrial.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				beginner.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				advanced.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceStart.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				controls.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				break;
			case 15:
				//activare advanced
				advanced.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
				playGame.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				options.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				moreGames.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				audioButton.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				about.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				optionsBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				normalRace.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				timeTrial.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				beginner.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				intermediate.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceStart.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				controls.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				break;
			case 16:
				break;
			case 17:
				break;
			case 18:
				//activare raceBack
				raceBack.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
				playGame.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				options.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				moreGames.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				audioButton.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				about.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				optionsBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				normalRace.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				timeTrial.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				beginner.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				intermediate.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				advanced.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceStart.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				controls.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				break;
			case 19:
				//activare raceStart
				raceStart.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
				playGame.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				options.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				moreGames.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				audioButton.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				about.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				optionsBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				normalRace.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				timeTrial.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				beginner.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				intermediate.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				advanced.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				controls.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				break;
			case 20:
				//activare controls
				controls.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
				playGame.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				options.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				moreGames.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				audioButton.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				about.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				optionsBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				normalRace.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				timeTrial.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				beginner.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				intermediate.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				advanced.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				raceStart.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				
				break;
			case 21:
				break;
			case 22:
				break;
			case 23:
				break;
			case 24:
				break;
			}
		}
		
		
		// Release stage: runs the action for number, then the reset after the switch returns the
		// 14 shared buttons to blueButton. Every case plays this object's AudioSource as the click
		// sound.
		if (Input.GetButtonUp ("Fire1") && number != 0) {
			switch (number) {
			// Case 1 swaps the main menu for the race setup panel.
			case 1:
				playGame.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				mainMenu.gameObject.SetActive (false);
				optionsMenu.gameObject.SetActive (false);
				raceMenu.gameObject.SetActive (true);
				audioSet.gameObject.SetActive (false);
				gameObject.audio.Play ();
				break;
			case 2:
				options.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				mainMenu.gameObject.SetActive (false);
				optionsMenu.gameObject.SetActive (true);
				raceMenu.gameObject.SetActive (false);
				audioSet.gameObject.SetActive (false);
				gameObject.audio.Play ();
				break;
			case 3:
				gameObject.audio.Play ();
				break;
			// Case 4 opens an external page in the system browser.
			case 4:
				gameObject.audio.Play ();
				Application.OpenURL ("http://www.moregames.example");
				break;
			// Case 5 shows the audio panel and rebuilds both ON/OFF labels from PlayerPrefs, so
			// the labels match the stored values. A missing Music key is written back as 2 here.
			case 5:
				gameObject.audio.Play ();
				audioButton.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				mainMenu.gameObject.SetActive (false);
				raceMenu.gameObject.SetActive (false);
				audioSet.gameObject.SetActive (true);
				controlsSet.gameObject.SetActive (false);
				if (PlayerPrefs.GetInt ("Music") == 2) {
					musicSet.GetComponent<TextMesh> ().text = "ON";
					musicSet.GetComponent<TextMesh> ().color = Color.green;
				}
				else if (PlayerPrefs.GetInt ("Music") == 1) {
					musicSet.GetComponent<TextMesh> ().text = "OFF";
					musicSet.GetComponent<TextMesh> ().color = Color.red;
				}
				else {
					musicSet.GetComponent<TextMesh> ().text = "ON";
					musicSet.GetComponent<TextMesh> ().color = Color.green;
					PlayerPrefs.SetInt ("Music", 2);
				}
				
				// SFX only drives this label; nothing in this class reads it to play or mute
				// sound.
				if (PlayerPrefs.GetInt ("SFX") == 2) {
					sfxSet.GetComponent<TextMesh> ().text = "ON";
					sfxSet.GetComponent<TextMesh> ().color = Color.green;
				}
				else if (PlayerPrefs.GetInt ("SFX") == 1) {
					sfxSet.GetComponent<TextMesh> ().text = "OFF";
					sfxSet.GetComponent<TextMesh> ().color = Color.red;
				}
				else {
					sfxSet.GetComponent<TextMesh> ().text = "ON";
					sfxSet.GetComponent<TextMesh> ().color = Color.green;
				}
				break;
			// Case 6 hides the options, controls and audio panels, opens the about screen with its
			// back button, and turns lumina off. Case 25 reverses these steps.
			case 6:
				//ii buton=about
				gameObject.audio.Play ();
				about.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				optionsMenu.SetActive (false);
				controlsSet.SetActive (false);
				audioSet.SetActive (false);
				aboutScreen.gameObject.SetActive (true);
				aboutBack.gameObject.SetActive (true);
				lumina.gameObject.SetActive (false);
				break;
			// Case 7 leaves options for the main menu and hides every sub-panel.
			case 7:
				gameObject.audio.Play ();
				optionsBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				mainMenu.gameObject.SetActive (true);
				optionsMenu.gameObject.SetActive (false);
				raceMenu.gameObject.SetActive (false);
				audioSet.gameObject.SetActive (false);
				controlsSet.gameObject.SetActive (false);
				break;
			// Cases 8 and 9 store RaceType (1 normal, 2 time trial) and recolour the pair so
			// exactly one is green. This is the same encoding Start reads.
			case 8:
				gameObject.audio.Play ();
				normalRace.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				PlayerPrefs.SetInt ("RaceType", 1);
				normalRace.renderer.material.color = Color.green;
				timeTrial.renderer.material.color = Color.white;
				
				break;
			case 9:
				gameObject.audio.Play ();
				timeTrial.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				PlayerPrefs.SetInt ("RaceType", 2);
				normalRace.renderer.material.color = Color.white;
				timeTrial.renderer.material.color = Color.green;
				break;
			// Cases 10 to 12 store Circuit as 1, 2 or 3 and colour the chosen circuit green and
			// the other two white. The chosen circuit's green sprite comes from the press stage,
			// and case 11 also sets it here.
			case 10:
				//activare circuit 1
				gameObject.audio.Play ();
				PlayerPrefs.SetInt ("Circuit", 1);
				circuit1.renderer.material.color = Color.green;
				circuit2.renderer.material.color = Color.white;
				circuit3.renderer.material.color = Color.white;
				circuit2.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				circuit3.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				break;
			case 11:
				//activare circuit 2
				gameObject.audio.Play ();
				PlayerPrefs.SetInt ("Circuit", 2);
				circuit1.renderer.material.color = Color.white;
				circuit2.renderer.material.color = Color.green;
				circuit3.renderer.material.color = Color.white;
				circuit1.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				circuit2.GetComponentInChildren<SpriteRenderer> ().sprite = greenButton;
				circuit3.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				break;
			case 12:
				//activare circuit 3
				gameObject.audio.Play ();
				PlayerPrefs.SetInt ("Circuit", 3);
				circuit1.renderer.material.color = Color.white;
				circuit2.renderer.material.color = Color.white;
				circuit3.renderer.material.color = Color.green;
				circuit1.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				circuit2.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				break;
			// Cases 13 to 15 store Difficulty as 1, 2 or 3 and recolour the three options so only
			// the chosen one is green.
			case 13:
				//activare beginner
				gameObject.audio.Play ();
				beginner.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				PlayerPrefs.SetInt ("Difficulty", 1);
				beginner.renderer.material.color = Color.green;
				intermediate.renderer.material.color = Color.white;
				advanced.renderer.material.color = Color.white;
				break;
			case 14:
				//activare intermediate
				gameObject.audio.Play ();
				intermediate.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				gameObject.audio.Play ();
				PlayerPrefs.SetInt ("Difficulty", 2);
				beginner.renderer.material.color = Color.white;
				intermediate.renderer.material.color = Color.green;
				advanced.renderer.material.color = Color.white;
				break;
			case 15:
				//activare advanced
				gameObject.audio.Play ();
				advanced.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				PlayerPrefs.SetInt ("Difficulty", 3);
				beginner.renderer.material.color = Color.white;
				intermediate.renderer.material.color = Color.white;
				advanced.renderer.material.color = Color.green;
				break;
			// Case 16 steps the count down and wraps from 1 to 8. For example, 3 becomes 2 and
			// stores 3, while 1 becomes 8 and stores 9. The label always shows lapsCount, one less
			// than the stored value.
			case 16:
				//activare lapsLess
				gameObject.audio.Play ();
				if (lapsCount > 1) {
					lapsCount = lapsCount - 1;
				}
				else {
					lapsCount = 8;
				}
				lapsNumber.GetComponent<TextMesh> ().text = lapsCount.ToString ();
				PlayerPrefs.SetInt ("Laps Number", (lapsCount + 1));
				break;
			// Case 17 steps the count up and wraps from 8 to 1. For example, 7 becomes 8 and
			// stores 9, and 8 becomes 1 and stores 2.
			case 17:
				//activare lapsMore
				gameObject.audio.Play ();
				if (lapsCount < 8) {
					lapsCount = lapsCount + 1;
				}
				else {
					lapsCount = 1;
				}
				lapsNumber.GetComponent<TextMesh> ().text = lapsCount.ToString ();
				PlayerPrefs.SetInt ("Laps Number", (lapsCount + 1));
				break;
			// Case 18 leaves race setup for the main menu.
			case 18:
				//activare raceBack
				gameObject.audio.Play ();
				raceBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				mainMenu.gameObject.SetActive (true);
				optionsMenu.gameObject.SetActive (false);
				raceMenu.gameObject.SetActive (false);
				break;
			// Case 19 hides the banner, shows the prepared interstitial, then loads the scene for
			// the saved circuit.
			case 19:
				//activare raceStart
				gameObject.audio.Play ();
				Ad.ShowOnLoad=false;
				Ad.hideBanner ();
				StartCoroutine (waitFiveSeconds ());
					interstitial.showInterstitialImmediately ();
					
				raceStart.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				// Circuit 1, 2 or 3 selects scene circuit1, circuit2 or circuit3. With any other
				// value no scene is loaded, and the menu stays open with the banner hidden.
				if (PlayerPrefs.GetInt ("Circuit") == 1) {
					Application.LoadLevel ("circuit1");
				}
				else if (PlayerPrefs.GetInt ("Circuit") == 2) {
					Application.LoadLevel ("circuit2");
				}
				else if (PlayerPrefs.GetInt ("Circuit") == 3) {
					Application.LoadLevel ("circuit3");
				}
				Ad.hideBanner ();
				break;
			// Case 20 shows the controls panel in place of the main menu.
			case 20:
				//activare controls
					gameObject.audio.Play ();
				controls.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				mainMenu.gameObject.SetActive (false);
				raceMenu.gameObject.SetActive (false);
				audioSet.gameObject.SetActive (false);
				controlsSet.gameObject.SetActive (true);
				break;
			// Cases 21 and 22 treat the label text, not PlayerPrefs, as the current state. OFF
			// becomes ON and stores 2, ON becomes OFF and stores 1, and any other text is forced
			// to ON and 2. Label and key stay in step because Start and case 5 set the label from
			// the key.
			case 21:
				//activare music
					gameObject.audio.Play ();
				if (musicSet.GetComponent<TextMesh> ().text == "OFF") {
					musicSet.GetComponent<TextMesh> ().text = "ON";
					musicSet.GetComponent<TextMesh> ().color = Color.green;
					PlayerPrefs.SetInt ("Music", 2);
				}
				else if (musicSet.GetComponent<TextMesh> ().text == "ON") {
					musicSet.GetComponent<TextMesh> ().text = "OFF";
					musicSet.GetComponent<TextMesh> ().color = Color.red;
					PlayerPrefs.SetInt ("Music", 1);
				}
				else {
					musicSet.GetComponent<TextMesh> ().text = "ON";
					musicSet.GetComponent<TextMesh> ().color = Color.green;
					PlayerPrefs.SetInt ("Music", 2);
				}
				break;
			case 22:
				//activare sfx
					gameObject.audio.Play ();
				if (sfxSet.GetComponent<TextMesh> ().text == "OFF") {
					sfxSet.GetComponent<TextMesh> ().text = "ON";
					sfxSet.GetComponent<TextMesh> ().color = Color.green;
					PlayerPrefs.SetInt ("SFX", 2);
				}
				else if (sfxSet.GetComponent<TextMesh> ().text == "ON") {
					sfxSet.GetComponent<TextMesh> ().text = "OFF";
					sfxSet.GetComponent<TextMesh> ().color = Color.red;
					PlayerPrefs.SetInt ("SFX", 1);
				}
				else {
					sfxSet.GetComponent<TextMesh> ().text = "ON";
					sfxSet.GetComponent<TextMesh> ().color = Color.green;
					PlayerPrefs.SetInt ("SFX", 2);
				}
				break;
			// Cases 23 and 24 store Controls as 1 (touch) or 2 (tilt) and colour the chosen one
			// green. These are the two values Start accepts.
			case 23:
				//activare touch
					gameObject.audio.Play ();
				touch.renderer.material.color = Color.green;
				tilt.renderer.material.color = Color.white;
				PlayerPrefs.SetInt ("Controls", 1);
				break;
			case 24:
				//activare tilt
					gameObject.audio.Play ();
				touch.renderer.material.color = Color.white;
				tilt.renderer.material.color = Color.green;
				PlayerPrefs.SetInt ("Controls", 2);
				break;
			// Case 25 closes the about screen, returns to the options panel and turns lumina back
			// on.
			case 25:
				//activare aBack
				gameObject.audio.Play ();
				aboutBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
				optionsMenu.gameObject.SetActive (true);
				aboutScreen.SetActive (false);
				aboutBack.SetActive (false);
				lumina.gameObject.SetActive (true);
				break;
			}
			// Runs after every release, whatever number was. The circuit buttons, lap arrows,
			// about back button and audio and controls toggles are not in this list, so they keep
			// whatever sprite they have.
			playGame.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
			options.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
			moreGames.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
			audioButton.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
			about.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
			optionsBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
			normalRace.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
			timeTrial.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
			beginner.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
			intermediate.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
			advanced.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
			raceBack.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
			raceStart.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
			controls.GetComponentInChildren<SpriteRenderer> ().sprite = blueButton;
		}
		// Runs every frame regardless of input. Music 1 mutes muzica's AudioSource, and 2 or any
		// other value unmutes it, so a toggle in case 21 takes effect in the same frame.
		if (PlayerPrefs.GetInt ("Music") == 2) {
			muzica.GetComponent<AudioSource> ().mute = false;
		}
		else if (PlayerPrefs.GetInt ("Music") == 1) {
			muzica.GetComponent<AudioSource> ().mute = true;
		}
		else {
			muzica.GetComponent<AudioSource> ().mute = false;
		}
	}
	/// <summary>
	/// Coroutine that waits five seconds of scaled game time and then ends with no further action.
	/// </summary>
	IEnumerator waitFiveSeconds ()
	{
		yield return new WaitForSeconds (5f);
	}
}
