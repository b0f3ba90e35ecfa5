/*
 * Moves a guide arrow's tip text so that it stays inside the area described by a list of corners.
 * It moves the text down when the text is too high and left when it is too far right.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.UI;

public class GuideUIArrow : MonoBehaviour
{
	public Transform TipText;
	public UIWidget Bound;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Does nothing when the corner list is null or the tip is hidden. corners[2] is the
	/// upper-right limit, so the list needs at least three entries. The widget's top-right is its
	/// local position plus the Bound size. Both shifts can apply in one call.
	/// </summary>
	public void OnShowGuideUI(List<Vector3> corners)
	{
		if (corners == null)
		{
			return;
		}

		if (TipText.gameObject.activeSelf == false)
		{
			return;
		}
		
		var top_right = transform.localPosition + new Vector3(Bound.width, Bound.height);
		var target = corners[2];
		if (top_right.y > target.y)
		{
			OutofScreenUP();
		}
		if (top_right.x > target.x)
		{
			OutofScreenRight();
		}
	}

	void OutofScreenRight()
	{
		var position = TipText.localPosition;
		// Moves left by the full widget width plus a fixed margin of 70.
		position.x -= (Bound.width + 70);
		TipText.localPosition = position;
	}
	
	void OutofScreenUP()
	{
		var position = TipText.localPosition;
		// Moves down by the full widget height plus a fixed margin of 20.
		position.y -= (Bound.height + 20);
		TipText.localPosition = position;
	}
	void Awake(){
		XDataGuideUIArrow dataComponent = gameObject.GetComponent<XDataGuideUIArrow>();
		if(dataComponent != null)
		{
			this.enabled = dataComponent.enabled;
			this.TipText = dataComponent.TipText;
			this.Bound = dataComponent.Bound;
		}
	}
}
