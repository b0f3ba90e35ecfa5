/*
 * Runs a spinning-wheel activity panel. It reads the activity config and the user's progress
 * record for one activity type, then shows the cost, the rewards, the rolls left and a countdown
 * that updates every second. A roll sends a server request first; the rank in the response decides
 * where the wheel stops, and when the spin ends the reward frame opens with the server's rewards.
 * The rolling flag is set before the request and cleared on failure or after the spin. While it is
 * set, further rolls are blocked and data-change refreshes are skipped.
 */
using LittleEmpire2;
using UnityEngine;
using System.Collections;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Network;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using System.Linq;
using view;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.HttpMsgSender;
using rpc;
using LittleEmpire2.Base;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.Base.Sound;
using userconfigs;
using System;

public class ShooterController : MonoBehaviour
{
    /// <summary>
    /// Activity type used to find both the config in ActivityConfs and the user's progress record
    /// through GetActivity.
    /// </summary>
    private const int ActivityConfigType = 1100;
    private const float CharacterScale = 4f;
    private const string ArrowResPath = "H_007_arrow";
    private const float ArrowScale = 300f;

    /// <summary>
    /// 转盘最多多少度每秒
    /// </summary>
    private const float MaxAngular = 500f;

    /// <summary>
    /// 转盘减速度
    /// </summary>
    private const float AngularDeccleration = 90f;

    /// <summary>
    /// 旋转到转至多少度之后提前播放攻击动画
    /// </summary>
    private const float ShootAnimationPlayAheadDuration = 0.4f;

    /// <summary>
    /// 射箭花费多少时间
    /// </summary>
    private const float ShootDuration = 0.2f;

    /// <summary>
    /// Number of equal wheel sectors: with 6, each sector spans 60 degrees, and RollCoroutine
    /// leaves the wheel at 60 degrees times the rank.
    /// </summary>
    private const int RankCount = 6;

    public XDataShooterController BaseType;

    GameObject charObj;
    GameObject arrowObj;
    DataSysUser userData;
    /// <summary>
    /// True from the moment a roll request is sent until the spin finishes or the request fails;
    /// OnRoll ignores clicks and OnDataChange skips refreshes while it is set.
    /// </summary>
    bool rolling;

    UILabel countdownLabel;
    GameObject rewardEffectObj;

    /// <summary>
    /// Loads the arrow prefab once and puts it on the GUI layer under this object, so it renders
    /// with the panel; it stays hidden until shot.
    /// </summary>
    void Start()
    {
        rolling = false;

        var guiLayerValue = LayerMask.NameToLayer("GUI");
        arrowObj = (GameObject)Instantiate(Resources.Load(ArrowResPath));
        arrowObj.SetLayerRecursively(guiLayerValue);

        arrowObj.transform.parent = this.gameObject.transform;
        arrowObj.transform.ResetLocalTRS();
        arrowObj.transform.localRotation = Quaternion.Euler(0, -90, 0);
        arrowObj.transform.localScale = Vector3.one * ArrowScale;
        arrowObj.SetActive(false);

        RefreshUI();
    }

    /// <summary>
    /// Awake runs before OnEnable and Start, so BaseType is resolved before they use its labels;
    /// this component copies the enabled state of the XDataShooterController beside it.
    /// </summary>
    void Awake()
    {
        BaseType = GetComponent<XDataShooterController>();
        if (BaseType != null)
        {
            this.enabled = BaseType.enabled;
        }
    }

    /// <summary>
    /// Every subscription made here is removed in OnDisable, so each enable adds one handler to the
    /// reward frame's close event and one to the user-data change event.
    /// </summary>
    void OnEnable()
    {
        if (userData == null)
            userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);

        RefreshUI();
        var frame = (ReceiveRewardFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ReceiveRewardFrame);
        frame.OnClose += RefreshUI;
        userData.Change += OnDataChange;
        StartCoroutine(CountdownCoroutine());
        BaseType.ShooterTabEventMaskObj.SetActive(false);
    }

    void OnDisable()
    {
        rolling = false;
        if (userData != null)
            userData.Change -= OnDataChange;
        if (App.Instance != null)
        {
            ReceiveRewardFrame frame = (ReceiveRewardFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ReceiveRewardFrame);
            frame.OnClose -= RefreshUI;
        }
    }

    /// <summary>
    /// Lets another panel show the same countdown; the label is filled at once instead of waiting
    /// for the next tick.
    /// </summary>
    public void SetCountdownLabel(UILabel countdownLabel)
    {
        this.countdownLabel = countdownLabel;
        UpdateCountdownUI();
    }

    public void SetRewardEffectObj(GameObject rewardEffectObject)
    {
        rewardEffectObj = rewardEffectObject;
    }

    IEnumerator CountdownCoroutine()
    {
        while (true)
        {
            UpdateCountdownUI();
            yield return new WaitForSeconds(1f);
        }
    }

    void UpdateCountdownUI()
    {
        var conf = GetConfig();
        if (conf != null)
        {
            // endTime is divided by 1000 before conversion. The text combines whole total days
            // with the hours, minutes and seconds parts of the span, so 1 day, 2 h, 3 m and 4 s
            // passes 1, 2, 3, 4 into text_1985.
            var endTime = SysUtil.ServerLongToDateTime(conf.endTime / 1000L);
            var now = DateTime.UtcNow;
            var span = endTime - now;
            var leftTimeText = string.Format(MultilanguageMgr.GetMutiText("text_1985"), (int)span.TotalDays, span.Hours, span.Minutes, span.Seconds);
            BaseType.LeftTimeLabel.text = leftTimeText;
            if (countdownLabel != null)
                countdownLabel.text = leftTimeText;
        }
    }

    void OnDataChange(DataSysUser userData)
    {
        // Refreshing during a spin or while the reward frame is open would show the new counts
        // before the result; closing the reward frame refreshes instead, through the OnClose
        // handler.
        if (!rolling && !App.Game.GUIFrameMgr.IsActive(GUIFrameID.ReceiveRewardFrame))
        {
            RefreshUI();
        }
    }

    /// <summary>
    /// Spins the wheel in two phases: a constant-speed run to a rank-based angle, then a fixed
    /// 1395-degree slowdown. From identity the total turn is 1080 + 60*(rank+1) - 15 + 1395 = 2520
    /// + 60*rank, seven full turns plus 60*rank. For example, rank 2 turns 1245 then 1395 and ends
    /// at 120 degrees.
    /// </summary>
    IEnumerator RollCoroutine(int rank, Action onFinish)
    {
        rolling = true;
        arrowObj.SetActive(false);
        BaseType.ShooterTabEventMaskObj.SetActive(true);

        // Resetting first makes the eulerAngles.z term below zero, so the stop angle depends only
        // on rank.
        BaseType.Turntable.transform.localRotation = Quaternion.identity;
		float targetRotation = 1080 + (360 * (rank + 1) / RankCount) - BaseType.Turntable.transform.localRotation.eulerAngles.z - 360f/(4*RankCount);
        arrowObj.transform.parent = this.gameObject.transform;

        // The attack animation starts when 200 degrees remain, which is 0.4 s at 500 degrees per
        // second, so it leads the end of the first phase.
        var shootStartRotation = ShootAnimationPlayAheadDuration * MaxAngular;
        var attackPlayed = false;
        while (true)
        {
            // Each step is capped at the remaining angle, so targetRotation reaches exactly 0 with
            // no overshoot.
            var rotation = Mathf.Min(MaxAngular * Time.deltaTime, targetRotation);
            BaseType.Turntable.Rotate(0, 0, rotation);
            targetRotation -= rotation;

            if (!attackPlayed && targetRotation <= shootStartRotation && charObj != null)
            {
                charObj.GetComponent<Animator>().Play("attack");
                attackPlayed = true;
            }

            if (targetRotation <= 0)
                break;

            yield return null;
        }

		// Fixed so the final angle still depends only on rank: 1395 plus the first phase's 1065 +
		// 60*rank is always whole turns plus 60*rank.
		float totalRotation = 1395f;
        var angular = MaxAngular;
        while(totalRotation > 0)
        {
            // Starting at 500 and losing 90 per second, the speed would reach zero after about 5.6
            // s and about 1389 degrees, short of 1395; the 10 degree per second floor finishes the
            // rest.
            angular = Mathf.Max(angular, 10);
            var toRotate = Mathf.Min(angular * Time.deltaTime, totalRotation);
            BaseType.Turntable.Rotate(0, 0, toRotate);
            totalRotation -= toRotate;
            yield return null;
            angular -= AngularDeccleration * Time.deltaTime;
        }

        BaseType.Turntable.Rotate(0, 0, totalRotation);

        // onFinish runs while rolling is still true, so data changes stay suppressed until the
        // reward frame it opens is active.
        if (onFinish != null)
            onFinish();

        BaseType.ShooterTabEventMaskObj.SetActive(false);
        rolling = false;
    }

    /// <summary>
    /// Moves and turns the arrow from the start anchor to the end anchor over ShootDuration, by the
    /// elapsed fraction, then reparents it to the turntable so it turns with the wheel.
    /// </summary>
    IEnumerator ShootCoroutine()
    {
        arrowObj.SetActive(true);
        var shootTime = 0f;
        while (shootTime <= ShootDuration)
        {
            var t = Mathf.Clamp01(shootTime / ShootDuration);
            arrowObj.transform.position = Vector3.Lerp(BaseType.ArrowStartAnchor.position, BaseType.ArrowEndAnchor.position, t);
            arrowObj.transform.rotation = Quaternion.Slerp(BaseType.ArrowStartAnchor.rotation, BaseType.ArrowEndAnchor.rotation, t);

            yield return null;
            shootTime += Time.deltaTime;
        }

        // 接在转盘上
        arrowObj.transform.parent = BaseType.Turntable.transform;
    }

    /// <summary>
    /// The record's value1 holds the number of rolls already made; with no record the count is 0.
    /// </summary>
    int GetRolledCount()
    {
        var count = 0;
        var act = userData.GetActivity(ActivityConfigType);
        if (act != null)
            count = act.value1;

        return count;
    }

    /// <summary>
    /// Returns null when no config of this activity type exists, and RefreshUI and
    /// UpdateCountdownUI then do nothing.
    /// </summary>
    PBActivityConf GetConfig()
    {
        var userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
        return userData.ActivityConfs.Find(e => e.type == ActivityConfigType);
    }

    void RefreshUI()
    {
        var conf = GetConfig();
        if (conf != null)
        {
            var rolledCount = GetRolledCount();
            // The index is clamped to the last rule, so once every rule is used the last cost and
            // rewards stay on screen. For example, 5 rules and 5 rolls give index 4 and 0 rolls
            // left.
            var index = Mathf.Min(rolledCount, conf.rules.Count - 1);
            var cost = conf.rules[index].value1;
            // value2 is a comma-separated list with one reward per label, and labels beyond the
            // shorter length keep their old text. For example, "10,20,50" fills three labels and
            // shows 50 as the max gain; each entry must parse as an int or int.Parse throws.
            var rewardValues = conf.rules[index].value2.Split(',');
            for (int i = 0; i < Mathf.Min(BaseType.RewardLabels.Length, rewardValues.Length); i++)
            {
                BaseType.RewardLabels[i].text = rewardValues[i];
            }

			var rewardValueInts = rewardValues.Select(e => {return int.Parse(e);}).ToArray();
			var maxReward = rewardValueInts.Max ();
            BaseType.CostLabel.text = cost;
			BaseType.MaxGainLabel.text = maxReward.ToString();
            var totalReward = 0;
            var shooterAct = userData.GetActivity(ActivityConfigType);
            if (shooterAct != null)
            {
                // The record's value2 holds the reward total gained so far.
                totalReward = shooterAct.value2;
            }
            BaseType.TotalGainLabel.text = totalReward.ToString();
            BaseType.LeftCountLabel.text = (conf.rules.Count - rolledCount).ToString();
            BaseType.OwnMojoLabel.text = userData.ViewUser.mojo.ToString();
        }
    }

    /// <summary>
    /// Checks run in order: no rolls left shows a toast, too little mojo opens the shop's
    /// insufficient-mojo flow, and otherwise the request is sent.
    /// </summary>
    public void OnRoll()
    {
        if (rolling)
            return;

        RefreshUI();
        var count = GetRolledCount();
        var userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
        var conf = userData.ActivityConfs.Find(e => e.type == ActivityConfigType);
        // Uses the same clamping as RefreshUI, so the cost exists even after the last rule; that
        // case is then caught by the first branch.
        var index = Mathf.Min(count, conf.rules.Count - 1);
        var cost = conf.rules[index].value1;
        var costInt = int.Parse(cost);
        if (count >= conf.rules.Count)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1990"));
        }
        else if (userData.ViewUser.mojo < costInt)
        {
            ShopFrame.Instance.DealInsufficientMojo();
        }
        else
        {
            // Set before the request so taps during the network wait are ignored; the failure
            // callback clears it.
            rolling = true;
            HttpActivitySender.SendGetActivityReward(conf.id, 0, (req, resp) =>
            {
                // The rank chosen by the server decides where the wheel stops.
                var rank = resp.getActivityReward.response.otherParams.valueInt;
                StartCoroutine(RollCoroutine(rank, () =>
                {
                    var reward = resp.getActivityReward.response.reward.Find(e => e.type == ResTypeDef.Gem || e.type == ResTypeDef.Item);
                    if (rewardEffectObj != null)
                    {
                        rewardEffectObj.SetActive(true);
                        ParticleSystem[] particleSystems = rewardEffectObj.GetAllComponentsInChildren<ParticleSystem>();
                        foreach (var particleSystem in particleSystems)
                        {
                            particleSystem.Play();
                        }
                    }
                    var frame = (ReceiveRewardFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ReceiveRewardFrame);
                    frame.Rewards = resp.getActivityReward.response.reward;

                    arrowObj.SetActive(false);
                    App.Game.GUIFrameMgr.Active(GUIFrameID.ReceiveRewardFrame);
                    App.SoundMgr.Play(AudioResources.reward);
                }));
            }, (req, resp) =>
            {
                rolling = false;
            });
        }
    }

	/// <summary>
	/// 关闭活动界面
	/// </summary>
	public void OnClose()
	{
		// Destroys the whole NGUI root that holds this panel, not just this object.
		UnityEngine.Object.Destroy(NGUITools.GetRoot(this.gameObject));
	}
}
