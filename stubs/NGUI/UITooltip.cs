// Stand-in for NGUI's UITooltip: one tooltip that shows a text next to the pointer and fades in and out.
using UnityEngine;

public class UITooltip : MonoBehaviour
{
	protected static UITooltip mInstance;

	public Camera uiCamera;
	public UILabel text;
	public UISprite background;

	protected Transform mTrans;
	protected float mTarget;
	protected float mCurrent;
	protected Vector3 mPos;
	protected Vector3 mSize = Vector3.zero;

	void Awake()
	{
		mInstance = this;
	}

	void OnDestroy()
	{
		if (mInstance == this) mInstance = null;
	}

	protected virtual void Start()
	{
		mTrans = transform;
		SetAlpha(0f);
	}

	protected virtual void Update()
	{
		if (mCurrent == mTarget) return;
		mCurrent = Mathf.MoveTowards(mCurrent, mTarget, Time.deltaTime * 10f);
		SetAlpha(mCurrent);
	}

	protected virtual void SetAlpha(float val)
	{
		if (text != null) text.alpha = val;
		if (background != null) background.alpha = val;
	}

	/// <summary>
	/// Shows the text, or hides the tooltip for null or empty text.
	/// </summary>
	protected virtual void SetText(string tooltipText)
	{
		if (text != null && !string.IsNullOrEmpty(tooltipText))
		{
			mTarget = 1f;
			text.text = tooltipText;
			mPos = Input.mousePosition;
			if (background != null)
			{
				mSize = text.printedSize;
				background.width = Mathf.RoundToInt(mSize.x);
				background.height = Mathf.RoundToInt(mSize.y);
			}
		}
		else mTarget = 0f;
	}

	public static void ShowText(string tooltipText)
	{
		if (mInstance != null) mInstance.SetText(tooltipText);
	}
}
