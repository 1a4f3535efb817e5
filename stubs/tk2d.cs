// Stand-in for the tk2d 2D sprite kit: a sprite's colour, sorting order and sprite name, and a
// button that sends its messages to a target object.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);
	public int SortingOrder;
	/// <summary>
	/// The name last given to SetSprite, kept so that the player can be shown it.
	/// </summary>
	public string spriteName;

	public void SetSprite(string name)
	{
		spriteName = name;
	}
}

/// <summary>
/// Sits on an object with a BoxCollider; while enabled, sends pressMessage (when set) to target on
/// press and releaseMessage on release.
/// </summary>
public class tk2dButton : MonoBehaviour
{
	public GameObject target;
	public string pressMessage;
	public string releaseMessage;

	void OnMouseDown()
	{
		if (!string.IsNullOrEmpty(pressMessage)) target.SendMessage(pressMessage);
	}

	void OnMouseUp()
	{
		target.SendMessage(releaseMessage);
	}
}
