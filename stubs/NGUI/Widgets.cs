// Stand-in for NGUI's widgets: UIWidget with its colour, alpha, depth and size, UISprite,
// UILabel, UIRoot, UISpriteAnimation, UIAtlas and RealTime. Nothing is drawn; the values are
// kept for the code that reads them and for the player's "show".
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	[SerializeField]
	protected Color mColor = Color.white;
	[SerializeField]
	protected int mDepth;
	[SerializeField]
	protected int mWidth = 100;
	[SerializeField]
	protected int mHeight = 100;

	public Color color { get { return mColor; } set { mColor = value; } }

	public float alpha { get { return mColor.a; } set { mColor.a = value; } }

	public int depth { get { return mDepth; } set { mDepth = value; } }

	public int width { get { return mWidth; } set { mWidth = value; } }

	public int height { get { return mHeight; } set { mHeight = value; } }

	/// <summary>Sizes the widget to its content; without an atlas a widget keeps its size.</summary>
	public virtual void MakePixelPerfect() { }
}

/// <summary>A sprite atlas: the names of the sprites it holds.</summary>
public class UIAtlas : MonoBehaviour
{
	public List<string> spriteNames = new List<string>();
}

public class UISprite : UIWidget
{
	[SerializeField]
	private string mSpriteName = "";
	public UIAtlas atlas;

	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
}

public class UILabel : UIWidget
{
	[SerializeField]
	private string mText = "";
	/// <summary>Most lines shown; 0 for no limit.</summary>
	public int maxLineCount;

	public string text { get { return mText; } set { mText = value ?? ""; } }
}

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 720;
	public int minimumHeight = 320;
	public int maximumHeight = 1536;
}

/// <summary>NGUI's clock that ignores the time scale; here the same simulated frames.</summary>
public static class RealTime
{
	public static float time { get { return Time.time; } }
	public static float deltaTime { get { return Time.deltaTime; } }
}

/// <summary>Steps a sprite through its atlas's sprites that start with the prefix.</summary>
[RequireComponent(typeof(UISprite))]
public class UISpriteAnimation : MonoBehaviour
{
	[SerializeField]
	protected int mFPS = 30;
	[SerializeField]
	protected string mPrefix = "";
	[SerializeField]
	protected bool mLoop = true;
	[SerializeField]
	protected bool mSnap = true;

	protected UISprite mSprite;
	protected float mDelta;
	protected int mIndex;
	protected bool mActive = true;
	protected List<string> mSpriteNames = new List<string>();

	public bool loop { get { return mLoop; } set { mLoop = value; } }

	protected virtual void Start() { RebuildSpriteList(); }

	protected virtual void Update()
	{
		if (mActive && mSpriteNames.Count > 1 && Application.isPlaying && mFPS > 0)
		{
			mDelta += RealTime.deltaTime;
			float rate = 1f / mFPS;
			if (rate < mDelta)
			{
				mDelta = (rate > 0f) ? mDelta - rate : 0f;
				if (++mIndex >= mSpriteNames.Count)
				{
					mIndex = 0;
					mActive = mLoop;
				}
				if (mActive)
				{
					mSprite.spriteName = mSpriteNames[mIndex];
				}
			}
		}
	}

	public void RebuildSpriteList()
	{
		if (mSprite == null)
		{
			mSprite = GetComponent<UISprite>();
		}
		mSpriteNames.Clear();
		if (mSprite != null && mSprite.atlas != null)
		{
			foreach (string s in mSprite.atlas.spriteNames)
			{
				if (string.IsNullOrEmpty(mPrefix) || s.StartsWith(mPrefix))
				{
					mSpriteNames.Add(s);
				}
			}
			mSpriteNames.Sort();
		}
	}

	public void Reset()
	{
		mActive = true;
		mIndex = 0;
		if (mSprite != null && mSpriteNames.Count > 0)
		{
			mSprite.spriteName = mSpriteNames[mIndex];
		}
	}
}
