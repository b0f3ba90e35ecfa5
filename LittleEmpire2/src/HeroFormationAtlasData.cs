/*
 * Shows one hero slot of a formation and sends the server requests that place, move or remove that
 * hero. Setting HeroGid runs Refresh, which looks up the user's hero and the formation named by
 * HeroView in data system 201 to set IsEnable and the grey icon. Start wires the tap handler,
 * which branches on whether the hero is owned, on IsEnable and on the hero's current formation.
 * Every request targets the formation gid of HeroInformationFrame.Hero, and a confirmed change
 * refreshes the slot through SendRequest.
 */
using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.HttpMsgSender;

using rpc;
using view;
using config;
using log4net;

/// <summary>
/// A hero slot inside a formation. Tapping it places the hero into HeroItemPos, moves the hero from
/// another formation, or takes the hero out.
/// </summary>
public class HeroFormationAtlasData : MonoBehaviour
{
    public LotteryItem HeroItem;
    public UISprite SpAttrIcon;
    public UILabel LabAttrKey;
    
    public int HeroItemPos{ get; set; }
    public bool IsEnable{ get; set; }
    public PBViewHero HeroView{ get; set; }
    private int mHeroGid;

    private void Awake() {
        var xData = this.gameObject.GetComponent<XDataHeroFormationAtlasData>();
        if (xData != null) {
            this.enabled = xData.enabled;
            
            // HeroItem is always the LotteryItem on the object that xData.HeroItem sits on. One is
            // added if that object has none, so later Icon access has a component to use.
            HeroItem = xData.HeroItem.gameObject.GetComponent<LotteryItem>();
            if (HeroItem == null) {
                HeroItem = xData.HeroItem.gameObject.AddComponent<LotteryItem>();
            }
            SpAttrIcon = xData.SpAttrIcon;
            LabAttrKey = xData.LabAttrKey;
        }
    }

    /// <summary>
    /// Setting HeroGid refreshes the slot at once. 0 means an empty slot, which is always shown
    /// grey.
    /// </summary>
    public int HeroGid
    {
        get { return mHeroGid; }
        set{ 
            mHeroGid = value;
            Refresh();
        }
    }

    private void Start() {
        UIEventListener.Get(HeroItem.gameObject).onClick = (go) => {
            if (HeroGid != 0) {
                var du = LittleEmpire2.App.Game.DataSysMgr.DataSysUser;
                PBViewHero heroView = du.GetViewHeroByGid(HeroGid);
                // These request values are captured by the confirm callbacks below and are filled
                // only when the user confirms.
                int sourceFormationId = 0;
                int reqFormationId = 0, reqHeroId = 0, reqHeroPos = 0;
                // When the user does not own this hero, the soul config (HeroGid + 8000000) opens
                // in frame 142 instead.
                if (heroView == null) {
                    var frame = LittleEmpire2.App.Game.GUIFrameMgr.GetFrame(142) as ArtifactAdventureListFrame;
                    frame.SetSoulConfig(LittleEmpire2.App.Game.ConfigureMgr.GetSoulConf(HeroGid + 8000000));
                    LittleEmpire2.App.Game.GUIFrameMgr.Active(142);
                } else if (!IsEnable) {
                    // A result of 0 is treated as the hero being in no formation, so the move
                    // dialog is skipped.
                    sourceFormationId = LittleEmpire2.GameLogic.GameLogicUtil.GetHeroEquippedFormationId(heroView.gid); 
                    // A hero in a battle state cannot be moved between formations.
                    if (heroView.IsInBattleState()) {
                        UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2554"),0);
                        return;
                    } else if (sourceFormationId !=0 && sourceFormationId != HeroInformationFrame.Hero.formationGid) {
                        var sourceFormationName = MultilanguageMgr.GetMutiText(LittleEmpire2.App.Game.ConfigureMgr.GetFormationConf(sourceFormationId).nameId);
                        var content = string.Format(MultilanguageMgr.GetMutiText("text_2552"),LittleEmpire2.GameLogic.GameLogicUtil.GetEquippedFormationHeroName(sourceFormationId),sourceFormationName); 
                        UICommon.ShowCommonDlg(content, (confirm) => {
                            if (confirm) {
                                reqFormationId = HeroInformationFrame.Hero.formationGid;
                                reqHeroId = heroView.gid;
                                reqHeroPos = HeroItemPos;
                                SendRequest(reqFormationId,reqHeroId,reqHeroPos);
                            }
                        },true);
                    } else {
                        // A direct placement with no dialog. On success it sets IsEnable and
                        // clears the grey itself instead of calling Refresh. Errors leave the slot
                        // unchanged.
                        LittleEmpire2.GameLogic.HttpMsgSender.Http_HeroManagemnet_Sender.SendPBHeroEnterFormationMessage(HeroInformationFrame.Hero.formationGid,HeroGid,HeroItemPos,(msgReq,msgRsp) => {
                            IsEnable = true;
                            HeroItem.Icon.SetSpriteInGray(false);
                        },(errReq,errRsp) => {
                        });
                    }
                } else {
                    // In this branch sourceFormationId is still 0, so the confirm path below is
                    // the one taken. It removes the hero by sending hero id 0 for the slot.
                    if (sourceFormationId != 0 && sourceFormationId != HeroInformationFrame.Hero.formationGid) {
                        var sourceFormationName = MultilanguageMgr.GetMutiText(LittleEmpire2.App.Game.ConfigureMgr.GetFormationConf(sourceFormationId).nameId);
                        // This message passes the formation name first and the hero name second,
                        // the reverse of the argument order used in the branch above.
                        var content = string.Format(MultilanguageMgr.GetMutiText("text_2552"),sourceFormationName,heroView.GetName()); 
                        UICommon.ShowCommonDlg(content, (confirm) => {
                            if (confirm) {
                                reqFormationId = HeroInformationFrame.Hero.formationGid;
                                reqHeroId = heroView.gid;
                                reqHeroPos = HeroItemPos;
                                SendRequest(reqFormationId,reqHeroId,reqHeroPos);
                            }
                        },true);
                    } else {
                        string content = MultilanguageMgr.GetMutiText("text_2558"); 
                        UICommon.ShowCommonDlg(content, (confirm) => {
                            if (confirm) {
                                reqFormationId = HeroInformationFrame.Hero.formationGid;
                                reqHeroId = 0;
                                reqHeroPos = HeroItemPos;
                                SendRequest(reqFormationId,reqHeroId,reqHeroPos);
                            }
                        },true);
                    }
                }
            }
        };
        // The slot is refreshed once more after the handler is wired, so its grey state matches
        // the data when the item starts, even if HeroGid was assigned earlier.
        Refresh();
    }

    /// <summary>
    /// After a success the slot refreshes its grey state from the updated formation data.
    /// </summary>
    private void SendRequest(int reqFormationId, int reqHeroId, int reqHeroPos) {
        // Only a successful reply triggers Refresh. A failure does nothing, so the slot keeps its
        // previous look.
        LittleEmpire2.GameLogic.HttpMsgSender.Http_HeroManagemnet_Sender.SendPBHeroEnterFormationMessage(reqFormationId,reqHeroId,reqHeroPos,(msgReq,msgRsp) => {
            Refresh();
        },(errReq,errRsp) => {});
    }

    public void Refresh() {
        if (HeroGid != 0) {
            var du = LittleEmpire2.App.Game.DataSysMgr.DataSysUser;
            PBViewHero heroView = du.GetViewHeroByGid(HeroGid);
            var ds = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;
            // HeroView, not the local heroView, supplies the formation gid. HeroView must
            // therefore be set before HeroGid is given a nonzero value, because the HeroGid setter
            // calls this method.
            PBViewUserFormation frameView = ds.GetFormation(HeroView.formationGid);
            if (frameView != null) {
                // The formation's hero list is only written to the log here. It has no effect on
                // the slot.
                frameView.heroInfo.ForEach((item) => {Debug.Log("id: " + item);});
            }
            
            // The slot is enabled only when the user owns the hero and the formation lists the
            // hero's gid.
            IsEnable = heroView == null ? false : frameView == null ? false : frameView.heroInfo.Contains(HeroGid);
        }
        // When HeroGid is 0, IsEnable is neither read nor reset, so a stale value from an earlier
        // hero cannot ungrey an empty slot.
        HeroItem.Icon.SetSpriteInGray(HeroGid == 0 ? true : !IsEnable);
    }
}
