using UnityEngine;

// Orbits the menu's camera around the scene while the menu shows it.
public class RotateAroundCamera : MonoBehaviour {
	
	public float speed = 10f;
	
	void Update ()
	{
		transform.RotateAround (Vector3.zero, Vector3.up, speed * Time.deltaTime);
	}
}
