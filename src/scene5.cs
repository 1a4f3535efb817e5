/*
 * Moves a chain of tools in and out: the shower, then the sponge, the shower again and the towel,
 * each made draggable and pulsing while it waits. The public methods shower1, sponge1, shower2 and
 * towel1 each send the current tool off, and the completion of that move brings in the next tool.
 * When the towel leaves, the next button appears, and btn_next loads scene6. Only the two shower
 * stages raise GameManager flags (shower1 and shower2).
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class scene5 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		iTween.MoveTo (GameObject.Find ("shower"), iTween.Hash ("x",3f,"y",-1.27f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","ShowerDrag","oncompleteTarget",this.gameObject));
	}
	void gg(){
		
		print ("In the gg ");
		
		
	}
	void ShowerDrag(){
		// looptype loop restarts the scale from its starting value every 0.1 s cycle, unlike the
		// pingPong used in scene1 and scene2.
		iTween.ScaleTo (GameObject.Find ("shower"), iTween.Hash ("x",1.1f,"y",1.1f,"time",0.1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		GameObject.Find ("shower").AddComponent<Drag> ();
		GameManager.Instance.shower1 = true;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	
	public void shower1(){
		
		// The shower leaves to x 8, and its completion starts the sponge.
		iTween.MoveTo (GameObject.Find ("shower"), iTween.Hash ("x",8f,"y",-1.27f,"time",0.2f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","spongeMove","oncompleteTarget",this.gameObject));
		
	}
	
	void spongeMove(){
		iTween.MoveTo (GameObject.Find ("sponge"), iTween.Hash ("x",-4f,"y",-2f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","spongeDrag","oncompleteTarget",this.gameObject));
		
	}
	void spongeDrag(){
		// The sponge raises no GameManager flag, unlike both shower stages.
		GameObject.Find ("sponge").AddComponent<Drag> ();
		
		iTween.ScaleTo (GameObject.Find ("sponge"), iTween.Hash ("x",1.1f,"y",1.1f,"time",0.1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		
	}
	public void sponge1(){
		
		iTween.MoveTo (GameObject.Find ("sponge"), iTween.Hash ("x",-8f,"y",-2f,"time",0.2f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","shower2Move","oncompleteTarget",this.gameObject));
	}
	
	void shower2Move(){
		// The shower returns to the spot used in Start, and ShowerDrag2 raises shower2 when it
		// lands.
		iTween.MoveTo (GameObject.Find ("shower"), iTween.Hash ("x",3f,"y",-1.27f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","ShowerDrag2","oncompleteTarget",this.gameObject));
	}
	void ShowerDrag2(){
		GameObject.Find ("shower").AddComponent<Drag> ();
		GameManager.Instance.shower2 = true;
		iTween.ScaleTo (GameObject.Find ("shower"), iTween.Hash ("x",1.1f,"y",1.1f,"time",0.1f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		
	}
	public void shower2(){
		
		iTween.MoveTo (GameObject.Find ("shower"), iTween.Hash ("x",8f,"y",-1.27f,"time",0.2f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","ClothMove","oncompleteTarget",this.gameObject));
		
	}
	
	void ClothMove(){
		iTween.MoveTo (GameObject.Find ("towel"), iTween.Hash ("x",3.5f,"y",-0.79f,"time",1.5f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","towerDrag","oncompleteTarget",this.gameObject));
		
	}
	void towerDrag(){
		GameObject.Find ("towel").AddComponent<Drag> ();
		iTween.ScaleTo (GameObject.Find ("towel"), iTween.Hash ("x",1.1f,"y",1.1f,"time",0.3f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		
	}
	
	public void towel1(){
		
		// The towel leaves to (4,-6), and its completion grows the next button.
		iTween.MoveTo (GameObject.Find ("towel"), iTween.Hash ("x",4f,"y",-6f,"time",0.2f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","next","oncompleteTarget",this.gameObject));

	}
	
	void next(){

		
		
		iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x",1.08f,"y",1.1f,"time",0.1f,"easetype",iTween.EaseType.linear));
	}
	
	IEnumerator btn_next () {

		GameObject.Find ("st1").GetComponent<ParticleSystem> ().Play ();	
		GameObject.Find ("partSound").GetComponent<AudioSource> ().Play ();
		// Particles and sound get two seconds before scene6 loads.
		yield return new WaitForSeconds (2);

		Application.LoadLevel ("scene6");
		
	}
	
	
	/// <summary>
	/// Wraps ScaleTo, finding the target by name and sending the callback to this object. The int
	/// parameters allow only whole-number scales and durations, such as time 1 but not 0.7.
	/// </summary>
	void scalto(string gamobj,int x,int y,int time,iTween.EaseType EasingEffect,string completeTargetObject ,iTween.LoopType loopo){
		
		
		
		iTween.ScaleTo (GameObject.Find (gamobj), iTween.Hash ("x",x,"y",y,"time",time,"easetype",EasingEffect,"oncomplete",completeTargetObject,"oncompleteTarget",this.gameObject,"looptype",loopo));
		
	}
	
}
