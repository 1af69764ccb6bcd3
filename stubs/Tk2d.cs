// Stand-in for 2D Toolkit (tk2d), a sprite renderer: plain. Sprites keep their collection, sprite id,
// colour and sorting order; collections hold blank placeholder definitions (a name and one size).
// Buttons send their message on a release over them; animators play clips of a fixed length.
using System;
using System.Linq;
using UnityEngine;

public class tk2dSpriteDefinition
{
	public string name;
	public Vector3 size = new Vector3(0.6f, 0.6f, 0f);

	public Bounds GetBounds() { return new Bounds(Vector3.zero, size); }
}

public class tk2dSpriteCollectionData : UnityEngine.Object
{
	public tk2dSpriteDefinition[] spriteDefinitions;

	public tk2dSpriteCollectionData(string name, params string[] spriteNames)
	{
		this.name = name;
		spriteDefinitions = spriteNames.Select(n => new tk2dSpriteDefinition { name = n }).ToArray();
	}

	public int GetSpriteIdByName(string spriteName)
	{
		int id = Array.FindIndex(spriteDefinitions, d => d.name == spriteName);
		if (id >= 0) return id;
		Engine.Print("[tk2d] missing sprite " + spriteName + " in " + name);
		return 0;
	}
}

public class tk2dSprite : MonoBehaviour
{
	public tk2dSpriteCollectionData Collection;
	public int spriteId;
	public Color color = Color.white;
	public int SortingOrder;

	public tk2dSpriteDefinition CurrentSprite
	{
		get { return Collection != null && spriteId >= 0 && spriteId < Collection.spriteDefinitions.Length ? Collection.spriteDefinitions[spriteId] : null; }
	}

	public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }

	public Bounds GetBounds() { return CurrentSprite != null ? CurrentSprite.GetBounds() : new Bounds(Vector3.zero, Vector3.zero); }
}

public class tk2dClippedSprite : tk2dSprite { }

/// <summary>Sends messageName to targetObject when a press that began over the button ends over it.</summary>
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";
	bool pressed;

	void Update()
	{
		Vector3 world = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		bool over = Engine.WorldRect(gameObject).Contains(new Vector2(world.x, world.y));
		if (Input.GetMouseButtonDown(0)) pressed = over;
		if (Input.GetMouseButtonUp(0) && pressed && over && targetObject != null)
		{
			pressed = false;
			targetObject.SendMessage(messageName);
		}
	}
}

public class tk2dSpriteAnimationClip
{
	public enum WrapMode { Loop, Once }
	public WrapMode wrapMode = WrapMode.Loop;
	public float length = 1f;
}

/// <summary>Plays its clip; a clip that does not loop calls AnimationCompleted after its length.</summary>
public class tk2dSpriteAnimator : MonoBehaviour
{
	public tk2dSpriteAnimationClip DefaultClip = new tk2dSpriteAnimationClip();
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	bool playing, paused;
	float clipTime;

	public tk2dSprite Sprite { get { return GetComponent<tk2dSprite>(); } }
	public bool Playing { get { return playing && !paused; } }

	public void Play()
	{
		playing = true;
		paused = false;
		clipTime = 0f;
	}

	public void Pause() { paused = true; }
	public void Resume() { paused = false; }

	void Update()
	{
		if (!Playing) return;
		clipTime += Time.deltaTime;
		if (DefaultClip.wrapMode == tk2dSpriteAnimationClip.WrapMode.Once && clipTime >= DefaultClip.length)
		{
			playing = false;
			if (AnimationCompleted != null) AnimationCompleted(this, DefaultClip);
		}
	}
}

public class tk2dUIScrollableArea : MonoBehaviour
{
	public GameObject contentContainer;
	public float ContentLength;
}

public class tk2dUIBaseDemoController : MonoBehaviour { }
