using UnityEngine;

/// <summary>
/// Keeps the camera's x on the car's while enabled; wheelmOve switches it off at the finish.
/// </summary>
public class cameraFollow : MonoBehaviour {

	void Update () {
		transform.position = new Vector3 (GameObject.Find ("car").transform.position.x, transform.position.y, transform.position.z);
	}
}
