/*
 * Pages through the rules of VIP activity 1021 two at a time, showing rule index and rule index+1
 * on the left and right gift panels, and shows charge progress toward the next VIP level. Setting
 * CurIndex calls Refresh. Start picks the first index and wires the arrow buttons. Those handlers
 * keep CurIndex between 0 and rules.Count-2 and show or hide the arrows at each end.
 */
using UnityEngine;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2;
using config;
using userconfigs;

public class ActivityVipLoginPanel : MonoBehaviour
{
    public UISlider GoSlider;
    public UILabel LabVipLevel;
    public UILabel LabDesc;
    public UILabel LabProgress;
    public GameObject GoLeft;
    public GameObject GoRight;
    public GameObject GoLeftVipGift;
    public GameObject GoRightVipGift;

    private int mCurIndex;
    public int CurIndex
    {
        get { return mCurIndex; }
        // Every assignment redraws both gift panels, so CurIndex must stay at most rules.Count-2
        // for rules[index+1] to exist.
        set { mCurIndex = value; Refresh(mCurIndex); }
    }

    void Awake() 
	{
		XDataActivityVipLoginPanel baseType = GetComponent<XDataActivityVipLoginPanel>();
        if(baseType != null)
        {
			this.enabled = baseType.enabled;			
			LabVipLevel = baseType.LabVipLevel;			
			GoSlider = baseType.GoSlider;			
			LabDesc = baseType.LabDesc;			
			LabProgress = baseType.LabProgress;			
			GoLeft = baseType.GoLeft;			
			GoRight = baseType.GoRight;			
			GoLeftVipGift = baseType.GoLeftVipGift;			
			GoRightVipGift = baseType.GoRightVipGift;			
		}
	}

    void Start()
    {
        DataSysUser user = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
        PBActivityConf conf = user.GetActivityConf(1021);
        // A negative result means there is no sign-in index, and the player's VIP level is used
        // instead.
        int vipGiftIndex = GameLogicUtil.GetVipSignInCurLevelIndex();
        if (vipGiftIndex >= 0)
        {
            // The last rule cannot be the left panel, so it is moved back by one. For example,
            // with 5 rules an index of 4 becomes 3, showing rules 3 and 4.
            CurIndex = (vipGiftIndex == conf.rules.Count - 1) ? conf.rules.Count - 2 : vipGiftIndex;
        }
        else
        {
            CurIndex = (user.ViewUser.vip.vipLevel == conf.rules.Count - 1) ? conf.rules.Count - 2 : user.ViewUser.vip.vipLevel;
        }

        UIEventListener.Get(GoLeft).onClick = go =>
        {
            if (CurIndex >= 1)
            {
                CurIndex--;
                if (CurIndex == 0)
                {
                    GoLeft.SetActive(false);
                }
                // Count-3 is one step below the largest index, so the right arrow is shown again
                // after stepping back from the end.
                if (CurIndex == conf.rules.Count - 3)
                {
                    GoRight.SetActive(true);
                }
            }
        };

        UIEventListener.Get(GoRight).onClick = go =>
        {
            // The right handler stops at Count-2 and hides its own arrow on reaching it, which
            // mirrors how the left arrow is hidden at 0.
            if (CurIndex < conf.rules.Count - 2)
            {
                CurIndex++;
                if (CurIndex == 1)
                {
                    GoLeft.SetActive(true);
                }
                if (CurIndex == conf.rules.Count - 2)
                {
                    GoRight.SetActive(false);
                }
            }
        };

        if (CurIndex == 0)
        {
            GoLeft.SetActive(false);
        }
    }

    void Refresh(int index)
    {
        DataSysUser user = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
        PBActivityConf conf = user.GetActivityConf(1021);

        GoLeftVipGift.GetComponent<ActivityVipGiftItem>().Clean();
        GoLeftVipGift.GetComponent<ActivityVipGiftItem>().ActivityRuleConf = conf.rules[index];
        GoLeftVipGift.GetComponent<ActivityVipGiftItem>().Refresh();

        GoRightVipGift.GetComponent<ActivityVipGiftItem>().Clean();
        GoRightVipGift.GetComponent<ActivityVipGiftItem>().ActivityRuleConf = conf.rules[index + 1];
        GoRightVipGift.GetComponent<ActivityVipGiftItem>().Refresh();

        // Progress is measured against the config for the next VIP level. A null config makes the
        // bar full with no text.
        PBVipConf vipConf = App.Game.ConfigureMgr.GetVipConf(user.ViewUser.vip.vipLevel + 1);
        if (vipConf == null)
        {
            GoSlider.value = 1;
            LabProgress.text = string.Empty;
        }
        else
        {
            int vipRecharge = vipConf.diamondCount;
            // For example, chargeCount 300 with diamondCount 1000 gives a value of 0.3 and the
            // text "300/1000".
            GoSlider.value = (float)user.ViewUser.vip.chargeCount / (float)vipRecharge;
            LabProgress.text = user.ViewUser.vip.chargeCount.ToString() + "/" + vipRecharge.ToString();
        }
        LabVipLevel.text = "VIP" + (user.ViewUser.vip.vipLevel + 1).ToString();
    }

    /// <summary>
    /// Redraws the current page without changing CurIndex.
    /// </summary>
    public void Refresh()
    {
        Refresh(mCurIndex);
    }
}
