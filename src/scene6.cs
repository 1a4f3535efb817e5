/*
 * Moves the car with iTween at a speed held in counter. gas1 raises it and restarts the move, gas2
 * lowers it 0.9 s later, and break1 stops the car. Once the car passes local x -0.13, Update
 * parents the camera to it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class scene6 : MonoBehaviour {
	public float counter = 72.7f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (GameObject.Find ("car").transform.localPosition.x >= -0.13f) {
			GameObject.Find("tk2dCamera").transform.parent = GameObject.Find("car").transform ;
		}
	}
	 void gas1(){
		StartCoroutine (cou ());
		GameObject.Find ("gas").GetComponent<tk2dSprite> ().SetSprite ("g2");
	}
	IEnumerator cou () {
		print("cou");
		// Each call adds 1, so 72.7 becomes 73.7, and the move restarts at that speed.
		counter++;
		iTween.MoveTo (GameObject.Find ("car"), iTween.Hash ("x",27.8f,"y",-0.6f,"speed",counter,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.001f);
		
	}
	IEnumerator cou1 () {
		print("cou1");
		
		yield return new WaitForSeconds (0.9f);
		counter --;
		// The move is reissued only while the car still has a tween, so after break1 this does not
		// restart it.
		if (iTween.Count (GameObject.Find ("car")) > 0)
			iTween.MoveTo (GameObject.Find ("car"), iTween.Hash ("x",27.8f,"y",-0.6f,"speed",counter,"easetype",iTween.EaseType.linear));
		
	}
	
	
	void gas2(){
		StartCoroutine (cou1());
		GameObject.Find ("gas").GetComponent<tk2dSprite> ().SetSprite ("g1");
	}
	void break1(){
		
		
		iTween.Stop (GameObject.Find ("car"));
		GameObject.Find ("break").GetComponent<tk2dSprite> ().SetSprite ("b2");
	}
	void break2(){
		GameObject.Find ("break").GetComponent<tk2dSprite> ().SetSprite ("b1");
	}
}
