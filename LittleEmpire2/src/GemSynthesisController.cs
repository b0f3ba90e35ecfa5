/*
 * Drives the gem synthesis panel, where the player picks how many synthesis operations to run. The
 * panel keeps the count label, the gems needed and the gold cost in step with each other. Awake
 * first copies the panel's widget references from an XDataGemSynthesisController on the same
 * object, when one is present. The increase and decrease handlers do nothing until a gem is set.
 * They keep the count at 1 or more, and never let it need more gems than the player owns. After
 * each change they recolor the gold label against the player's current gold.
 */
using UnityEngine;
using config;
using view;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.DataSystem;

public class GemSynthesisController : MonoBehaviour
{
	
	public UILabel SynthesisNumLabel;
	public UILabel CostNumLabel;
	public UISprite TargetIcon;
	public UISprite CostIcon;
	public UILabel BeforeNameLabel;
	public UILabel AfterNameLabel;
	public UILabel BeforeAttLabel;
	public UILabel AfterAttLabel;
	public UILabel BeforeAttNumberLabel;
	public UILabel AfterAttNumberLabel;
	public UILabel GoldLabel;
	public PBGemConf conf;

	private PBViewGem viewGem;
	private bool ignoreMessage;
	/// <summary>
	/// Gems used by one synthesis. Multiplied by synthesisNum it gives the gems needed, so 3
	/// syntheses at 2 gems each need 6.
	/// </summary>
	private int currentCostNum=1;
	private int currentCostGold = 1;
	
	public int synthesisNum=1;
	
	public PBViewGem ViewGem{ get{return viewGem;}}

	private void Start () {
	}

	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Blanks all nine labels and both sprite names, so no values from an earlier gem stay on
	/// screen.
	/// </summary>
	public void ClearUI()
	{
		GoldLabel.text= string.Empty;
		AfterAttLabel.text= string.Empty;
		AfterAttNumberLabel.text= string.Empty;
		TargetIcon.spriteName= string.Empty;;
		AfterNameLabel.text= string.Empty;
		SynthesisNumLabel.text= string.Empty;
		CostNumLabel.text= string.Empty;
		BeforeNameLabel.text= string.Empty;
		BeforeAttLabel.text= string.Empty;
		BeforeAttNumberLabel.text= string.Empty;
		CostIcon.spriteName= string.Empty;
	}
	
	public void SetGem(PBViewGem gem)
	{
	}
	public void ItemNumDecrease ()
	{
		if(viewGem == null)
		{
			return;
		}	
			
		// The count never falls below 1. A value at or under 1 is reset to 1 and the labels are
		// left untouched.
		if(synthesisNum <= 1)
		{
			synthesisNum = 1;
			return;
		}
		synthesisNum -- ;
		SynthesisNumLabel.text = synthesisNum.ToString();
		// Shows owned gems over needed gems. With 10 owned, a count of 2 and 3 gems per synthesis,
		// it reads "10 / 6".
		CostNumLabel.text = viewGem.count.ToString() +" / " + (synthesisNum * currentCostNum).ToString();
		GoldLabel.text = (synthesisNum * currentCostGold).ToString();
		RefreshGoldColor();
	}

	public void ItemNumIncrease ()
	{
		if(viewGem == null)
		{
			return;
		}
		
		// The next count is checked before incrementing. With a count of 3, 2 gems each and 7
		// owned, the need is 8, which is more than 7, so only the toast appears.
		int needGemNum = (synthesisNum + 1) * currentCostNum;
		if(needGemNum > viewGem.count)
		{	
			LittleEmpire2.GameLogic.UI.UICommon.ShowToast(MultilanguageMgr.GetMutiText("gem_synthesis_need_more_gem"),0.0f);
			return;
		}
		
		synthesisNum ++ ;
		SynthesisNumLabel.text = " x " + synthesisNum.ToString();
		CostNumLabel.text = " x " + (synthesisNum * currentCostNum).ToString();
		GoldLabel.text =(synthesisNum * currentCostGold).ToString();
		
		RefreshGoldColor();
	}
	
	void RefreshGemCostColor()
	{
		if(viewGem.count >= currentCostNum)
			CostNumLabel.color = new Color(1f,1f,1f);
		else
			CostNumLabel.color = new Color(1f,0f,0f);
	}
	
	/// <summary>
	/// Reads the user data on every call, so it compares against the current balance. The label
	/// turns orange-red when the total cost is more than that gold, and white otherwise.
	/// </summary>
	void RefreshGoldColor()
	{
		DataSysUser dataUser = (DataSysUser)(App.Game.DataSysMgr.GetDataSys (DataSysID.DS_USER));
		if(synthesisNum * currentCostGold > dataUser.ViewUser.gold)
		{
			GoldLabel.color = new Color(1f,0.2509804f,0f);
		}
		else
		{
			GoldLabel.color = UnityEngine.Color.white;
		}
	}
	private void CloseIgnore()
	{
		ignoreMessage = false;
	}
	
	public void HandleGemSynthesis()
	{
		return;
	}

	private void OnNumberChange(int amount)
	{
	}
	
	private void OnConfirmGemSynthesis(int amount, int totalCost)
	{
		return;
	}
	/// <summary>
	/// When no XDataGemSynthesisController is attached, the inspector values are kept. When one is
	/// attached, its enabled state and starting synthesisNum are copied as well.
	/// </summary>
	void Awake(){
		XDataGemSynthesisController dataComponent = gameObject.GetComponent<XDataGemSynthesisController>();
		if(dataComponent != null)
		{
			this.enabled = dataComponent.enabled;
			this.SynthesisNumLabel = dataComponent.SynthesisNumLabel;
			this.CostNumLabel = dataComponent.CostNumLabel;
			this.TargetIcon = dataComponent.TargetIcon;
			this.CostIcon = dataComponent.CostIcon;
			this.BeforeNameLabel = dataComponent.BeforeNameLabel;
			this.AfterNameLabel = dataComponent.AfterNameLabel;
			this.BeforeAttLabel = dataComponent.BeforeAttLabel;
			this.AfterAttLabel = dataComponent.AfterAttLabel;
			this.BeforeAttNumberLabel = dataComponent.BeforeAttNumberLabel;
			this.AfterAttNumberLabel = dataComponent.AfterAttNumberLabel;
			this.GoldLabel = dataComponent.GoldLabel;
			this.synthesisNum = dataComponent.synthesisNum;
			this.conf = dataComponent.conf;
		}
	}
}
