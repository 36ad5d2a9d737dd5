/*
 * Counts in ID how many times objects tagged AI enter this trigger.
 */
using UnityEngine;

public class waypointsPosition : MonoBehaviour {
	public int ID;
	
	void OnTriggerEnter(Collider col){
		if(col.CompareTag("AI"))
			ID++;
	}
}
