/*
 * Drives the steppers and labels of the gem synthesis panel. The count being built lives in the
 * static GemSynthesisFrame.SynthesisNum. Each step recomputes the gem and gold totals as count
 * times the per-unit costs currentCostNum and currentCostGold. RefreshGoldColor then compares the
 * gold total with the user's gold. ClearData resets the count to 1 and blanks the labels.
 */
using UnityEngine;
using config;
using view;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;

public class GemSynthesisFrameWrapper : MonoBehaviour
{
    public static PBGemConf conf = null;

    public UILabel SynthesisNum;
    public UILabel CostNum;

    public UISprite TargetIcon;
    public UISprite CostIcon;
    public UILabel BeforeName;
    public UILabel AfterName;
    public UILabel BeforeAtt;
    public UILabel AfterAtt;
    public UILabel Gold;

    /// <summary>
    /// Per-unit gem and gold costs, which every total multiplies by the synthesis count; here they
    /// start at 1 and are only read.
    /// </summary>
    private int currentCostNum = 1;
    private int currentCostGold = 1;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void RefreshUI()
    {

    }

    public void ItemNumDecrease()
    {
        // With no gem in view, neither stepper does anything.
        if (GemSynthesisFrame.viewGem == null)
        {
            return;
        }
        else
        {
            // The count never goes below 1. At 1, the labels are not redrawn.
            if (GemSynthesisFrame.SynthesisNum <= 1)
            {
                GemSynthesisFrame.SynthesisNum = 1;
            }
            else
            {
                GemSynthesisFrame.SynthesisNum--;
                SynthesisNum.text = GemSynthesisFrame.SynthesisNum.ToString();
                // This shows "owned / needed". For example, owning 5 gems with count 2 and unit
                // cost 2 gives "5 / 4".
                CostNum.text = GemSynthesisFrame.viewGem.count.ToString() + " / " + (GemSynthesisFrame.SynthesisNum * currentCostNum).ToString();                
                Gold.text = (GemSynthesisFrame.SynthesisNum * currentCostGold).ToString();
                RefreshGoldColor();      
            }
        }       


    }

    public void ItemNumIncrease()
    {
        if (GemSynthesisFrame.viewGem == null)
        {
            return;
        }
        else
        {
            // Before the count goes up, the code checks that the owned gems cover it. With 5
            // owned, unit cost 2 and count 2, the next step needs 3*2=6 > 5, so a toast is shown
            // and the count stays at 2.
            if ((GemSynthesisFrame.SynthesisNum + 1) * currentCostNum > GemSynthesisFrame.viewGem.count)
            {
                LittleEmpire2.GameLogic.UI.UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("gem_synthesis_need_more_gem"));
            }
            else
            {
                GemSynthesisFrame.SynthesisNum++;
                SynthesisNum.text = GemSynthesisFrame.SynthesisNum.ToString();
                CostNum.text = GemSynthesisFrame.viewGem.count.ToString() + " / " + (GemSynthesisFrame.SynthesisNum * currentCostNum).ToString();                
                Gold.text = (GemSynthesisFrame.SynthesisNum * currentCostGold).ToString();
                RefreshGoldColor();      
            } 
        }


    }

    void UpdateCurrentGemSynthesisData()
    {

    }

    void RefreshGemCostColor()
    {
        // The check uses the cost of a single unit, not the count. Dark brown means at least one
        // unit can be paid for, and red means it cannot.
        if (GemSynthesisFrame.viewGem.count >= currentCostNum)
        {
            CostNum.color = new Color(59 / 255f, 29 / 255f, 0 / 255f);
        }
        else
        {
            CostNum.color = new Color(1, 0, 0);
        }
    }

    private void RefreshGoldColor()
    {
        
        DataSysUser user = LittleEmpire2.App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        
        // The total gold turns orange-red when it is more than the user's gold, and white
        // otherwise.
        if (GemSynthesisFrame.SynthesisNum * currentCostGold > user.ViewUser.gold)
        {
            Gold.color = new Color(255 / 255f, 64 / 255f, 0 / 255f);
        }
        else
        {
            Gold.color = Color.white;
        }
    }
    
    void ClearData()
    {
        // This puts the shared count back to 1, so the next gem starts from one unit.
        GemSynthesisFrame.SynthesisNum = 1;
        SynthesisNum.text = string.Empty;
        CostNum.text = string.Empty;

        CostIcon.spriteName = string.Empty;

        TargetIcon.spriteName = string.Empty;

        BeforeAtt.text = string.Empty;

        AfterAtt.text = string.Empty;

        Gold.text = string.Empty;
    }


    void Awake() {
        // Wired references from the sibling XData component replace the inspector fields. Awake
        // runs before Start, so they are in place before any refresh.
        XDataGemSynthesisFrameWrapper xdata = GetComponent<XDataGemSynthesisFrameWrapper>();
        if (xdata != null)
        {
            this.enabled = xdata.enabled;
            this.SynthesisNum = xdata.SynthesisNum;
            this.CostNum = xdata.CostNum;
            this.TargetIcon = xdata.TargetIcon;
            this.CostIcon = xdata.CostIcon;
            this.BeforeName = xdata.BeforeName;
            this.AfterName = xdata.AfterName;
            this.BeforeAtt = xdata.BeforeAtt;
            this.AfterAtt = xdata.AfterAtt;
            this.Gold = xdata.Gold;
        }
    }
}
