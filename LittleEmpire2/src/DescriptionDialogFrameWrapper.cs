/*
 * Shows a description dialog. Awake takes widget references from a sibling XData component when
 * one is attached, and ShowDescription then writes the dialog's texts into LabelText and
 * LabelTitle, which it uses without null checks.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base;
using LittleEmpire2.GameLogic.HttpMsgHandler;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.LogicObjs.Building;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;

/// <summary>
/// Dialog frame showing title and body text taken from DescriptionDialogFrame.Instance.
/// </summary>
public class DescriptionDialogFrameWrapper : MonoBehaviour {
	public GameObject GOCamera;
	public GameObject GOClose;
	public UISprite SpriteBg1;
	public UISprite SpriteBg2;
	public UILabel LabelText;
	public UILabel LabelTitle;
	#region system msg
	
	private void Awake()
	{
		XDataDescriptionDialogFrameWrapper xdataDescriptionDialogFrameWrapper = base.GetComponent<XDataDescriptionDialogFrameWrapper>();
		// Without an XData component, the serialized references and the enabled state are kept as
		// they are.
		if (xdataDescriptionDialogFrameWrapper != null)
		{
			// The enabled state is copied too, so a disabled XData component leaves this wrapper
			// disabled as well.
			enabled = xdataDescriptionDialogFrameWrapper.enabled;
			GOCamera = xdataDescriptionDialogFrameWrapper.GOCamera;
			GOClose = xdataDescriptionDialogFrameWrapper.GOClose;
			SpriteBg1 = xdataDescriptionDialogFrameWrapper.SpriteBg1;
			SpriteBg2 = xdataDescriptionDialogFrameWrapper.SpriteBg2;
			LabelText = xdataDescriptionDialogFrameWrapper.LabelText;
			LabelTitle = xdataDescriptionDialogFrameWrapper.LabelTitle;
		}
	}
	#endregion
	
	/// <summary>
	/// Alignment is applied to the body only; the title keeps its own alignment.
	/// </summary>
	private void ShowDescription(NGUIText.Alignment aligment)
	{
		// The texts are read at call time, so later changes to the singleton show only after
		// another call.
		LabelText.text = DescriptionDialogFrame.Instance.TextText;
		LabelText.alignment = aligment;
		LabelTitle.text = DescriptionDialogFrame.Instance.TextTitle;
	}

}
