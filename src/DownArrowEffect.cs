using UnityEngine;

/// <summary>
/// Bobs the guide arrow up and down from the spot downArrow puts it on, without end; downArrow
/// stops the bob and destroys this effect before it moves the arrow.
/// </summary>
public class DownArrowEffect : MonoBehaviour {

	void Start () {
		iTween.MoveTo (gameObject, iTween.Hash ("y",transform.position.y + 0.2f,"time",0.4f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
}
