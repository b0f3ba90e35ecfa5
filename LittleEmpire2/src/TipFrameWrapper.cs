/*
 * Shows a tip that closes on click. SetText and SetPosition only store their values; RefreshUI
 * must be called afterwards to apply them to the label and the arrow.
 */
using UnityEngine;
using LittleEmpire2;


public class TipFrameWrapper : MonoBehaviour
{
	
	private const float MarginV = 20f;
	
	private const float MarginH = 20f;
	
	private const float ArrowWidth = 40f;
	
	private const float ArrowHeight = 40f;
	
	public UILabel ContentLabel;
	
	public Transform ArrowTransform;
	
	private string text;
	
	private Vector2 pos;
	
	public void SetText(string text)
	{
		this.text = text;
	}
	
	public void SetPosition(Vector2 pos)
	{
		this.pos = pos;
	}
	
	public void RefreshUI()
	{
		this.ContentLabel.text = this.text;
		float halfWidth = NGUITools.screenSize.x * 0.5f;
		float halfHeight = NGUITools.screenSize.y * 0.5f;
		// Offsets pos.x by half the label width and clamps the result to half the screen width. On
		// a 1280-wide screen with a 300-wide label, pos.x 600 gives 450, and pos.x 900 gives 750,
		// which is clamped to 640.
		float x = Mathf.Clamp(this.pos.x - this.ContentLabel.width * 0.5f, -halfWidth, halfWidth);
		float y = Mathf.Clamp(this.pos.y, float.MinValue, float.MaxValue);
		this.ContentLabel.transform.localPosition = new Vector3(x, y);
		// The arrow uses the unclamped pos.x, so it stays at the given x even when the label is
		// clamped.
		this.ArrowTransform.transform.localPosition = new Vector3(this.pos.x, y);
	}
	
	private void OnClick()
	{
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.TipFrame, false);
	}
	
	private void Awake()
	{
		XDataTipFrameWrapper component = base.GetComponent<XDataTipFrameWrapper>();
		if (component != null)
		{
			this.enabled = component.enabled;
			this.ContentLabel = component.ContentLabel;
			this.ArrowTransform = component.ArrowTransform;
		}
	}
}
