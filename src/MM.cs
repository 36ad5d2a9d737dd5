/*
 * Touch-driven main menu: on each fixed step, every active touch reapplies the static mainmenu
 * flag, which shows either the four menu buttons or the options panel. Hit tests on the visible
 * buttons then load the newGame scene or flip the flag.
 */
using UnityEngine;
using System.Collections;

public class MM : MonoBehaviour {
	public GUITexture OptionsBackGround;
	public GUIText OptionsTitle;
	public GUITexture CloseOptions;
	public GUITexture NewGame;
	public GUITexture Options;
	public GUITexture MoreGames;
	public GUITexture Help;
	public static bool optionsEnabled;
	public static bool restarted;
	
	public static bool mainmenu =true;
	/// <summary>
	/// Hides the options panel before the first frame; Start repeats this and also clears
	/// optionsEnabled.
	/// </summary>
	void Awake(){
		OptionsBackGround.enabled=false;
		CloseOptions.enabled = false;
		OptionsTitle.enabled = false;
	}
	void Start () {
		
		OptionsBackGround.enabled=false;
		CloseOptions.enabled = false;
		optionsEnabled = false;
		OptionsTitle.enabled = false;
	
	}
	void FixedUpdate(){
		foreach (Touch touch in Input.touches) {
			
			// Visibility is only reapplied inside the touch loop, so with no touches the buttons
			// keep their last state.
			if(mainmenu){
				OptionsBackGround.enabled=false;
				OptionsTitle.enabled = false;
				CloseOptions.enabled = false;
				NewGame.enabled=true;
				Options.enabled = true;
				MoreGames.enabled=true;
				Help.enabled=true;
				optionsEnabled = false;
				restarted = true;
				
			}else{
			
				OptionsBackGround.enabled=true;
				CloseOptions.enabled = true;
				OptionsTitle.enabled = true;
				NewGame.enabled=false;
				Options.enabled = false;
				MoreGames.enabled=false;
				Help.enabled=false;

				optionsEnabled = true;
			}
			if(NewGame.enabled==true&&NewGame.HitTest(touch.position)){
		
				NewGame.color= Color.red;
				mainmenu=true;
				Application.LoadLevel("newGame");
					
			}
			// optionsEnabled mirrors the state applied at the top of this iteration, so the panel
			// appears on the next touch iteration.
			if(Options.enabled==true&&Options.HitTest(touch.position)&&optionsEnabled==false){
				
				mainmenu=false;

			}
			if(CloseOptions.enabled==true&&CloseOptions.HitTest(touch.position)&&optionsEnabled==true){
				
				mainmenu=true;

			}
		
		}
	}
	
	/// <summary>
	/// Waits one second, then rewinds the animation on each menu button.
	/// </summary>
	IEnumerator asteapta1(){
		 yield return new WaitForSeconds(1);
		NewGame.animation.Rewind();
		Options.animation.Rewind();
		MoreGames.animation.Rewind();
		Help.animation.Rewind();

	}
}
