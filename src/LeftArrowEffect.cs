using UnityEngine;

/// <summary>
/// Like DownArrowEffect, but the arrow bobs sideways.
/// </summary>
public class LeftArrowEffect : MonoBehaviour {

	void Start () {
		iTween.MoveTo (gameObject, iTween.Hash ("x",transform.position.x - 0.2f,"time",0.4f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
}
