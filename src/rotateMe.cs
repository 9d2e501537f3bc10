using UnityEngine;

// Turns its vehicle on the spot while the vehicle-selection screen shows it.
public class rotateMe : MonoBehaviour {
	
	public float speed = 45f;
	
	void Update ()
	{
		transform.Rotate (0, speed * Time.deltaTime, 0);
	}
}
