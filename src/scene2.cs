/*
 * Runs the second stage with the same oncomplete chain as scene1, using its own flags. The welder
 * arrives and raises welder6, and WelderMove1 and WelderMove2 raise welder7 and welder8.
 * WelderMove3 then swaps the welder for the hammer. Three strikes follow, each armed by a drag
 * flag (hummer4 to hummer6) and ended 1.1 s later by hm1 to hm3. Each of those stops the hammer's
 * tweens and sound, snaps a scene object into place and clears its flag. After the last strike the
 * next button grows in, and btn_next loads scene3.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class scene2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		iTween.MoveTo (GameObject.Find ("welder"), iTween.Hash ("x",-2.2f,"y",-1.54f,"time",1.1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","welderDrag","oncompleteTarget",this.gameObject));
	}
	void welderDrag(){
		GameObject.Find ("welder").AddComponent<Drag> ();
		GameManager.Instance.welder6 = true;
		iTween.ScaleTo (GameObject.Find ("welder"), iTween.Hash ("x",1.1f,"y",1.1f,"time",0.1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		
	}
	
	
	// Update is called once per frame
	void Update () {
		

	
	}
	public void WelderMove1(){
		
		GameManager.Instance.welder7 = true;

	}

	public void WelderMove2(){
		
		GameManager.Instance.welder8 = true;
		
	}
	public void WelderMove3(){
		// The 0.01 s move takes the welder off to (-6,-5) at once and chains into HummerMove.
		iTween.MoveTo (GameObject.Find ("welder"), iTween.Hash ("x",-6f,"y",-5f,"time",0.01f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","HummerMove","oncompleteTarget",this.gameObject));
		
	}
	void HummerMove(){
		iTween.MoveTo (GameObject.Find ("hummer"), iTween.Hash ("x",-4.15f,"y",-2.7f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","HummerDrag","oncompleteTarget",this.gameObject));
		
	}
	void HummerDrag(){
		GameObject.Find ("hummer").AddComponent<Drag> ();
		GameManager.Instance.hummer4 = true;
		
		iTween.ScaleTo (GameObject.Find ("hummer"), iTween.Hash ("x",1.1f,"y",1.1f,"time",0.1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		
	}
	public void HummerMove1(){
		
		// The hammer snaps onto its spot in 0.1 s and loops a rotation towards z 20 until hm1 runs
		// 1.1 s later.
		iTween.MoveTo (GameObject.Find ("hummer"), iTween.Hash ("x",-0.6163f,"y",-0.3916f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("hummer"),iTween.Hash("z",20f,"speed",100f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		Invoke ("hm1",1.1f);

	}
	void hm1(){
		// Stopping every hammer tween also ends the pingPong pulse started in HummerDrag.
		iTween.Stop (GameObject.Find ("hummer"));
		GameObject.Find ("hum").GetComponent<AudioSource> ().Stop ();
		
		// Unlike scene1, each strike here moves an object to a new position (righthand, then
		// crack2, then crack1) instead of hiding a crack.
		iTween.MoveTo (GameObject.Find ("righthand"), iTween.Hash ("x",1.3f,"y",0.21f,"time",0.1f,"easetype",iTween.EaseType.linear));
		
		// hummer4 is cleared before HummerDrag1 raises hummer5, so within this scene only one
		// strike flag is up at a time.
		GameManager.Instance.hummer4 = false;
		
		
		iTween.MoveTo (GameObject.Find ("hummer"), iTween.Hash ("x",-4.15f,"y",-2.7f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","HummerDrag1","oncompleteTarget",this.gameObject));
		
	}
	
	void HummerDrag1(){
		GameObject.Find ("hummer").AddComponent<Drag> ();
		GameManager.Instance.hummer5 = true;
		iTween.ScaleTo (GameObject.Find ("hummer"), iTween.Hash ("x",1.1f,"y",1.1f,"time",0.1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		
	}
	public void HummerMove2(){
		iTween.MoveTo (GameObject.Find ("hummer"), iTween.Hash ("x",-1.82f,"y",-2.83f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("hummer"),iTween.Hash("z",25f,"speed",100f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		Invoke ("hm2",1.1f);
		
	}
	void hm2(){
		iTween.Stop (GameObject.Find ("hummer"));
		GameObject.Find ("hum").GetComponent<AudioSource> ().Stop ();
		
		iTween.MoveTo (GameObject.Find ("crack2"), iTween.Hash ("x",-0.19f,"y",-2.1f,"time",0.1f,"easetype",iTween.EaseType.linear));
		GameManager.Instance.hummer5 = false;
		
		
		iTween.MoveTo (GameObject.Find ("hummer"), iTween.Hash ("x",-4.15f,"y",-2.7f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","HummerDrag2","oncompleteTarget",this.gameObject));
		
		
	}
	
	void HummerDrag2(){
		GameObject.Find ("hummer").AddComponent<Drag> ();
		GameManager.Instance.hummer6 = true;
		iTween.ScaleTo (GameObject.Find ("hummer"), iTween.Hash ("x",1.1f,"y",1.1f,"time",0.1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		
	}
	public void HummerMove3(){
		iTween.MoveTo (GameObject.Find ("hummer"), iTween.Hash ("x",-0.18f,"y",-3.11f,"time",0.1f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("hummer"),iTween.Hash("z",25f,"speed",100f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		Invoke ("hm3",1.1f);
		
	}
	void hm3(){
		iTween.Stop (GameObject.Find ("hummer"));
		GameObject.Find ("hum").GetComponent<AudioSource> ().Stop ();	
		
		iTween.MoveTo (GameObject.Find ("crack1"), iTween.Hash ("x",1.26f,"y",-2.04f,"time",0.1f,"easetype",iTween.EaseType.linear));

		GameManager.Instance.hummer6 = false;
		// The last return goes to (-6,-5) rather than the resting spot, and HummerDrag3 adds no
		// Drag; it only grows the next button.
		iTween.MoveTo (GameObject.Find ("hummer"), iTween.Hash ("x",-6f,"y",-5f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","HummerDrag3","oncompleteTarget",this.gameObject));
		
	}
	
	void HummerDrag3(){
		iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x",1f,"y",1f,"time",0.7f,"easetype",iTween.EaseType.linear));
		
		
	}
	
	/// <summary>
	/// No ad is initialised here, unlike scene1; the particles get one second before scene3 loads.
	/// </summary>
	IEnumerator btn_next () {
		GameObject.Find ("st1").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);

		Application.LoadLevel ("scene3");
		
		
	}
}
