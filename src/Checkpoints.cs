/*
 * Times a player's laps and runs the pre-race countdown. For three seconds the rigidbody is held
 * frozen, and then it is released. Leaving a Finish trigger the first time starts a Stopwatch.
 * Each later entry into Finish saves the lap time, restarts the watch and raises laps, which Reset
 * reads on the same object. When laps equals the "Laps Number" pref, the results camera replaces
 * cameraAP.
 */
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



public class Checkpoints : MonoBehaviour {
	
	public BoxCollider[] checkpoint;
	public BoxCollider Finish;
	public GameObject listOfWayPoints;
	public GUIText LapsGUI;
	public GUIText timeru;
	public Stopwatch sw = new Stopwatch();
	private waypointsPosition[] WPos; 
	private int numar;
	public int i;
	public int laps;
	public GameObject dummy;
	
	public GUIText countdown;
	private float counterul;
	public Rigidbody playa;
	
	public bool started;
	public bool started2;
	public Camera cameraAP, cameraResults;
	public GUIText position;
	public float timpul = 10000000;
	public bool stuff;
	
	public double tMin, tSec, tMili;
	private bool start;
	
	
	public int ture;
	
	public GUIText positionIGM;
	
	public string resultLaps, resultPosition, resultTime;
	
	private int intsec, timp;
	

	/// <summary>
	/// Replaces the inspector's timer text with the one on the object named Timp, and hides both
	/// position labels for race type 2.
	/// </summary>
	void Start () {
		sw.Stop();
		numar = checkpoint.Length;
		timeru = GameObject.Find("Timp").guiText;
		timeru.text = "0:00:000";
		timeru.color = Color.white;
		WPos = listOfWayPoints.GetComponentsInChildren<waypointsPosition>();
		counterul = 3;
		
		if(PlayerPrefs.GetInt("RaceType") == 2) {
			position.gameObject.SetActive(false);
			positionIGM.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Only the first exit from a Finish trigger sets start and starts the watch; later exits do
	/// nothing.
	/// </summary>
	void OnTriggerExit (Collider col) {
	  if(start) {
		  if(col.CompareTag("Finish")) {
		  }
	  }else{
		  if(col.CompareTag("Finish")) {
			start = true;
			sw.Start();
		  }
	  }
	}
	void OnTriggerEnter (Collider col) {
		if(col.CompareTag ("Checkpoint")) {
			// i counts the checkpoints passed, and each one turns the timer red for three seconds.
			i++;
			StartCoroutine(showTimerRed());
		}
		
		if(col.CompareTag("Finish")) {
			// Lap values are read from Elapsed before the reset. timpul is the whole lap in seconds;
			// the others are one component each, so a 1:05.250 lap gives tMin 1, tSec 5, tMili 250.
			timpul = (float)sw.Elapsed.TotalSeconds;
			tMili = sw.Elapsed.Milliseconds;
			tMin = sw.Elapsed.Minutes;
			tSec = sw.Elapsed.Seconds;
			
			sw.Reset();
		    sw.Start(); 
			
			laps++;
			LapsGUI.text = "Laps " + laps.ToString();
		}
		// This runs on every trigger entry, not only on Finish, so once laps matches the pref, any
		// trigger switches the cameras again.
		if(PlayerPrefs.GetInt("Laps Number") == laps) {
			cameraAP.enabled = false;
			cameraResults.enabled = true;
			stuff = true;
		}

		
	}
	
	void Update () {
		if(!started) {
		  playa.constraints = RigidbodyConstraints.FreezeAll;  
		counterul -= Time.deltaTime;
		// The "#" format rounds with no decimals, so 2.6 shows as 3 and anything below 0.5 shows
		// as empty text.
		countdown.text = counterul.ToString("#");
			
		  if (counterul <= 0) {
			  // Type 1 shows the dummy and the position label, and type 2 hides them; every type
			  // then unfreezes the body and hides the countdown.
			  if(PlayerPrefs.GetInt("RaceType") == 1) {
				  dummy.gameObject.SetActive(true);
				  position.gameObject.SetActive(true);
				  started = true;
			  } else if(PlayerPrefs.GetInt("RaceType") == 2) {
				  dummy.gameObject.SetActive(false);
				  position.gameObject.SetActive(false);
			  }
		      playa.constraints = RigidbodyConstraints.None;
			  countdown.gameObject.SetActive(false);
			  started = true;
			  started2 = false;
		  }
		} else {
			if(!started2) {
				started2 = true;
				started = true;
						  
			}
		// Pads each part, so 65.25 s elapsed shows as 01:05:250; it reads 00:00:000 until the
		// first Finish exit.
		timeru.text = string.Format("{0:D2}:{1:D2}:{2:D3}", sw.Elapsed.Minutes, sw.Elapsed.Seconds, sw.Elapsed.Milliseconds);	
		counterul = 3; 
		}
	}
	
 
	
	IEnumerator showTimerRed() {
		timeru.color = Color.red;
		yield return new WaitForSeconds(3);
		timeru.color = Color.white;
		
	}
	
}
