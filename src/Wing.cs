using UnityEngine;

public class Wing : MonoBehaviour {
	
	Rigidbody body;
	public float liftCoefficient;
	
	void Start () 
	{
		//find first parent with a Rigidbody
		Transform t = transform;
		while (t!= null && t.rigidbody == null)
		{
			t=t.parent;
		}
		
		if (t!=null) //so a rigid body is found
		{
			body = t.rigidbody;
		}
	}
	
	void Update () 
	{
		if (body!=null)
		{
			// Lift grows with speed squared: coefficient 0.5 at 10 units/s gives 50, at 20 gives
			// 200.
			float liftMagnitude = liftCoefficient * body.velocity.sqrMagnitude;
			body.AddForceAtPosition( liftMagnitude * transform.up, transform.position);
		}
	}
}
