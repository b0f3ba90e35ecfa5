/*
 * Shows one node on an expedition route: its in-battle and complete effects, a gray or lit node
 * sprite, and gray or lit connecting lines. On click it hands the node's index and flags to the
 * crusade reward frame. Awake copies references from an XData component and hides both effects,
 * and InitUI then stores the index.
 */
using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Extension;

[System.Serializable]
public class ExpeditionBattleItem : MonoBehaviour {
    public GameObject InbattleEffect;
    public GameObject CompleteEffect;
    public GameObject[] Lines;

    private int index;
    private bool inBattle = false;
    private bool complete = false;

    void Start()
    {

    }

    public void InitUI(int index)
    {
        this.index = index;
        InbattleEffect.SetActive(false);
        CompleteEffect.SetActive(false);
    }

    public void SetInBattle()
    {
        // The gray tint is only changed when a UISprite sits on the same object, and the lines are
        // not touched here.
        UISprite spt = GetComponent<UISprite>();
        if (spt != null)
            spt.SetSpriteInGray(false);

        InbattleEffect.SetActive(true);
        inBattle = true;
    }

    public void SetComplete(bool flag)
    {
        SetLinesComp(flag);
        CompleteEffect.SetActive(flag);
        // complete mirrors the flag so that a later click reports it to the reward frame.
        complete = flag;
    }

    /// <summary>
    /// Lines and node are grayed when isComplete is false, so SetComplete(false) also re-grays a
    /// node that SetInBattle had lit.
    /// </summary>
    private void SetLinesComp(bool isComplete)
    {
        UISprite spt = GetComponent<UISprite>();
        if (spt != null)
            spt.SetSpriteInGray(!isComplete);

        foreach (GameObject line in Lines)
        {
            var lineSprite = line.GetComponent<UISprite>();
            if (lineSprite != null)
                lineSprite.SetSpriteInGray(!isComplete);
        }
    }

    public void OnClick()
    {
        // The singleton's fields are all written before Active is called, so the frame can read
        // this node's state when it opens.
        CrusadeRewardFrame.Instance.Index = index;
        CrusadeRewardFrame.Instance.InBattle = inBattle;
        CrusadeRewardFrame.Instance.ShowComplete = complete;
        App.Game.GUIFrameMgr.Active(GUIFrameID.CrusadeRewardFrame);
    }

    void Awake()
    {
        XDataExpeditionBattleItem xData = GetComponent<XDataExpeditionBattleItem>();
        if(xData != null)
        {
            enabled = xData.enabled;
            InbattleEffect = xData.InbattleEffect;
            CompleteEffect = xData.CompleteEffect;
            Lines = xData.Lines;

            InbattleEffect.SetActive(false);
            CompleteEffect.SetActive(false);
        }
    }
} 
