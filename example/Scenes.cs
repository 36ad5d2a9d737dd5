// The host's part that Unity's scene files would play: each builder makes a scene's objects and wires
// the scripts' inspector fields. Art is blank placeholders.
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Every button shares these two sprites. The tests tell the button states apart by these
	/// sprite names.
	/// </summary>
	static readonly Sprite Blue = new Sprite("blueButton"), Green = new Sprite("greenButton");

	public static void Register()
	{
		Engine.Scenes["Meniu1"] = Meniu1;
		Engine.Scenes["meniu"] = Meniu;
		Engine.Scenes["newGame"] = NewGame;
		// All three circuits are built alike, and only the loaded level name differs.
		foreach (string circuit in new[] { "circuit1", "circuit2", "circuit3" })
			Engine.Scenes[circuit] = Circuit;
	}

	static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged")
	{
		// The tag defaults to Untagged. Only the circuit builder passes other tags.
		var o = new GameObject(name) { tag = tag };
		if (parent != null)
			o.transform.parent = parent.transform;
		return o;
	}

	static T Add<T>(string name, GameObject parent = null) where T : Component, new() => Obj(name, parent).AddComponent<T>();

	static TextMesh Text(GameObject parent, string name, string text = "")
	{
		TextMesh mesh = Add<TextMesh>(name, parent);
		mesh.text = text;
		return mesh;
	}

	/// <summary>A screen element at its own place, beside every other element of the scene.</summary>
	static GUITexture Element(string name, bool sound = false)
	{
		GUITexture element = Add<GUITexture>(name);
		// x is 100 per object already in the scene, e.g. 300 with three. The rect is 90 by 60, so
		// elements made at different counts leave a gap of 10 and a touch lands on one only.
		element.pixelInset = new Rect(100 * Engine.Objects.Count, 0, 90, 60);
		if (sound)
			element.gameObject.AddComponent<AudioSource>();
		return element;
	}

	/// <summary>Buttons under the parent, from name and id pairs: a Renderer, a child Sprite and the hover script T.</summary>
	static GameObject Buttons<T>(GameObject parent, params object[] namesAndIds) where T : MonoBehaviour, new()
	{
		// namesAndIds must alternate a string and an int. An odd length or a wrong type throws at
		// the cast.
		for (int i = 0; i < namesAndIds.Length; i += 2)
		{
			GameObject button = Obj((string)namesAndIds[i], parent);
			button.AddComponent<Renderer>();
			// Each button starts on the blue sprite, the idle look the tests expect.
			Add<SpriteRenderer>("Sprite", button).sprite = Blue;
			// dynamic because T has no shared type carrying id and the two sprites. A script
			// lacking one of these fields fails here at run time.
			dynamic hover = button.AddComponent<T>();
			hover.id = (int)namesAndIds[i + 1];
			hover.blueButton = Blue;
			hover.greenButton = Green;
		}
		// The parent comes back so a caller can add more buttons or texts under it.
		return parent;
	}

	static void Meniu1()
	{
		GameObject camera = Obj("Main Camera");
		camera.AddComponent<AudioSource>();
		MainMenu menu = camera.AddComponent<MainMenu>();
		menu.blueButton = Blue;
		menu.greenButton = Green;
		menu.muzica = Obj("Music");
		menu.muzica.AddComponent<AudioSource>();
		menu.lumina = Add<Light>("Light");
		menu.Ads = Obj("Ads");
		menu.Ad = menu.Ads.AddComponent<AdmobVNTIS>();
		menu.interstitial = menu.Ads.AddComponent<AdmobVNTIS_Interstitial>();
		// Ids 1 to 25 are unique across this scene. The three Back buttons differ only by id and
		// parent.
		Buttons<MenuObjects>(Obj("MainMenu"), "New Game", 1, "Help", 3, "More Games", 4, "Options", 2);
		Buttons<MenuObjects>(Obj("OptionsMenu"), "Audio", 5, "About", 6, "Back", 7, "Controls", 20);
		GameObject race = Buttons<MenuObjects>(Obj("RaceMenu"), "Normal_Race", 8, "Time_Race", 9);
		// The circuit buttons sit in the same panel as the other race buttons but take their own
		// hover script.
		Buttons<MenuObjectsCircuit>(race, "Circuit_1", 10, "Circuit_2", 11, "Circuit_3", 12);
		Buttons<MenuObjects>(race, "Beginner", 13, "Intermediate", 14, "Advanced", 15, "LapsLess", 16, "LapsMore", 17, "Back", 18, "Race", 19);
		// Starts at "1". In the laps tests the saved laps number is one above the shown text.
		Text(race, "LapsNumber", "1");
		GameObject audioSet = Buttons<MenuObjects>(Obj("AudioSet"), "Music", 21, "SFX", 22);
		Text(audioSet, "MusicSET");
		Text(audioSet, "SFXSET");
		Buttons<MenuObjects>(Obj("ControlsSET"), "Touch", 23, "Tilt", 24);
		Buttons<MenuObjects>(Obj("AboutScreen"), "Back", 25);
	}

	static void Meniu()
	{
		MM menu = Obj("Menu").AddComponent<MM>();
		menu.NewGame = Element("NewGame");
		menu.Options = Element("Options");
		menu.MoreGames = Element("MoreGames");
		menu.Help = Element("Help");
		menu.OptionsBackGround = Element("OptionsBackGround");
		menu.CloseOptions = Element("CloseOptions");
		menu.OptionsTitle = Add<GUIText>("OptionsTitle");
	}

	static void NewGame()
	{
		newGame picker = Obj("NewGame").AddComponent<newGame>();
		// Every Texture field gets a texture named after the field, so names like circuit1_n and
		// circuit1_i are what the picker test checks. This must run before the texture fields are
		// read below.
		foreach (var field in typeof(newGame).GetFields().Where(f => f.FieldType == typeof(Texture)))
			field.SetValue(picker, new Texture(field.Name));
		// Only the three circuits and Back get a sound source.
		picker.circuit1 = Element("Circuit1", true);
		picker.circuit2 = Element("Circuit2", true);
		picker.circuit3 = Element("Circuit3", true);
		picker.start = Element("Start");
		picker.back = Element("Back", true);
		picker.LapPlus = Element("LapPlus");
		picker.LapMinus = Element("LapMinus");
		// Each circuit starts on its _n texture, and a touch swaps the picked one to _i.
		picker.circuit1.texture = picker.circuit1_n;
		picker.circuit2.texture = picker.circuit2_n;
		picker.circuit3.texture = picker.circuit3_n;
		picker.LapPlus.texture = picker.plus_n;
		picker.LapMinus.texture = picker.minus_n;
	}

	static void Circuit()
	{
		GameObject player = Obj("Player3");
		Rigidbody body = player.AddComponent<Rigidbody>();
		player.AddComponent<BoxCollider>();
		Checkpoints checkpoints = player.AddComponent<Checkpoints>();
		Reset reset = player.AddComponent<Reset>();
		GameObject arrow = Obj("Arrow", player);
		arrow.AddComponent<BoxCollider>();
		directie direction = arrow.AddComponent<directie>();
		// The lift test expects 50 up at speed 10 and 200 at speed 20, that is 0.5 times speed
		// squared.
		Add<Wing>("Wing", player).liftCoefficient = 0.5f;

		Camera cameraAP = Add<Camera>("Main Camera"), results = Add<Camera>("ResultsCamera"), minimap = Add<Camera>("Minimap");
		cameraAP.transform.position = new Vector3(0, 5, -10);
		// Stays off until the race ends and the results show.
		results.enabled = false;
		GUIText timp = Add<GUIText>("Timp"), laps = Add<GUIText>("Laps"), countdown = Add<GUIText>("Countdown"),
			position = Add<GUIText>("Position"), positionIGM = Add<GUIText>("PositionIGM");
		GUITexture resetButton = Element("ResetButton"), pause = Element("PauseButton"), left = Element("Left"), right = Element("Right");
		GameObject speedo = Obj("Speedo"), music = Obj("Music"), ads = Obj("Ads");
		music.AddComponent<AudioSource>();
		AdmobVNTIS ad = ads.AddComponent<AdmobVNTIS>();
		AdmobVNTIS_Interstitial interstitial = ads.AddComponent<AdmobVNTIS_Interstitial>();

		GameObject ai = Obj("AI");
		for (int i = 1; i <= 3; i++)
			Obj("AI" + i, ai, "AI").AddComponent<BoxCollider>();
		// Built inactive. The race tests find the AI only after the countdown.
		ai.SetActive(false);
		// The waypoints go round a loop at differing heights, each turned toward the next.
		GameObject waypoints = Obj("Waypoints");
		// The last waypoint turns toward the first through the modulo, closing the loop.
		Vector3[] places = { new Vector3(0, 0, 50), new Vector3(50, 3, 50), new Vector3(50, 6, 0), new Vector3(0, 3, 0) };
		BoxCollider[] resetPoints = places.Select((place, i) =>
		{
			GameObject wp = Obj("WP" + (i + 1), waypoints, "ResetPoints");
			wp.transform.position = place;
			wp.transform.LookAt(places[(i + 1) % places.Length]);
			wp.AddComponent<waypointsPosition>();
			return wp.AddComponent<BoxCollider>();
		}).ToArray();
		BoxCollider[] cps = Enumerable.Range(1, 4).Select(i =>
		{
			BoxCollider cp = Obj("CP" + i, null, "Checkpoint").AddComponent<BoxCollider>();
			// CP1 lands at (10, 1, 20) and CP2 at (20, 2, 20), and the arrow test aims at these.
			cp.transform.position = new Vector3(10 * i, i, 20);
			return cp;
		}).ToArray();
		BoxCollider finish = Obj("Finish", null, "Finish").AddComponent<BoxCollider>();
		BoxCollider world = Obj("World", null, "WorldCollider").AddComponent<BoxCollider>();

		// The name is spelled as the tests' paths spell it.
		GameObject menu = Obj("inGaimMenu"), menuCamera = Obj("inGaimMenuCamera", menu);
		Camera cameraIGM = menuCamera.AddComponent<Camera>();
		// Stays off until the pause button is touched.
		cameraIGM.enabled = false;
		menuCamera.AddComponent<AudioSource>();
		IGM igm = menuCamera.AddComponent<IGM>();
		Obj("IGMBackground", menu);
		// Ids 1 to 18 are unique among the in-game buttons.
		Buttons<IGMObjects>(Obj("IGM", menu), "Continue", 1, "Options", 2, "Restart", 3, "Main Menu", 4);
		Buttons<IGMObjects>(Obj("OptionsMenu", menu), "Audio", 5, "Controls", 6, "About", 7, "Back", 8);
		Buttons<IGMObjects>(Obj("ControlsSET", menu), "Touch", 9, "Tilt", 10);
		GameObject audioSet = Buttons<IGMObjects>(Obj("AudioSet", menu), "Music", 11, "SFX", 12);
		Text(audioSet, "MusicSET");
		Text(audioSet, "SFXSET");
		Buttons<IGMObjects>(Obj("RestartOK", menu), "No", 13, "Yes", 14);
		Buttons<IGMObjects>(Obj("MainMenuOK", menu), "No", 15, "Yes", 16);
		GameObject resultsPanel = Buttons<IGMObjects>(Obj("Results", menu), "Continue", 17, "Retry", 18);
		Text(resultsPanel, "TimeVal");
		Text(resultsPanel, "PositionVal");

		checkpoints.checkpoint = cps;
		checkpoints.Finish = finish;
		checkpoints.listOfWayPoints = waypoints;
		checkpoints.LapsGUI = laps;
		checkpoints.timeru = timp;
		checkpoints.dummy = ai;
		checkpoints.countdown = countdown;
		checkpoints.playa = body;
		checkpoints.cameraAP = cameraAP;
		checkpoints.cameraResults = results;
		checkpoints.position = position;
		checkpoints.positionIGM = positionIGM;
		reset.resetGUI = resetButton;
		reset.IGM = pause;
		reset.PosGUI = position;
		reset.resetPoints = resetPoints;
		reset.worldCollider = world;
		reset.speedo = speedo;
		reset.cameraIGM = cameraIGM;
		reset.cameraAP = cameraAP;
		reset.miniCamera = minimap;
		// The arrow walks the same four checkpoints, in the same order as the checkpoints script.
		direction.check = cps.Select(cp => cp.gameObject).ToArray();
		direction.camera = cameraAP.transform;
		igm.blueButton = Blue;
		igm.greenButton = Green;
		igm.SPEEDO = speedo;
		igm.cameraAP = cameraAP;
		igm.minimap = minimap;
		igm.Ad = ad;
		igm.interstitial = interstitial;
		igm.muzica = music;
		igm.stanga = left;
		igm.dreapta = right;
	}
}
