/*
 * Counts calls of btn_road in GameManager.Instance.pump, and each count plays one pump stroke. In
 * a stroke the road part moves to local y 1.39, the needle swings to -180 and the pumps sound
 * plays. The stroke's completion springs both back and stops the sound. Strokes 1 and 3 only
 * reset. Stroke 2 also swaps the bike sprite and moves the pump and arrow to a second spot. Stroke
 * 4 swaps the sprite back, sends the pump off-screen, shows a Unity ad and the next button. The
 * road button is disabled during strokes 2 and 4.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;


public class scene3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		
		iTween.MoveTo (GameObject.Find ("pump"), iTween.Hash ("x",0.68f,"y",-2.15f,"time",1.4f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","","oncompleteTarget",this.gameObject));
		// downArrow clears any earlier arrow effect before placing the arrow over the pump's first
		// spot.
		downArrow(0.23f,0.4f);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void btn_road(){
		
		// The count is read back after the increment, so at most one of the four branches runs per
		// call, and a count of 0 or above 4 runs none.
		GameManager.Instance.pump ++;
		if (GameManager.Instance.pump == 2) {
			// Strokes 2 and 4 hide the arrow and disable the road button while the pump moves;
			// pachyMove re-enables it after stroke 2.
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find("road").GetComponent<tk2dButton>().enabled = false;
			// islocal makes the road and needle targets relative to their parents.
			iTween.MoveTo (GameObject.Find ("road"), iTween.Hash ("x",-0.5f,"y",1.39f,"time",2f,"easetype",iTween.EaseType.linear,"islocal",true));
			GameObject.Find("pumps").GetComponent<AudioSource>().Play();
			iTween.RotateTo (GameObject.Find ("neddle"), iTween.Hash ("z",-180f,"time",2f,"easetype",iTween.EaseType.linear,"islocal",true,"oncomplete","roadMovegain1","oncompleteTarget",this.gameObject));
			// 1.6 s is shorter than the 2 s stroke, so the bike sprite changes while the needle is
			// still turning.
			Invoke("delay1",1.6f);
		}
		// Strokes 1 and 3 leave the button enabled and spring back through roadMovegain, which
		// chains nothing further.
		if(GameManager.Instance.pump == 1){
			GameObject.Find("pumps").GetComponent<AudioSource>().Play();
			iTween.MoveTo (GameObject.Find ("road"), iTween.Hash ("x",-0.5f,"y",1.39f,"time",2f,"easetype",iTween.EaseType.linear,"islocal",true));
			iTween.RotateTo (GameObject.Find ("neddle"), iTween.Hash ("z",-180f,"time",2f,"easetype",iTween.EaseType.linear,"islocal",true,"oncomplete","roadMovegain","oncompleteTarget",this.gameObject));
		}
		if(GameManager.Instance.pump ==3){
			iTween.MoveTo (GameObject.Find ("road"), iTween.Hash ("x",-0.5f,"y",1.39f,"time",2f,"easetype",iTween.EaseType.linear,"islocal",true));
			GameObject.Find("pumps").GetComponent<AudioSource>().Play();
			iTween.RotateTo (GameObject.Find ("neddle"), iTween.Hash ("z",-180f,"time",2f,"easetype",iTween.EaseType.linear,"islocal",true,"oncomplete","roadMovegain","oncompleteTarget",this.gameObject));
		}
		if(GameManager.Instance.pump ==4){
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find("road").GetComponent<tk2dButton>().enabled = false;
			iTween.MoveTo (GameObject.Find ("road"), iTween.Hash ("x",-0.5f,"y",1.39f,"time",2f,"easetype",iTween.EaseType.linear,"islocal",true));
			GameObject.Find("pumps").GetComponent<AudioSource>().Play();
			iTween.RotateTo (GameObject.Find ("neddle"), iTween.Hash ("z",-180f,"time",2f,"easetype",iTween.EaseType.linear,"islocal",true,"oncomplete","roadMovegain2","oncompleteTarget",this.gameObject));
			// Nothing re-enables the road button after stroke 4; its chain runs on to bahirmove
			// and next1.
			Invoke("delay2",1.6f);
		}
	
	}
	/// <summary>
	/// Each spring-back returns the road to local y 1.76 and the needle to z -1 in 0.2 s. The three
	/// variants differ only in what the road's completion calls next.
	/// </summary>
	void roadMovegain(){
		iTween.MoveTo (GameObject.Find ("road"), iTween.Hash ("x",-0.5f,"y",1.76f,"time",0.2f,"easetype",iTween.EaseType.linear,"islocal",true,"oncomplete","","oncompleteTarget",this.gameObject));
		iTween.RotateTo (GameObject.Find ("neddle"), iTween.Hash ("z",-1f,"time",0.2f,"easetype",iTween.EaseType.linear,"islocal",true));
		GameObject.Find("pumps").GetComponent<AudioSource>().Stop();
	}
	void roadMovegain1(){
		iTween.MoveTo (GameObject.Find ("road"), iTween.Hash ("x",-0.5f,"y",1.76f,"time",0.2f,"easetype",iTween.EaseType.linear,"islocal",true,"oncomplete","pachyMove","oncompleteTarget",this.gameObject));
		iTween.RotateTo (GameObject.Find ("neddle"), iTween.Hash ("z",-1f,"time",0.2f,"easetype",iTween.EaseType.linear,"islocal",true));
		GameObject.Find("pumps").GetComponent<AudioSource>().Stop();
	}
	void roadMovegain2(){
		iTween.MoveTo (GameObject.Find ("road"), iTween.Hash ("x",-0.5f,"y",1.76f,"time",0.2f,"easetype",iTween.EaseType.linear,"islocal",true,"oncomplete","bahirmove","oncompleteTarget",this.gameObject));
		iTween.RotateTo (GameObject.Find ("neddle"), iTween.Hash ("z",-1f,"time",0.2f,"easetype",iTween.EaseType.linear,"islocal",true));
		GameObject.Find("pumps").GetComponent<AudioSource>().Stop();
	}
	void delay1(){
		GameObject.Find("bike").GetComponent<tk2dSprite>().SetSprite("bike 2");
	}
	void delay2(){
		GameObject.Find("bike").GetComponent<tk2dSprite>().SetSprite("bike 1");
	}
	void pachyMove(){
		iTween.MoveTo (GameObject.Find ("pump"), iTween.Hash ("x",-2.6f,"y",-2.15f,"time",1.4f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","","oncompleteTarget",this.gameObject));
		downArrow(-3.17f,0.42f);
		// Re-enabling the road button here lets btn_road run strokes 3 and 4.
		GameObject.Find ("road").GetComponent<tk2dButton>().enabled = true;
	}
	void bahirmove(){
		iTween.MoveTo (GameObject.Find ("pump"), iTween.Hash ("x",-8f,"y",-2.15f,"time",0.4f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","next1","oncompleteTarget",this.gameObject));
	}
	void next1() {
		print("helloe");
		
		TsAdsManager.ShowUnityAd ();
		
		iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x",1f,"y",1f,"time",0.5f,"easetype",iTween.EaseType.linear));
	}
	IEnumerator btn_next () {
		
		GameObject.Find ("st1").GetComponent<ParticleSystem> ().Play ();  
		GameObject.Find ("partSound").GetComponent<AudioSource> ().Play ();
		// Particles and sound get two seconds before the next scene loads; the call loads scene5,
		// not scene4.
		yield return new WaitForSeconds (2);

		Application.LoadLevel ("scene5");
		
	}
	
	public void downArrow(float pX,float pY){
		
		// The arrow is hidden and its tweens stopped before it moves. Any DownArrowEffect or
		// LeftArrowEffect already on it is destroyed, so the arrow does not keep an old effect
		// next to the new one.
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		iTween.Stop(GameObject.Find ("Arrow"));
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ());
		}
		// The two-argument Vector3 sets z to 0; for example, downArrow(-3.17f,0.42f) from
		// pachyMove places the arrow at (-3.17, 0.42, 0).
		GameObject.Find ("Arrow").transform.position=new Vector3(pX,pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}
}
