/*
 * Drives a 2D wheel joint's motor from a shared GameManager flag and runs the end-of-level screen.
 * Button handlers down1 and up1 set GameManager.Instance.w1 to 1 or 0, and Update reads that flag
 * every frame to set the motor speed from speed. Once the object named "car" reaches local x 25,
 * Update stops the camera follow, zeroes speed, disables the gas button and schedules lastButtons.
 * btn_home and btn_replay reset the shared GameManager fields before loading a scene.
 */
using UnityEngine;

public class wheelmOve : MonoBehaviour {
	
	private WheelJoint2D wheel;
	/// <summary>
	/// JointMotor2D is a struct, so each change to motor only takes effect when it is written back
	/// through wheel.motor.
	/// </summary>
	private JointMotor2D motor;
	
	public float speed;
	
	void Start()
	{
		// The flag starts at 0 so the wheel does not drive until down1 sets it to 1.
		GameManager.Instance.w1 = 0;
		wheel = GetComponent<WheelJoint2D>();
		motor = wheel.motor;
	}
	
	void lastButtons(){
		print("last buttons");
		iTween.ScaleTo(GameObject.Find("home"),iTween.Hash("x",1f,"y",1f,"time",0.8f));
		iTween.ScaleTo(GameObject.Find("rate"),iTween.Hash("x",1f,"y",1f,"time",0.8f));
		iTween.ScaleTo(GameObject.Find("replay"),iTween.Hash("x",1f,"y",1f,"time",0.8f));
		iTween.ScaleTo(GameObject.Find("gas"),iTween.Hash("x",0f,"y",0f,"time",0.01f));
		iTween.ScaleTo(GameObject.Find("break"),iTween.Hash("x",0f,"y",0f,"time",0.01f));
		GameObject.Find("cartoon").GetComponent<AudioSource>().Stop();
		
		TsAdsManager.ShowChartboost();	
		GameObject.Find("st1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("partSound").GetComponent<AudioSource>().Play();
		// gg1 stops the particles and the sound started here 1.2 seconds later.
		Invoke("gg1",1.2f);
		
		
	}
	void gg1(){
	GameObject.Find("st1").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("partSound").GetComponent<AudioSource>().Stop();
	}
	
	void Update()
	{
		
		// Local x of 25 on the car is the finish point, and the end buttons appear 2 seconds after
		// it is reached.
		if(GameObject.Find("car").transform.localPosition.x >= 25){
			GameObject.Find("tk2dCamera").GetComponent<cameraFollow>().enabled =false;
		Invoke("lastButtons",2f);
		}
		
		
		if(GameObject.Find("car").transform.localPosition.x >= 25){
			 // With speed at 0, every later motor write in this class gives a motorSpeed of 0.
			 speed = 0;
			GameObject.Find("car").GetComponent<wheelmOve>().enabled =false;
			GameObject.Find("gas").GetComponent<tk2dButton>().enabled =false;
		}
		
		if(GameManager.Instance.w1 == 1){
			// Example: speed 10 gives motorSpeed -67, and the sign sets the direction the wheel
			// turns.
			motor.motorSpeed = speed * -6.7f;
			wheel.motor = motor;
		}
		if(GameManager.Instance.w1 == 0){
			motor.motorSpeed = speed * -0;
			wheel.motor = motor;
		}
	
	}
	
	void down1(){
			GameObject.Find("cartoon").GetComponent<AudioSource>().Play();
		GameManager.Instance.w1 = 1;
		print("in the function");
		GameObject.Find("gas").GetComponent<tk2dSprite>().SetSprite("g2");
	}
	
	void up1(){
		GameObject.Find("cartoon").GetComponent<AudioSource>().Stop();
		GameManager.Instance.w1 = 0;
		GameObject.Find("gas").GetComponent<tk2dSprite>().SetSprite("g1");
				// Writing zero here stops the motor at once on release instead of waiting for the
				// next Update.
				motor.motorSpeed = speed * 0;
			wheel.motor = motor;
	}
	
	void break1(){
			GameObject.Find("brake").GetComponent<AudioSource>().Play();
		print("hello`");
		
		GameObject.Find("break").GetComponent<tk2dSprite>().SetSprite("b2");
		
		motor.motorSpeed = speed*0;
			wheel.motor = motor;
		
	}
	void break2(){
		GameObject.Find("brake").GetComponent<AudioSource>().Stop();
		GameObject.Find("break").GetComponent<tk2dSprite>().SetSprite("b1");
		// Example: speed 10 gives 220, opposite in sign to the driving -67. Update rewrites the
		// motor on the next frame whenever w1 is 0 or 1.
		motor.motorSpeed = speed*+22;
			wheel.motor = motor;
	}
	
	void btn_home(){
		
		// Clears the shared GameManager fields so the loaded scene starts fresh, and btn_replay
		// does the same reset before loading "scene1".
		GameManager.Instance.welder1 = false;
		GameManager.Instance.welder2 = false;
		GameManager.Instance.welder3 = false;
		GameManager.Instance.welder4 = false;
		GameManager.Instance.welder5 = false;
		GameManager.Instance.welder6 = false;
		GameManager.Instance.welder7 = false;
		GameManager.Instance.welder8 = false;
		GameManager.Instance.shower1 = false;
		GameManager.Instance.shower2 = false;
		GameManager.Instance.hummer1 = false;
		GameManager.Instance.hummer2 = false;
		GameManager.Instance.hummer3 = false;
		GameManager.Instance.hummer4 = false;
		GameManager.Instance.hummer5 = false;
		GameManager.Instance.hummer6 = false;
		GameManager.Instance.pump = 0;
		GameManager.Instance.w1 = 0;
	
Application.LoadLevel("menu");;
	}

	void btn_replay(){
	
		GameManager.Instance.welder1 = false;
		GameManager.Instance.welder2 = false;
		GameManager.Instance.welder3 = false;
		GameManager.Instance.welder4 = false;
		GameManager.Instance.welder5 = false;
		GameManager.Instance.welder6 = false;
		GameManager.Instance.welder7 = false;
		GameManager.Instance.welder8 = false;
		GameManager.Instance.shower1 = false;
		GameManager.Instance.shower2 = false;
		GameManager.Instance.hummer1 = false;
		GameManager.Instance.hummer2 = false;
		GameManager.Instance.hummer3 = false;
		GameManager.Instance.hummer4 = false;
		GameManager.Instance.hummer5 = false;
		GameManager.Instance.hummer6 = false;
		GameManager.Instance.pump = 0;
		GameManager.Instance.w1 = 0;

		  
		Application.LoadLevel("scene1");
	
	}
	
	void rate(){
		print("rate!!!!!!!!!!!!!!! ");
		TsAdsManager.RateUs();
	}
	
	
}
