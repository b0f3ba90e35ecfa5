/*
 * Runs one star on a fate board: InitItem sets its state and lotus sprite, and OnClick either
 * shows a toast or, for the Current star, checks battle stars and gold and sends a destiny upgrade
 * request. After the server replies, the star locks further clicks and flies a star effect along a
 * three-point iTween path. iTween then calls LightUpFate by name, which swaps effects and starts a
 * coroutine that lights the icon and asks FateFrame to run ActiveNewFate. Reset undoes the click
 * lock and the visual changes. Awake copies widget references from an XData component and records
 * the star effect's start position.
 */
using UnityEngine;
using System.Collections;

using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;

using rpc;
using view;
using config;

using userconfigs;

using SoundBase = LittleEmpire2.Base.Sound.AudioResources;


[System.Serializable]
public class FateStarItem : MonoBehaviour
{
    public enum State
    {
        Idel,
        Actived,            // 已点亮
        Current,            // 点亮并允许点啥
        Locked              // 已锁定的灰色
    };

    public UILabel Name;
    public UISprite Icon;
    public GameObject ClickFlashObj;

    public GameObject LightEffect;
    public GameObject StarEffect;
    


    /// <summary>
    /// Set only by InitItem; OnClick branches on it.
    /// </summary>
    State state;
    PBHeroDestinyConf destinyConf;

    /// <summary>
    /// Local position of StarEffect captured in Awake and restored after each flight.
    /// </summary>
    Vector3 orgPos;
    public bool PreventClick;

    void Start()
    {

    }

    public void InitItem(State st, PBHeroDestinyConf conf)
    {
        state = st;
        destinyConf = conf;
        // Name is shown for every state but Idel.
        Name.gameObject.SetActive(true);

        switch (state)
        {
            case State.Idel:
                Icon.spriteName = "ui_panel_icon_lotus_01";
                Name.gameObject.SetActive(false);
                break;
            case State.Actived:
                Icon.spriteName = "ui_panel_icon_lotus_03";
                break;
            case State.Current:
            // Current and Locked share the unlit sprite; only Actived uses the lit one.
            case State.Locked:
                Icon.spriteName = "ui_panel_icon_lotus_01";
                break;
        }

        if (conf != null)
        {
            Name.text = MultilanguageMgr.GetMutiText(conf.nameId);
        }
    }

    public void OnClick()
    {
        if (PreventClick) return;

        DataSysUser userData = App.Game.DataSysMgr.DataSysUser;
        PBViewUser user = userData.ViewUser;
        switch (state)
        {
            case State.Idel:
                break;
            case State.Actived:
                string text = MultilanguageMgr.GetMutiText("text_1636") + "\n";
                text += string.Format("{0} +{1}", destinyConf.GetAttriDesc(), destinyConf.att1Value);
                UICommon.ShowToast(text, 0f);
                break;
            case State.Current:
                // The star shortfall is checked before gold, so a player short of both sees only
                // the star toast.
                if (user.destiny.battleStar < destinyConf.needStar)
                {
                    string reason = MultilanguageMgr.GetMutiText("text_1634") + "\n";
                    reason += string.Format(MultilanguageMgr.GetMutiText("text_1635"), user.destiny.battleStar, destinyConf.needStar);
                    UICommon.ShowToast(reason, 0f);
                    break;
                }
                else if (user.gold < destinyConf.needGold)
                {
                    ShopFrame.Instance.DealInsufficientGold();
                }
                else
                {
                    // Quality is read before the request so the callback can compare it with the
                    // new star's quality: a rise from 4 or 5 shows its own toast, and other rises
                    // show none.
                    int orgquality = userData.GetPlayerQuality();
                    Http_HeroManagemnet_Sender.SendPBDestinyUpgradeMessage(destinyConf.destinyLevel , (req, msg) =>
                    {
                        if (msg.destinyUpgrade.commonResponse.success)
                        {
                            if (destinyConf.quality > orgquality)
                            {
                                if (orgquality == 4)
                                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2144"), 0.0f);
                                else if (orgquality == 5)
                                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2145"), 0.0f);
                            }
                        }

                        // These run whatever the success flag says, so once any reply arrives the
                        // star takes no more clicks until Reset.
                        PreventClick = true;
                        PlayStarEffect();
                        App.SoundMgr.Play(SoundBase.reward);
                    });
                }
                break;
            case State.Locked:
                string str = MultilanguageMgr.GetMutiText("text_1637") + "\n";
                str += string.Format("{0} +{1}", destinyConf.GetAttriDesc(), destinyConf.att1Value);
                UICommon.ShowToast(str, 0f);
                break;
        }
    }

    void PlayStarEffect()
    {
        StarEffect.SetActive(true);

        TweenTransform tween = StarEffect.GetComponent<TweenTransform>();
        Vector3[] path = new Vector3[3];
        path[0] = tween.from.position;
        // The middle point sits 0.5 right of and 0.2 below the start, which bends the path.
        path[1] = tween.from.position + new Vector3(0.5f, -0.2f, 0f);
        path[2] = tween.to.position;

        // "LightUpFate" is looked up by name on this object when the tween ends, so renaming that
        // method breaks the chain.
        iTween.MoveTo(StarEffect, iTween.Hash("path", path,
            "time", 0.8,
            "easetype", iTween.EaseType.easeInOutCubic,
            "oncomplete", "LightUpFate",
            "oncompletetarget", this.gameObject,
            "looptype", iTween.LoopType.none));
    }

    public void Reset()
    {
        PreventClick = false;

        Icon.transform.localScale = Vector3.one;
        // Expects a UIWidget on this same object.
        GetComponent<UIWidget>().alpha = 1.0f;

        if (ClickFlashObj != null)
            ClickFlashObj.SetActive(true);
        if (LightEffect != null)
            LightEffect.SetActive(false);
    }

    public void LightUpFate()
    {
        if (ClickFlashObj != null)
            ClickFlashObj.SetActive(false);

        if (LightEffect != null)
            LightEffect.SetActive(true);

        StarEffect.SetActive(false);
        // Returning the effect to orgPos readies it for the next flight.
        StarEffect.transform.localPosition = orgPos;

        StartCoroutine(LightUpCoroutine());
    }

    IEnumerator LightUpCoroutine()
    {
        // The icon switches to the lit sprite 0.7 s after the flight, and FateFrame is told 0.1 s
        // after that.
        yield return new WaitForSeconds(0.7f);

        Icon.spriteName = "ui_panel_icon_lotus_03";
        yield return new WaitForSeconds(0.1f);

        FateFrame.Instance.CallWapperFunction("ActiveNewFate", null);
    }


    void Awake()
    {
        XDataFateStarItem xData = GetComponent<XDataFateStarItem>();
        if (xData != null)
        {
            enabled = xData.enabled;
            Icon = xData.Icon;
            Name = xData.Name;
            ClickFlashObj = xData.ClickFlashObj;

            LightEffect = xData.LightEffect;

            StarEffect = xData.StarEffect;
            if (StarEffect != null)
                orgPos = StarEffect.transform.localPosition;
        }

    }

} 
