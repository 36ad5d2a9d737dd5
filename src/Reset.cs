/*
 * Respawns the player at the last reset point it passed and shows its race position. Entering a
 * ResetPoints trigger stores that point and turns its waypointsPosition ID, offset by the lap
 * count from Checkpoints, into a position that Update keeps between 1 and 4. Leaving the
 * WorldCollider, touching resetGUI or pressing R moves the body to the stored point with its
 * velocities cleared. Touch and world resets block the touch button for ten seconds, and the IGM
 * button pauses time and shows the menu camera.
 */
using System;
using UnityEngine;
using System.Collections;

public class Reset : MonoBehaviour {
	
	private int laps;
	public GUITexture resetGUI, IGM;
	public GUIText PosGUI;
	public BoxCollider[] resetPoints;
	public BoxCollider worldCollider;
	
	public GameObject speedo;
	
	private int current;
	private Transform lastResetBox, lastResetBox2;
	private string colliderName;
	
	private bool recoveryDisable;
	
	private bool worldcollided = true;
	private int i;
	
	private waypointsPosition wayP;
	public Camera cameraIGM, cameraAP, miniCamera;
	
	public int pozitie = 4;
	
	private float unghi;
	private int checkLaps;

   
  
	
	void OnTriggerEnter (Collider col)
    {
		
		// Read again on every entry, so the offset below follows the current lap.
		laps = GetComponent<Checkpoints>().laps;
		
		if(col.CompareTag ("ResetPoints")) {
			colliderName = col.name;
			lastResetBox2 = lastResetBox;
			// Find returns the first object with this name, so reset points need unique names.
			lastResetBox = GameObject.Find(colliderName).transform;
			current++;
			
			wayP = GameObject.Find (colliderName).GetComponent<waypointsPosition>();
			// Each lap subtracts 3 more from ID+1, so ID 7 on lap 3 gives 7+1-6 = 2. For laps
			// outside 1 to 8, pozitie is left unchanged.
			if(laps == 1) {
				pozitie = wayP.ID + 1;
			} else if(laps == 2) {
				pozitie = wayP.ID + 1 - 3;
			} else if(laps == 3) {
				pozitie = wayP.ID + 1 - 6;
			} else if(laps == 4) {
				pozitie = wayP.ID + 1 - 9;
			} else if(laps == 5) {
				pozitie = wayP.ID + 1 - 12;
			} else if(laps == 6) {
				pozitie = wayP.ID + 1 - 15;
			} else if(laps == 7) {
				pozitie = wayP.ID + 1 - 18;
			} else if(laps == 8) {
				pozitie = wayP.ID + 1 - 21;
			}
			
			PosGUI.text = "Pos. " + pozitie.ToString();
			
			System.GC.Collect();
		}
    }


	void OnTriggerExit (Collider col) {
		if(col.CompareTag ("WorldCollider")) 
	    {
			if(worldcollided == true) {
				worldcollided = false;
				reset ();
			}
		}
	}
	
	private void reset() {
        // Uses the point's localRotation with the x and z quaternion parts zeroed, and clears both
        // velocities so the body starts at rest.
        transform.position = lastResetBox.position;
        Quaternion resetRotation = lastResetBox.localRotation;
        resetRotation.z = 0;
		resetRotation.x = 0;
        transform.rotation = resetRotation;
        rigidbody.velocity = Vector3.zero;
        rigidbody.angularVelocity = Vector3.zero;
		// Blocks the touch reset until enableRecoveryLater clears the flag.
		recoveryDisable = true;
		StartCoroutine (enableRecoveryLater());
		worldcollided = true; 
		System.GC.Collect();
				
	}
	
	void Start () {
		// Until a reset point is entered, the first one is the respawn point; the Length-2 index
		// needs at least two points.
		lastResetBox = resetPoints[0].transform;
		lastResetBox2 = resetPoints[resetPoints.Length-2].transform;
		laps = GetComponent<Checkpoints>().laps;
	}
	
	void Update () {
		if(pozitie < 1) {
			pozitie = 1;
		}
		if(pozitie > 4) {
			pozitie = 4;
		}
		// Only the first touch is read, and only in its Began phase.
		if(Input.touchCount > 0) {
			Touch myTouch = Input.touches[0];
			
			if(myTouch.phase == TouchPhase.Began) {
				if(resetGUI.HitTest(myTouch.position) && recoveryDisable == false) {
					reset();
				}
				
				if(IGM.HitTest(myTouch.position)) {
					
					
					speedo.gameObject.SetActive(false);
					// timeScale 0 pauses the game. It also holds the WaitForSeconds cooldown in
					// enableRecoveryLater.
					Time.timeScale = 0;
					cameraIGM.enabled = true;
					cameraAP.enabled = false;
					miniCamera.enabled = false;
				}

				
			}
			
			
		}
		// The R key is blocked while the cooldown runs but does not start the cooldown itself.
		if(Input.GetKey (KeyCode.R) && recoveryDisable == false) {
	        transform.position = lastResetBox.position;
	        Quaternion resetRotation = lastResetBox.localRotation;
	        resetRotation.z = 0;
			resetRotation.x = 0;
	        transform.rotation = resetRotation;
	        rigidbody.velocity = Vector3.zero;
	        rigidbody.angularVelocity = Vector3.zero;
		}
	}
	
	
	
	IEnumerator enableRecoveryLater() {
		
		// The wait uses scaled time, so it does not run out while the game is paused.
		yield return new WaitForSeconds(10);
		recoveryDisable = false;
	}
	
}
