/*
 * Shows an interstitial ad, then runs a welder stage and three hammer strikes, each step started
 * by the previous tween's oncomplete callback. Each tool slides in, gets a Drag component and
 * pulses. Progress is kept in flags on GameManager.Instance: welder1 to welder5 are set and never
 * cleared here. Each of hummer1 to hummer3 is raised while the hammer waits for a strike and
 * cleared when hm1, hm2 or hm3 ends that strike 1.1 s later. After the third strike the hammer
 * leaves, the next button grows in, and btn_next loads scene2.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;


public class scene1 : MonoBehaviour {

	// Use this for initialization
	void Start () {

		TsAdsManager.ShowAdmobInterstitial ();


	// When the move ends, iTween sends welderDrag to this object; oncompleteTarget is needed
	// because the tween runs on the welder, not on this object.
	iTween.MoveTo (GameObject.Find ("welder"), iTween.Hash ("x",-2.2f,"y",-1.54f,"time",1.1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","welderDrag","oncompleteTarget",this.gameObject));
	}
	void welderDrag(){
		// The welder becomes draggable only after its elastic move has landed.
		GameObject.Find ("welder").AddComponent<Drag> ();
		GameManager.Instance.welder1 = true;
		// pingPong swings the scale between its current value and 1.1 every 0.1 s until a Stop on
		// the welder ends it.
		iTween.ScaleTo (GameObject.Find ("welder"), iTween.Hash ("x",1.1f,"y",1.1f,"time",0.1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		
	}
	
		/// <summary>
		/// WelderMove2 to WelderMove5 only raise the matching GameManager flag and animate nothing.
		/// </summary>
		public void WelderMove2(){
		GameManager.Instance.welder2 = true;
			
	}
		
	
	public void WelderMove3(){
		GameManager.Instance.welder3 = true;
	}
	public void WelderMove4(){

		GameManager.Instance.welder4 = true;
		}
	public void WelderMove5(){
		GameManager.Instance.welder5 = true;
	}
	// Update is called once per frame
	void Update () {
	
	}
	public void WelderMove6(){
		// At 0.01 s the easing has no visible effect, so the welder jumps to (-6,-5) at once, and
		// its completion starts the hammer.
		iTween.MoveTo (GameObject.Find ("welder"), iTween.Hash ("x",-6f,"y",-5f,"time",0.01f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","HummerMove","oncompleteTarget",this.gameObject));
		
	}
	void HummerMove(){
		iTween.MoveTo (GameObject.Find ("hummer"), iTween.Hash ("x",-4.15f,"y",-2.7f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","HummerDrag","oncompleteTarget",this.gameObject));
		
	}
	void HummerDrag(){
		GameObject.Find ("hummer").AddComponent<Drag> ();
		GameManager.Instance.hummer1 = true;
		iTween.ScaleTo (GameObject.Find ("hummer"), iTween.Hash ("x",1.1f,"y",1.1f,"time",0.1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		
	}
	public void HummerMove1(){
		
		// Each strike snaps the hammer onto its spot in 0.1 s and loops a rotation towards z 40;
		// the Invoke ends it 1.1 s later.
		iTween.MoveTo (GameObject.Find ("hummer"), iTween.Hash ("x",-1.37f,"y",-1.48f,"time",0.1f,"easetype",iTween.EaseType.linear));
		
		iTween.RotateTo (GameObject.Find ("hummer"),iTween.Hash("z",40f,"speed",100f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		Invoke ("hm1",1.1f);

	}
	void hm1(){
		// Stop halts every tween on the hammer, which ends both the looping spin and the pulse
		// from HummerDrag before the hammer is sent back.
		iTween.Stop (GameObject.Find ("hummer"));
		GameObject.Find ("hum").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("crack6").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

		GameManager.Instance.hummer1 = false;
		iTween.MoveTo (GameObject.Find ("hummer"), iTween.Hash ("x",-4.15f,"y",-2.7f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","HummerDrag1","oncompleteTarget",this.gameObject));
		
	}
	
	void HummerDrag1(){
		GameObject.Find ("hummer").AddComponent<Drag> ();
		GameManager.Instance.hummer2 = true;
		iTween.ScaleTo (GameObject.Find ("hummer"), iTween.Hash ("x",1.1f,"y",1.1f,"time",0.1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		
	}
	public void HummerMove2(){
		
		iTween.MoveTo (GameObject.Find ("hummer"), iTween.Hash ("x",-0.11f,"y",-2.17f,"time",0.1f,"easetype",iTween.EaseType.linear));
		
		iTween.RotateTo (GameObject.Find ("hummer"),iTween.Hash("z",40f,"speed",80f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		Invoke ("hm2",1.1f);
		
	}
	void hm2(){
		
		iTween.Stop (GameObject.Find ("hummer"));
		GameObject.Find ("crack5").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameManager.Instance.hummer2 = false;
		GameObject.Find ("hum").GetComponent<AudioSource> ().Stop ();
		
		iTween.MoveTo (GameObject.Find ("hummer"), iTween.Hash ("x",-4.15f,"y",-2.7f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","HummerDrag2","oncompleteTarget",this.gameObject));
		
	}
	
	void HummerDrag2(){
		GameObject.Find ("hummer").AddComponent<Drag> ();
		GameManager.Instance.hummer3 = true;
		iTween.ScaleTo (GameObject.Find ("hummer"), iTween.Hash ("x",1.1f,"y",1.1f,"time",0.1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		
	}
	public void HummerMove3(){
		
		iTween.MoveTo (GameObject.Find ("hummer"), iTween.Hash ("x",0.7f,"y",-1.48f,"time",0.1f,"easetype",iTween.EaseType.linear));
		
		// This strike sets its spin by time (0.2 s per loop) rather than by speed.
		iTween.RotateTo (GameObject.Find ("hummer"),iTween.Hash("z",45f,"time",0.2f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		Invoke ("hm3",1.1f);
		
	}
	void hm3(){
		iTween.Stop (GameObject.Find ("hummer"));
		GameObject.Find ("hum").GetComponent<AudioSource> ().Stop ();	

		// The third strike hides no crack; it snaps the light object to a new position instead.
		iTween.MoveTo (GameObject.Find ("light"), iTween.Hash ("x",1.8887f,"y",-0.1275f,"time",0.1f,"easetype",iTween.EaseType.linear));
		
		

		// Clearing hummer3 keeps scene2's hammer drags from reaching this step's box.
		GameManager.Instance.hummer3 = false;
		
		
		iTween.MoveTo (GameObject.Find ("hummer"), iTween.Hash ("x",-4.15f,"y",-2.7f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","HummerDrag3","oncompleteTarget",this.gameObject));

	}
	
	void HummerDrag3(){
		// No Drag is added here: the hammer leaves to (-9,-4), and its arrival calls next1.
		iTween.MoveTo (GameObject.Find ("hummer"), iTween.Hash ("x",-9f,"y",-4f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","next1","oncompleteTarget",this.gameObject));
		
		
	}
	void next1() {
 		
		iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x",1f,"y",1f,"time",0.7f,"easetype",iTween.EaseType.linear));
	}
	IEnumerator btn_next () {	
		
		// The interstitial is initialised before leaving, and the particles get one second to play
		// before scene2 replaces this scene.
		TsAdsManager.InitializeAdmobInterstitial ();
		GameObject.Find ("st1").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (1f);
		Application.LoadLevel ("scene2");
	
	}
}
