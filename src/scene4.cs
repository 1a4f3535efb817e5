using UnityEngine;



/// <summary>
/// Empty scene script.
/// </summary>
public class scene4 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
