/*
 * Plays a sound when NGUI sends OnClick, if a clip is assigned and the user's sound setting is on.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.DataSystem;

/// <summary>
///  点击按钮播放音效
/// </summary>
public class ClickAudio : MonoBehaviour
{
    /// <summary>
    /// 点击按钮时的音效
    /// </summary>
    public AudioClip audioClip;

    private void OnClick()
    {
		if(audioClip!=null)
		{
			// The sound flag is read at each click, so a settings change applies at once.
			DataSysUser dataSysUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
			if(dataSysUser.Sound)
			    NGUITools.PlaySound(audioClip);
		}
    }

	void Awake()
	{
		XDataClickAudio component = this.GetComponent<XDataClickAudio>();
		if (component != null)
		{
			this.enabled = component.enabled;
			this.audioClip = component.audioClip;
		}
	}
}
