// Stands in for the NGUI plug-in's widgets: UIRect, UIWidget, UILabel, UISprite, UITexture and
// UIPanel, each holding its state (text, sprite name, colour, size, alpha, clipping).
using UnityEngine;

public class UIRect : MonoBehaviour
{
	[SerializeField] protected float mAlpha = 1f;
	public virtual float alpha { get { return mAlpha; } set { mAlpha = value; } }
}

public class UIWidget : UIRect
{
	[SerializeField] protected Color mColor = Color.white;
	[SerializeField] protected int mWidth = 100;
	[SerializeField] protected int mHeight = 100;

	public Color color { get { return mColor; } set { mColor = value; } }
	public override float alpha { get { return mColor.a; } set { mColor.a = value; } }
	public int width { get { return mWidth; } set { mWidth = value; } }
	public int height { get { return mHeight; } set { mHeight = value; } }
	public virtual void MakePixelPerfect() { }
}

public class UILabel : UIWidget
{
	[SerializeField] string mText = "";
	public string text { get { return mText; } set { mText = value ?? ""; } }
}

public class UISprite : UIWidget
{
	[SerializeField] string mSpriteName;
	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
}

public class UITexture : UIWidget
{
	[SerializeField] Texture mTexture;
	public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }
	public override void MakePixelPerfect()
	{
		if (mTexture != null) { mWidth = mTexture.width; mHeight = mTexture.height; }
	}
}

public class UIPanel : UIRect
{
	[SerializeField] Vector2 mClipOffset;
	[SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 1280f, 720f);
	public Vector2 clipOffset { get { return mClipOffset; } set { mClipOffset = value; } }
	public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; } }
	public Vector2 GetViewSize() { return new Vector2(mClipRange.z, mClipRange.w); }

	/// Moves the panel while its content stays put on screen (the clip offset moves back).
	internal void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		mClipOffset = new Vector2(mClipOffset.x - relative.x, mClipOffset.y - relative.y);
	}
}
