/*
 * Reveals one lottery reward hero with effects, a model, a name and a quality frame, then lets the
 * player confirm or view its details. Awake may replace the serialized references, and Start wires
 * both buttons and enables the frame's scale tween. When that tween finishes, effects and a sound
 * play, any earlier model is removed, and 1.25 seconds later a coroutine builds the model from
 * BistroLotteryHeroFrame.Instance.RewardHero. The model's load callback shows the lights, buttons
 * and scroll effect. Clean resets the visuals and nulls that shared RewardHero, which the view
 * button handler also reads.
 */
using LittleEmpire2;
using LittleEmpire2.Base.Sound;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using System.Collections;
using UnityEngine;
using view;

public class BistroLotteryHeroFrameWrapper : MonoBehaviour
{
    public GameObject GoLights;
    public GameObject GoHeroRoot;
    public GameObject GoLotteryEffect;
    public GameObject GoFrame;
    public GameObject GoRewardScrollEffect;
    public GameObject GoHeroName;
    public GameObject GoHeroNameH;
    public GameObject GoHeroBaseEffect;
    public GameObject GoHeroBackgroundEffect;
    public UISprite SpHeroQuality;
    public UIButton BtnConfirm;
    public UIButton BtnViewHero;
    public UILabel LabSoul2HeroTip;

    /// <summary>
    /// Holds the model currently on screen so CleanHero can release it through
    /// HeroModuleUIItem.CleanItem before a new one is built.
    /// </summary>
    private HeroModuleUIItem mHeroModel;
    void Awake()
    {
        // When this component is attached, its values replace every inspector reference here,
        // including the enabled state; without it the inspector values stay.
        XDataBistroLotteryHeroFrameWrapper xData = GetComponent<XDataBistroLotteryHeroFrameWrapper>();
        if (xData != null)
        {
            enabled = xData.enabled;
            GoLights = xData.GoLights;
            GoHeroRoot = xData.GoHeroRoot;
            GoLotteryEffect = xData.GoLotteryEffect;
            GoFrame = xData.GoFrame;
            GoRewardScrollEffect = xData.GoRewardScrollEffect;
            GoHeroName = xData.GoHeroName;
            GoHeroNameH = xData.GoHeroNameH;
            GoHeroBaseEffect = xData.GoHeroBaseEffect;
            GoHeroBackgroundEffect = xData.GoHeroBackgroundEffect;
            SpHeroQuality = xData.SpHeroQuality;
            BtnConfirm = xData.BtnConfirm;
            BtnViewHero = xData.BtnViewHero;
            LabSoul2HeroTip = xData.LabSoul2HeroTip;
        }
    }


    void Start()
    {
        SpHeroQuality.gameObject.SetActive(false);
        // Clean runs before the frame is deactivated, so RewardHero is already null when the frame
        // closes.
        UIEventListener.Get(BtnConfirm.gameObject).onClick = (go =>
        {
            Clean();
            App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.BistroLotteryHeroFrame, false);
        });
        UIEventListener.Get(BtnViewHero.gameObject).onClick = (go =>
        {
            DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys((int)DataSysType.DataSys_User) as DataSysUser;
            // The reward type picks the path: a hero type is matched against owned heroes by gid,
            // while any other type is read as a soul fragment config id whose recruitHeroId gives
            // the hero to show.
            if (((GlobalType)BistroLotteryHeroFrame.Instance.RewardHero.type).IsHero())
            {
                view.PBViewHero viewHero = dataSysUser.ViewUser.heroes.Find(hero => hero.gid == BistroLotteryHeroFrame.Instance.RewardHero.type);
                UIUtils.ShowHeroInfoDetailAttr(viewHero, HeroAttrDetailFrameOpenMode.EFromLottery);
            }
            else
            {
                config.PBSoulFragmentConf soulConf = App.Game.ConfigureMgr.GetSoulConf(BistroLotteryHeroFrame.Instance.RewardHero.type);
                DataSysWarrior Data = App.Game.DataSysMgr.GetDataSys((int)DataSysType.DataSys_Warrior) as DataSysWarrior;
                PBViewSoulFragment soul = Data.GetSoul(soulConf.gid);
                view.PBViewHero heroView = Data.GetHeroWithSameGid(soulConf.recruitHeroId);
                UIUtils.ShowHeroInfoDetailAttr(heroView, HeroAttrDetailFrameOpenMode.EFromLottery);
            }
        });

        // Both buttons stay hidden until the model's load callback shows them, so neither can be
        // pressed before a hero is on screen.
        BtnConfirm.gameObject.SetActive(false);
        BtnViewHero.gameObject.SetActive(false);


        LabSoul2HeroTip.text = string.Empty;
        GoFrame.GetComponent<TweenScale>().enabled = true;

        // The reveal starts only when the frame's scale tween reports that it has finished.
        EventDelegate.Add(GoFrame.GetComponent<TweenScale>().onFinished, () =>
        {
            ShowHeroEffect();
            CleanHero();

            // Waits 1.25 seconds after the effects start before the model coroutine is launched.
            TimingExtension.ExecuteLater(this, () =>
            {
                StartCoroutine(DelayInstantiateHeroModel(BistroLotteryHeroFrame.Instance.RewardHero));
            }, 1.25f);
        });
    }

    private void ShowHeroEffect()
    {
        GoLotteryEffect.EnableParticleEffect("GUI");

        App.SoundMgr.Play(AudioResources.drawout_item1);

        GoHeroBackgroundEffect.EnableParticleEffect("GUI");
    }

    /// <summary>
    /// Enabling activates the scroll effect and starts its child TweenPosition. Disabling rewinds
    /// that tween only while the object is active, so the next enable plays from the start.
    /// </summary>
    private void PlayScorllEffect(bool enable)
    {
        if (enable)
        {
            GoRewardScrollEffect.SetActive(enable);
            GoRewardScrollEffect.gameObject.GetComponentInChildren<TweenPosition>().enabled = enable;
        }
        else
        {
            if (GoRewardScrollEffect.activeSelf)
            {
                GoRewardScrollEffect.gameObject.GetComponentInChildren<TweenPosition>().ResetToBeginning();
            }
            GoRewardScrollEffect.SetActive(enable);
        }
    }

    /// <summary>
    /// Does all of its work before its only yield; the 0.1 second wait just ends the coroutine. A
    /// null reward shows nothing and leaves the buttons hidden.
    /// </summary>
    private IEnumerator DelayInstantiateHeroModel(view.PBViewUserReward reward)
    {
        if (reward != null)
        {
            DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysType.DataSys_User) as DataSysUser;

            int heroGid = 0;
            if (((GlobalType)reward.type).IsHero())
            {
                PBViewHero viewHero = dataUser.ViewUser.heroes.Find(hero => hero.gid == reward.type);

                heroGid = viewHero.gid;
                SetHeroName(viewHero);
                SpHeroQuality.gameObject.SetActive(true);
                SpHeroQuality.spriteName = UIUtils.GetUserPlayerFrameByQuality(viewHero.GetQuality());
            }
            else
            {
                config.PBSoulFragmentConf soulConf = App.Game.ConfigureMgr.GetSoulConf(reward.type);
                DataSysWarrior Data = App.Game.DataSysMgr.GetDataSys((int)DataSysType.DataSys_Warrior) as DataSysWarrior;
                PBViewSoulFragment soul = Data.GetSoul(soulConf.gid);
                view.PBViewHero heroView = Data.GetHeroWithSameGid(soulConf.recruitHeroId);
                SetHeroName(heroView);
                SpHeroQuality.gameObject.SetActive(true);
                SpHeroQuality.spriteName = UIUtils.GetUserPlayerFrameByQuality(heroView.GetQuality());

                heroGid = heroView.gid;
                // For soul fragment rewards, the tip shows the fragment count formatted into the
                // localized text.
                LabSoul2HeroTip.text = string.Format(MultilanguageMgr.GetMutiText("text_297"), reward.count);
            }

            GoLights.SetActive(true);
            // Builds the model under GoHeroRoot. The callback receives the loaded GameObject and
            // reveals the rest of the UI.
            mHeroModel = new HeroModuleUIItem(heroGid, 0, GoHeroRoot.transform, go =>
            {
                GoLights.SetActive(true);
                BtnConfirm.gameObject.SetActive(true);
                BtnViewHero.gameObject.SetActive(true);
                PlayScorllEffect(true);
                // Rewards flagged fromHero get the count tip here, once the model has loaded.
                if (reward.fromHero)
                {
                    LabSoul2HeroTip.text = string.Format(MultilanguageMgr.GetMutiText("text_297"), reward.count);
                }
                GoHeroBaseEffect.EnableParticleEffect("GUI");

                // A zero-length cross-fade switches the Animator to "stand" at once.
                go.GetComponent<Animator>().CrossFade("stand", 0f);

            }, -1f);
        }
        yield return new WaitForSeconds(0.1f);
    }

    /// <summary>
    /// Lights are turned off only when a model existed, but both name labels are always hidden.
    /// </summary>
    private void CleanHero()
    {
        if (mHeroModel != null)
        {
            HeroModuleUIItem.CleanItem(mHeroModel);
            mHeroModel = null;
            GoLights.SetActive(false);
        }
        GoHeroName.SetActive(false);
        GoHeroNameH.SetActive(false);
    }

    private void SetHeroName(view.PBViewHero viewHero)
    {
        // Languages that allow vertical text use GoHeroName; all others use GoHeroNameH. Either
        // label gets the name and a colour taken from the hero's quality.
        if (MultilanguageMgr.GetCurrentLanguageStyle() == MultilanguageMgr.LanguageStyle.CanBeVertical)
        {
            GoHeroName.SetActive(true);
            GoHeroName.gameObject.GetComponent<UILabel>().text = viewHero.GetName();
            GoHeroName.gameObject.GetComponent<UILabel>().color = UIUtils.GetTextColorByHeroQuality(viewHero.GetQuality());
        }
        else
        {
            GoHeroNameH.SetActive(true);
            GoHeroNameH.gameObject.GetComponent<UILabel>().text = viewHero.GetName();
            GoHeroNameH.gameObject.GetComponent<UILabel>().color = UIUtils.GetTextColorByHeroQuality(viewHero.GetQuality());
        }
    }

    private void Clean()
    {
        PlayScorllEffect(false);

        SpHeroQuality.gameObject.SetActive(false);

        BistroLotteryHeroFrame.Instance.RewardHero = null;
    }
    /// <summary>
    /// Halts coroutines started by this behaviour, then performs the same reset and close that the
    /// confirm button does.
    /// </summary>
    private void Stop()
    {
        StopAllCoroutines();

        Clean();
        
        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.BistroLotteryHeroFrame, false);
    }
}
