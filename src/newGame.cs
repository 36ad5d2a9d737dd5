/*
 * Circuit selection screen. For each touch, a circuit button highlights while touched, plays its
 * sound when the touch begins, and records its number in circuit. Back returns to the menu scene,
 * and start loads the scene of the recorded circuit.
 */
using UnityEngine;

public class newGame : MonoBehaviour {
	/// <summary>
	/// Stays 0 until a circuit is touched; until then, start matches no case and loads nothing.
	/// </summary>
	private int circuit;
	public  GUITexture circuit1;
	public GUITexture circuit2;
	public GUITexture circuit3;
	public GUITexture start;
	public GUITexture back;
	public GUITexture LapPlus;
	public GUITexture LapMinus;
	public Texture circuit3_i;
	public Texture circuit3_n;
	public Texture circuit2_i;
	public Texture circuit2_n;
	public Texture circuit1_i;
	public Texture circuit1_n;
	public Texture plus_n;
	public Texture plus_i;
	public Texture minus_n;
	public Texture minus_i;
	
	
	// Use this for initialization
	void Start () {
		Input.multiTouchEnabled= true;
	}
	
	// Update is called once per frame
	void Update () {
		foreach(Touch touch in Input.touches){
		if(circuit1.HitTest(touch.position)){
				circuit1.texture     = circuit1_i;
				if(touch.phase == TouchPhase.Began)
					circuit1.audio.Play();
				circuit=1;
			}else{
			
			
			// Any touch off this button resets its texture, so with several touches the last one
			// checked decides the highlight.
			circuit1.texture     = circuit1_n;
			}
			

		if(circuit2.HitTest(touch.position)){
				circuit2.texture     = circuit2_i;
				if(touch.phase == TouchPhase.Began)
					circuit2.audio.Play();
				circuit=2;
			}else{

			
			
			circuit2.texture     = circuit2_n;
			}
		
		if(circuit3.HitTest(touch.position)){
				circuit3.texture     = circuit3_i;
				if(touch.phase == TouchPhase.Began)
					circuit3.audio.Play();
				circuit=3;
			}else{
			
			
			circuit3.texture     = circuit3_n;
			}
			if(back.HitTest(touch.position)){
				back.audio.Play();
				// Makes the menu scene show its buttons rather than the options panel.
				MM.mainmenu = true;
				Application.LoadLevel("meniu");
				
			}
			
			
			if(start.HitTest(touch.position)){
				switch(circuit){
				case 1:
					Application.LoadLevel("circuit1");
				break;
				case 2:
					Application.LoadLevel("circuit2");
				break;
				case 3:
					Application.LoadLevel("circuit3");
				break;
				
				}
				
			}
		}
	}
}
