/*
 * Runs the reward popup for an adventure instance's star chest. On start it plays two sounds 1.23
 * seconds apart, sends three star clones across the chest camera's view, and turns the adventure
 * UI's chest mask on until the frame is destroyed. SetFetchLevel and SetData choose the chest
 * level and instance and write the star count into the message. A screen tap closes the frame and
 * requests the chest opening, passing any returned rewards to the receive-reward frame. A fetch
 * level of -1 means the lowest withdrawable chest level from the adventure data is used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.HttpMsgHandler;
using LittleEmpire2.Base;
using rpc;
using LittleEmpire2.Base.Sound;

public class AdventureAutoPopRewardFrameWrapper : MonoBehaviour
{
    private int instanceID;
    private int fetchLevel = -1;

    /// <summary>
    /// Holds the XData component found in Awake; the animation and SetData read the camera, star
    /// template and message label from it.
    /// </summary>
    XDataAdventureAutoPopRewardFrameWrapper baseType = null;

    void Awake()
    {
        this.baseType = GetComponent<XDataAdventureAutoPopRewardFrameWrapper>() as XDataAdventureAutoPopRewardFrameWrapper;

        if (this.baseType != null)
        {
            this.enabled = this.baseType.enabled;
        }
    }

    void Start()
    {
        StartCoroutine(SoundCoroutine());
        StartCoroutine(FlyingStarAnimation());
        if (AdventureUI.ActiveInstance != null)
        {
            AdventureUI.ActiveInstance.SetChestMaskActive(true);
        }
    }

    void OnDestroy()
    {
        if (AdventureUI.ActiveInstance != null)
        {
            AdventureUI.ActiveInstance.SetChestMaskActive(false);
        }
    }

    IEnumerator SoundCoroutine()
    {
        App.SoundMgr.Play("baoxiang", false, 1.0f);
        yield return new WaitForSeconds(1.23f);
        App.SoundMgr.Play("baoxiangopen", false, 1.0f);
    }

    IEnumerator FlyingStarAnimation()
    {
        Camera cam = this.baseType.ChestCamera;
        Vector3 corner, center;
        // Both points lie at a depth 60% of the way from the near to the far clip plane, one at
        // the viewport's bottom-left corner and one at its centre.
        corner = cam.ViewportToWorldPoint(new Vector3(0, 0, cam.nearClipPlane * 0.4f + cam.farClipPlane * 0.6f));
        center = cam.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, cam.nearClipPlane * 0.4f + cam.farClipPlane * 0.6f));
        List<GameObject> flyingStars = new List<GameObject>();
        for (int i = 0; i < 3; ++i)
        {
            // Each clone shares the template's parent, moves from corner to centre over 1 second
            // and is hidden when the move ends; clones start 0.2 seconds apart.
            GameObject flyingStar = GameObject.Instantiate(this.baseType.FlyingStarTrans.gameObject) as GameObject;
            flyingStars.Add(flyingStar);
            flyingStar.transform.parent = this.baseType.FlyingStarTrans.parent;
            flyingStar.transform.localScale = Vector3.one;
            flyingStar.SetActive(true);
            PositionMovement movement = flyingStar.AddComponent<PositionMovement>();
            movement.FromPosition = corner;
            movement.ToPosition = center;
            movement.Delay = 0.0f;
            movement.Duration = 1.0f;
            movement.StartCallback = () =>
            {
                flyingStar.SetActive(true);
                flyingStar.transform.position = corner;                
            };
            // closureGen gives each finish callback its own captured star object.
            Func<GameObject, int, Action> closureGen = (starObj, index) =>
            {
                return () =>
                {
                    starObj.SetActive(false);
                };
            };
            movement.FinishCallback = closureGen(flyingStar, i);
            yield return new WaitForSeconds(0.2f);
        }

        yield return null;
    }

    /// <summary>
    /// SetData reads fetchLevel, so this has to run first for a chosen level to appear in the
    /// message.
    /// </summary>
    private void SetFetchLevel(int fetchLevel)
    {
        this.fetchLevel = fetchLevel;
    }

    private void SetData(int instanceID)
    {
        this.instanceID = instanceID;
        DataSysAdventure adventureData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE) as DataSysAdventure;
        if (adventureData != null)
        {
            int chestLevel = (fetchLevel == -1) ? adventureData.GetMinWidrawableChestLevel(instanceID) : fetchLevel;

            var instanceTotalCount = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceTotalStarCount(instanceID,false);
			// Integer division comes first. A total of 30 with chest level 1 gives 30 / 3 * 2 =
			// 20, and a total of 31 gives the same.
			int starCount = instanceTotalCount / 3 * (chestLevel + 1);
            baseType.MessageLabel.text = string.Format(MultilanguageMgr.GetMutiText("text_1468"), starCount);
        }
    }

    private void OnScreenTap()
    {
        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.AdventureAutoPopRewardFrame);


        DataSysAdventure adventureData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE) as DataSysAdventure;
        // The level is worked out the same way as in SetData; a negative level sends no request.
        int chestLevel = (fetchLevel == -1) ? adventureData.GetMinWidrawableChestLevel(instanceID) : fetchLevel;

        if (chestLevel >= 0)
        {
            HttpInstanceMsgSender.SendStarChestOpenRequest(instanceID, chestLevel, (message) =>
            {
                // A non-null reply passes its rewards to the receive-reward frame before that
                // frame is activated.
                if (message != null)
                {
                    ReceiveRewardFrame rrFrame = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ReceiveRewardFrame) as ReceiveRewardFrame;
                    rrFrame.Rewards = message.response.reward;
                    App.Game.GUIFrameMgr.Active((int)GUIFrameID.ReceiveRewardFrame);
                    App.SoundMgr.Play(AudioResources.reward);
                }
                else
                {
                    App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.AdventureAutoPopRewardFrame);
                }
            });
        }
        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.AdventureAutoPopRewardFrame);
    }
}
