// Stand-in for 2D Toolkit (tk2d): the text, sprite and animator keep what they are told to show,
// and a UI item raises OnClick when a click on it is released.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text;
}

public class tk2dSlicedSprite : MonoBehaviour
{
	public string spriteName;
	public void SetSprite (string newSpriteName)
	{
		spriteName = newSpriteName;
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public string clip;
	public void Play (string name)
	{
		clip = name;
	}
	public void Stop ()
	{
		clip = null;
	}
}

public class tk2dUIItem : MonoBehaviour
{
	public event System.Action OnClick;
	void OnMouseUpAsButton ()
	{
		if (OnClick != null)
			OnClick ();
	}
}
