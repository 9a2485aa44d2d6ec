// Stand-in for the tk2d sprite kit: the button, sprite and animator members the scripts use.
// Nothing is drawn here; Player's Look shows a sprite's alpha and a button's state.
using UnityEngine;

/// <summary>When tapped while enabled, sends its message to its target object.</summary>
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;

	void OnMouseUp()
	{
		if (enabled)
			targetObject.SendMessage(messageName);
	}
}

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	/// <summary>Nothing is drawn here, so there are no frames to play.</summary>
	public void Play()
	{
	}
}
