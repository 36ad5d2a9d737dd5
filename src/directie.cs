/*
 * Points this object at the next checkpoint and advances to the following one on each Checkpoint
 * trigger.
 */
using UnityEngine;

public class directie : MonoBehaviour {
	public GameObject[] check;
	
	private int length;
	private int k;
	private GameObject nextCheck;
	public Transform camera;
	
	void Start () {
		length = check.Length;
		nextCheck = check[0];
		k = 0;
		
	}
	void Update(){
		
		transform.LookAt(new Vector3(nextCheck.transform.position.x, camera.position.y, nextCheck.transform.position.z));
		
	}
	
	void OnTriggerEnter(Collider col){
		if(col.CompareTag("Checkpoint")){
			k+=1;
			// Wraps after index 3, so only check[0] to check[3] are used.
			if(k>3)
				k=0;
			nextCheck = check[k];
			
		}
		
	}
}
