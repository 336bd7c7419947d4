// Stand-in for 2D Toolkit (tk2d): the sprite, button, text mesh and sprite animator components the game's
// scripts use, holding their state with nothing drawn. A button's taps come from the host (play/).
using System.Collections.Generic;
using UnityEngine;

// One collection for every sprite: each name it is asked for gets an id.
public class tk2dSpriteCollectionData
{
	internal readonly List<string> names = new List<string> ();

	public int GetSpriteIdByName (string name)
	{
		if (!names.Contains (name))
			names.Add (name);
		return names.IndexOf (name);
	}
}

public class tk2dSprite : Behaviour
{
	static readonly tk2dSpriteCollectionData collection = new tk2dSpriteCollectionData ();
	public Color color = new Color (1, 1, 1, 1);
	public int SortingOrder;
	int spriteId = -1;

	public tk2dSpriteCollectionData Collection { get { return collection; } }

	public void SetSprite (int id) { spriteId = id; }

	public string CurrentSprite { get { return spriteId < 0 ? null : collection.names [spriteId]; } }

	public override string ToString () { return base.ToString () + " color " + color + " order " + SortingOrder + (spriteId < 0 ? "" : " sprite " + CurrentSprite); }
}

// Starts off: every scene turns its buttons on in code before use.
public class tk2dButton : Behaviour
{
	public tk2dButton () { enabled = false; }
}

public class tk2dTextMesh : Behaviour
{
	public string text = "";
	public override string ToString () { return base.ToString () + " text \"" + text + "\""; }
}

public class tk2dSpriteAnimator : Behaviour
{
	public bool Playing { get; private set; }
	public void Play () { Playing = true; }
	public override string ToString () { return base.ToString () + (Playing ? " playing" : " still"); }
}
