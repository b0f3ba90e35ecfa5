/*
 * Runs the ten-draw result screen of a lottery. It reads the current draw type and reward list
 * from the shared BistroLotteryTenFrame instance, lays the rewards out one by one, and lets the
 * player draw again or close. RefreshUI clears the grid, hides both buttons, shows the cost for
 * the current type and starts the reveal coroutine on the next frame. Drawing again checks the
 * currency and sends a hero-recruit or artifact-lottery request. On success it replaces the shared
 * reward list and calls RefreshUI, so every batch goes through the same reveal path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic;
using rpc;
using config;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using view;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;

public class BistroLotteryTenFrameWrapper : MonoBehaviour
{
  	public UIButton BtnRecuit;
 	public UIButton BtnClose;
	public UIGrid GridRewards;
	public GameObject GoPrefabReward;
	public UISprite SpCost;
 	public UILabel LabCost;
 	public GameObject GoRewardEffect;
 	public GameObject GoLights;
 	public GameObject GoHeroRoot;
    public GameObject GoHeroEffect;
 	private HeroModuleUIItem mHeroModel;


    /// <summary>
    /// Awake runs before Start, so when an XData component is present its enabled flag and
    /// references replace the serialized ones before Start hooks up the buttons; without it the
    /// inspector values stay.
    /// </summary>
    void Awake()
    {
        XDataBistroLotteryTenFrameWrapper xdata = base.GetComponent<XDataBistroLotteryTenFrameWrapper>();
        if (xdata != null)
        {
            base.enabled = xdata.enabled;
            BtnRecuit = xdata.BtnRecuit;
            BtnClose = xdata.BtnClose;
            GridRewards = xdata.GridRewards;
            GoPrefabReward = xdata.GoPrefabReward;
            SpCost = xdata.SpCost;
            LabCost = xdata.LabCost;
            GoRewardEffect = xdata.GoRewardEffect;
            GoLights = xdata.GoLights;
            GoHeroRoot = xdata.GoHeroRoot;
            GoHeroEffect = xdata.GoHeroEffect;
        }
    }
    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(BtnRecuit.gameObject).onClick = delegate (GameObject go)
        {
            OnRecuitButtonClick();
        };

        UIEventListener.Get(BtnClose.gameObject).onClick = delegate (GameObject go)
        {
            // The draw button is disabled first so it cannot send a new request while the frame is
            // being closed.
            BtnRecuit.isEnabled = false;
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.BistroLotteryTenFrame, false);
        };

        RefreshUI();
    }
    /// <summary>
    /// Picks the currency sprite and price for the current draw type. For tavern draws, LotteryType
    /// 0 shows the GEM sprite and any other type shows MOJO, with that tavern's ten-draw cost. Both
    /// artifact types read entry 1 of the artifact lottery list: the single-extra type shows its
    /// cost and the ten type shows its tenCost. For any other type, the label and sprite keep what
    /// they had.
    /// </summary>
    void ShowCost()
    {
        PBTavernConf conf = App.Game.ConfigureMgr.GetTavernConf(BistroLotteryTenFrame.Instance.LotteryType);
        List<PBArtifactLotteryConf> confs = App.Game.ConfigureMgr.GetArtifactLotteryConfs();
        if (BistroLotteryTenFrame.Instance.type == BistroLotteryType.ELottery)
        {
            SpCost.SetSpriteNameByGlobalType(BistroLotteryTenFrame.Instance.LotteryType == 0 ? GlobalType.GEM : GlobalType.MOJO);
            LabCost.text = conf.tenCost.count.ToString();
        }
        else if (BistroLotteryTenFrame.Instance.type == BistroLotteryType.EArtifactOneEx)
        {
            SpCost.SetSpriteNameByGlobalType(GlobalType.SeltenorCoin);
            LabCost.text = confs[1].cost.count.ToString();
        }
        else if (BistroLotteryTenFrame.Instance.type == BistroLotteryType.EArtifactTen)
        {
            SpCost.SetSpriteNameByGlobalType(GlobalType.SeltenorCoin);
            LabCost.text = confs[1].tenCost.count.ToString();
        }

    }

    void RefreshUI()
    {
        // Old reward items are removed so a repeat draw starts from an empty grid. Both buttons
        // stay hidden until the reveal coroutine reaches the last reward.
        GameObjectExtension.RemoveAllChildren(GridRewards.gameObject);
        BtnRecuit.gameObject.SetActive(false);
        BtnClose.gameObject.SetActive(false);
        TimingExtension.ExecuteNextFrame(this, () =>
        {
           StartCoroutine(DelayInstantiateReward());
        });
        ShowCost();
        ShowEffect();
    }

    /// <summary>
    /// BtnClose is disabled during the check and re-enabled when the check fails. For tavern draws,
    /// type 0 is checked with HasEnoughGoldEx and other types with HasEnoughMojoEx, against that
    /// tavern's tenCost. Every non-tavern draw type takes the artifact path.
    /// </summary>
    void OnRecuitButtonClick()
    {
        BtnClose.isEnabled = false;
        if (BistroLotteryTenFrame.Instance.type == BistroLotteryType.ELottery)
        {
            if (BistroLotteryTenFrame.Instance.LotteryType == 0)
            {
                PBTavernConf conf = App.Game.ConfigureMgr.GetTavernConf(0);
                if (!ShopFrame.Instance.HasEnoughGoldEx(conf.tenCost.count))
                {
                    ShopFrame.Instance.DealInsufficientGold();
                    BtnClose.isEnabled = true;
                }
                else
                {
                    SendRequest();
                }
            }
            else
            {
                PBTavernConf conf = App.Game.ConfigureMgr.GetTavernConf(1);
                if (!ShopFrame.Instance.HasEnoughMojoEx(conf.tenCost.count))
                {
                    ShopFrame.Instance.DealInsufficientMojo();
                    BtnClose.isEnabled = true;
                }
                else
                {
                    SendRequest();
                }
            }
        }
        else
        {
            DataSysUser dataSysUser = (DataSysUser)(App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER));
            List<PBArtifactLotteryConf> confs = App.Game.ConfigureMgr.GetArtifactLotteryConfs();
            // Example: with 90 artifact coins and a tenCost of 100 on entry 1, need is true, a
            // toast is shown and nothing is sent; with 100 coins the request goes out.
            bool need = dataSysUser.ViewUser.artifactCoin < confs[1].tenCost.count ? true : false;
            if (need)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2362"), 0.0f);
                BtnClose.isEnabled = true;
            }
            else
            {
                SendRequestArtifact();
            }
        }

    }

    void SendRequest()
    {
        // The request uses the current LotteryType. On success, hero rewards are pushed to the
        // rune system before the shared reward list is replaced and the reveal restarts; a failed
        // response leaves everything as it was.
        Http_HeroManagemnet_Sender.SendHeroRecuitRequest(BistroLotteryTenFrame.Instance.LotteryType, true, true, (PBBaseMessage msgReq, PBBaseMessage msgRsp) =>
        {
            if (msgRsp.recruitHero.commonResponse.success)
            {
                CheckRune(msgRsp.recruitHero.response.rewards);
                BistroLotteryTenFrame.Instance.rewards.Clear();
                BistroLotteryTenFrame.Instance.rewards.AddRange(msgRsp.recruitHero.response.rewards);
                RefreshUI();
            }
        });
        // BtnClose is enabled again right after the send call returns, not inside the response
        // callback.
        BtnClose.isEnabled = true;
    }

    void SendRequestArtifact()
    {
        List<PBArtifactLotteryConf> confs = App.Game.ConfigureMgr.GetArtifactLotteryConfs();
        // Always draws with the type of artifact lottery entry 1. On success the draw type becomes
        // EArtifactTen, so ShowCost shows the ten-draw price from then on. The artifact synthesis
        // panel is told to refresh whether or not the draw succeeded.
        HttpShopSender.SendPBArtifactLotteryMessageRequest(confs[1].type, true, (PBBaseMessage msgReq, PBBaseMessage msgRsp) =>
        {
            if (msgRsp.artifactLottery.commonResponse.success)
            {
                BistroLotteryTenFrame.Instance.rewards.Clear();
                BistroLotteryTenFrame.Instance.rewards.AddRange(msgRsp.artifactLottery.response.rewards);
                BistroLotteryTenFrame.Instance.type = BistroLotteryType.EArtifactTen;
                RefreshUI();
            }
            ArtifactSynthesisFrame.Instance.CallWapperFunction("RefreshLotteryPanel", null);
        });
        BtnClose.isEnabled = true;
    }

    void ShowEffect()
    {
        GoRewardEffect.EnableParticleEffect("GUI");
    }

    void ShowHeroEffect()
    {
        GoHeroEffect.EnableParticleEffect("GUI");
    }

    /// <summary>
    /// Adds one reward item per entry of the shared list, 0.4 s apart. A hero, or a hero soul
    /// marked fromHero, opens the hero frame, and the loop waits frame by frame until RewardHero is
    /// set back to null. Only after the last item's delay are both buttons shown and tip handlers
    /// added to every grid child. Example: ten rewards with no heroes show the buttons about 4 s
    /// after the start. An empty list leaves both buttons hidden.
    /// </summary>
    IEnumerator DelayInstantiateReward()
    {
        int i = 0;
        while(i < BistroLotteryTenFrame.Instance.rewards.Count)
        {
            GameObject obj = GameObject.Instantiate(GoPrefabReward);
            XDataLotteryItem ui = obj.GetComponent<XDataLotteryItem>();
            ui.gameObject.SetActive(true);
            ui.gameObject.AddToParent(GridRewards.gameObject, true);
            // repositionNow makes the grid lay out the new child. RefreshItem must have a receiver
            // on the item, or BroadcastMessage with RequireReceiver logs an error.
            GridRewards.repositionNow = true;
            ui.BroadcastMessage("RefreshItem", BistroLotteryTenFrame.Instance.rewards[i], SendMessageOptions.RequireReceiver);
            if (((GlobalType)BistroLotteryTenFrame.Instance.rewards[i].type).IsHero()
                || (((GlobalType)BistroLotteryTenFrame.Instance.rewards[i].type).IsHeroSoul() && BistroLotteryTenFrame.Instance.rewards[i].fromHero))
            {
                BistroLotteryHeroFrame.Instance.RewardHero = BistroLotteryTenFrame.Instance.rewards[i];
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.BistroLotteryHeroFrame);
                while(BistroLotteryHeroFrame.Instance.RewardHero != null)
                {
                    yield return null;
                }
            }

            yield return new WaitForSeconds(0.4f);
            if(i == BistroLotteryTenFrame.Instance.rewards.Count - 1)
            {
                BtnRecuit.gameObject.SetActive(true);
                BtnClose.gameObject.SetActive(true);
                GridRewards.GetChildList().ForEach(trans =>
                {
                    LotteryItem item = trans.gameObject.GetComponent<LotteryItem>();
                    UIEventListener.Get(item.gameObject).onClick = delegate (GameObject go)
                    {
                        UIUtils.OnIconClickShowTips(go.GetComponent<LotteryItem>().Reward.type, 0, false);
                    };
                });
                
            }
            i++;
        }
    }

    /// <summary>
    /// Tells the rune data system about each hero reward; all other reward types are skipped.
    /// </summary>
    void CheckRune(List<PBViewUserReward> rewards)
    {
        DataSysRune runeSys = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_RUNE) as DataSysRune;
        foreach(var reward in rewards)
        {
            if (((GlobalType)reward.type).IsHero())
            {
                runeSys.PushNewHero((int)reward.type);
            }
        }
    }

    /// <summary>
    /// Stops the reveal coroutine and any other coroutine on this component before closing the
    /// frame, so no further items are added after it closes.
    /// </summary>
    void Stop()
    {
        StopAllCoroutines();
         App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.BistroLotteryTenFrame, false);
    }
}
