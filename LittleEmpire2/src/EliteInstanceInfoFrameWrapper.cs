/*
 * Shows the battle constraints of the current 3D battle in one of two panels: a numbered list of
 * every constraint before the fight, or live counter rows during the fight. Awake copies the scene
 * references from an XData component on the same object. InitConstains reads the constraints from
 * the active Battle3DState and keeps every type except HeroCount and SoldierOff as ConstrainItem
 * entries. It then chooses the description panel or the in-battle panel from
 * battleManager.IsFighting. Once battleManager is set, Update rewrites each in-battle counter
 * every frame through GetConstrainInBattleLiveNum, which reuses one shared StringBuilder.
 */
using System;
using UnityEngine;

public class EliteInstanceInfoFrameWrapper : MonoBehaviour {

	public GameObject FightPanel;

	public GameObject DescPanel;

	public GameObject ShowHideDescButton;

	public UILabel ButtonText;

	public GameObject ButtonMask;

	public UIGrid GridInBattle;

	public GameObject ConstainItem;

	public GameObject GridDesc;

	public GameObject DescItem;
	
	private VALRORIO.BattleManager battleManager;

	private VALRORIO.BattleConstrains constains;

	/// <summary>
	/// One entry per constraint shown in battle; desc and num stay null until InitInBattleItems
	/// instantiates their row.
	/// </summary>
	private VALRORIO.Utils.CompactArray<EliteInstanceInfoFrameWrapper.ConstrainItem> constrainItems = new VALRORIO.Utils.CompactArray<EliteInstanceInfoFrameWrapper.ConstrainItem>();

	/// <summary>
	/// Reused by GetConstrainInBattleLiveNum on every call, so the string it returns must be used
	/// before the next call.
	/// </summary>
	private System.Text.StringBuilder sb = new System.Text.StringBuilder();

	/// <summary>
	/// Starts true, so the first ShowCloseDescPanel call hides DescPanel.
	/// </summary>
	private bool isShow = true;

	/// <summary>
	/// When the XData component is present, it overrides every inspector reference and the enabled
	/// flag before any other method runs.
	/// </summary>
	private void Awake()
	{
		XDataEliteInstanceInfoFrameWrapper data = base.GetComponent<XDataEliteInstanceInfoFrameWrapper>();
		if (data != null)
		{
			this.enabled = data.enabled;
			this.FightPanel = data.FightPanel;
			this.DescPanel = data.DescPanel;
			this.ShowHideDescButton = data.ShowHideDescButton;
			this.ButtonText = data.ButtonText;
			this.ButtonMask = data.ButtonMask;
			this.GridInBattle = data.GridInBattle;
			this.ConstainItem = data.ConstainItem;
			this.GridDesc = data.GridDesc;
			this.DescItem = data.DescItem;
		}
	}

	public void ShowCloseDescPanel()
	{
		this.isShow = !this.isShow;
		this.DescPanel.SetActive(this.isShow);
	}

	/// <summary>
	/// Builds two fixed numbered lines from localized texts and stacks them downward by label
	/// height.
	/// </summary>
	private void InitAllianceBattleLayoutDesc()
	{
		this.FightPanel.SetActive(false);
		this.DescPanel.SetActive(true);
		this.ShowHideDescButton.SetActive(true);
		// Object.Destroy is deferred to the end of the frame, so old children stay until then; the
		// new items are placed by explicit localPosition rather than by a grid.
		foreach (Transform child in this.GridDesc.transform)
		{
			UnityEngine.Object.Destroy(child.gameObject);
		}
		this.ButtonText.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1234");
		int offsetY = 0;
		for (int i = 0; i < 2; i++)
		{
			GameObject item = UnityEngine.Object.Instantiate<GameObject>(this.DescItem);
			item.SetActive(true);
			item.transform.parent = this.GridDesc.transform;
			item.transform.localPosition = new Vector3(0f, (float)offsetY, 0f);
			item.transform.localScale = Vector3.one;
			item.transform.FindChild("num").GetComponent<UILabel>().text = (i + 1).ToString();
			UILabel label = item.GetComponent<UILabel>();
			if (i == 0)
			{
				label.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1235");
			}
			else
			{
				label.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1307");
			}
			// Each next item starts below the previous one, e.g. heights 40 then 60 put items at y
			// 0 and -40.
			offsetY -= label.height;
		}
	}

	private void InitConstains()
	{
		// Outside a Battle3DState there are no constraints to read, so nothing is built.
		LittleEmpire2.GameLogic.GameState.Battle3DState battle3DState = LittleEmpire2.App.Game.GameStateMgr.ActiveState as LittleEmpire2.GameLogic.GameState.Battle3DState;
		if (battle3DState == null)
		{
			return;
		}
		this.constains = battle3DState.GetConstrains();

		BoxCollider boxCollider = base.gameObject.GetComponent<BoxCollider>();
		if (null != boxCollider)
		{
			boxCollider.enabled = false;
		}

		// Cleared first so repeated calls do not duplicate rows.
		this.constrainItems.Clear();
		foreach (VALRORIO.BattleConstrain battleConstrain in this.constains.Constrans)
		{
			// HeroCount and SoldierOff are still listed in the pre-fight description but get no
			// live counter row.
			if (battleConstrain.type != VALRORIO.BattleConstrain.Type.HeroCount && battleConstrain.type != VALRORIO.BattleConstrain.Type.SoldierOff)
			{
				EliteInstanceInfoFrameWrapper.ConstrainItem constrainItem = new EliteInstanceInfoFrameWrapper.ConstrainItem();
				constrainItem.constrain = battleConstrain;
				this.constrainItems.Add(constrainItem);
			}
		}
		// Setting battleManager is what turns on the per-frame refresh in Update.
		this.battleManager = (LittleEmpire2.App.Game.GameStateMgr.ActiveState as LittleEmpire2.GameLogic.GameState.Battle3DState).GetBattleManager();
		if (!this.battleManager.IsFighting)
		{
			// Before the fight the description is built only when the battle state asks for win
			// terms; otherwise neither panel is refreshed here.
			if(battle3DState.BattleState.ShowWinTerms())
			{
				this.RefreshInstranceAllDescBeforeFight();
			}
		}
		else
		{
			this.InitInBattleItems();
		}
	}

	private void RefreshInstranceAllDescBeforeFight()
	{
		this.FightPanel.SetActive(false);
		this.DescPanel.SetActive(true);
		this.ShowHideDescButton.SetActive(true);
		foreach (Transform child in this.GridDesc.transform)
		{
			UnityEngine.Object.Destroy(child.gameObject);
		}
		int offsetY = 0;
		// Lists every constraint, including the types filtered out of constrainItems, numbered
		// from 1.
		for (int i = 0; i < this.constains.Constrans.Length; i++)
		{
			GameObject item = UnityEngine.Object.Instantiate<GameObject>(this.DescItem);
			item.SetActive(true);
			item.transform.parent = this.GridDesc.transform;
			item.transform.localPosition = new Vector3(0f, (float)offsetY, 0f);
			item.transform.localScale = Vector3.one;
			item.transform.FindChild("num").GetComponent<UILabel>().text = (i + 1).ToString();
			UILabel label = item.GetComponent<UILabel>();
			label.text = EliteInstanceInfoFrameWrapper.GetConstrainDesc(this.constains.Constrans[i]);
			offsetY -= label.height;
		}
	}

	private void InitInBattleItems()
	{
		this.FightPanel.SetActive(true);
		this.DescPanel.SetActive(false);
		this.ShowHideDescButton.SetActive(false);
		foreach (Transform child in this.GridInBattle.transform)
		{
			UnityEngine.Object.Destroy(child.gameObject);
		}
		// Each ConstrainItem gets a fresh row instance, and its labels are filled once here and
		// then kept current by Update.
		int count = this.constrainItems.Count;
		for (int i = 0; i < count; i++)
		{
			EliteInstanceInfoFrameWrapper.ConstrainItem constrainItem = this.constrainItems.Get(i);
			constrainItem.Initiate(this.ConstainItem, this.GridInBattle.transform);
			constrainItem.desc.text = this.GetConstrainInBattleName(constrainItem.constrain);
			constrainItem.num.text = this.GetConstrainInBattleLiveNum(constrainItem.constrain, this.battleManager);
		}
		// The rows are all created at local zero, so the grid must lay them out.
		this.GridInBattle.repositionNow = true;
	}
	
	private void Update()
	{
		if (this.battleManager != null)
		{
			int count = this.constrainItems.Count;
			for (int i = 0; i < count; i++)
			{
				EliteInstanceInfoFrameWrapper.ConstrainItem constrainItem = this.constrainItems.Get(i);
				// Before InitInBattleItems runs, num is null and the item is skipped.
				if (constrainItem.num != null)
				{
					constrainItem.num.text = this.GetConstrainInBattleLiveNum(constrainItem.constrain, this.battleManager);
				}
			}
		}
	}

	/// <summary>
	/// Takes the localized template for the type and formats constrain.count into it, except for
	/// SoldierOff, which has no number. Any other type returns an empty string.
	/// </summary>
	public static string GetConstrainDesc(VALRORIO.BattleConstrain constrain)
	{
		string result = string.Empty;
		switch (constrain.type)
		{
		case VALRORIO.BattleConstrain.Type.HeroCasualty:
			result = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1056"), constrain.count);
			break;
		case VALRORIO.BattleConstrain.Type.HeroCount:
			result = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1051"), constrain.count);
			break;
		case VALRORIO.BattleConstrain.Type.InterruptCount:
			result = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1053"), constrain.count);
			break;
		case VALRORIO.BattleConstrain.Type.SoldierOff:
			result = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1052");
			break;
		case VALRORIO.BattleConstrain.Type.Timeout:
			result = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1054"), constrain.count);
			break;
		}
		return result;
	}

	/// <summary>
	/// Only the three types kept in constrainItems have a name; any other type returns an empty
	/// string.
	/// </summary>
	public string GetConstrainInBattleName(VALRORIO.BattleConstrain constrain)
	{
		string result = string.Empty;
		switch (constrain.type)
		{
		case VALRORIO.BattleConstrain.Type.HeroCasualty:
			result = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1058");
			break;
		case VALRORIO.BattleConstrain.Type.InterruptCount:
			result = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1057");
			break;
		case VALRORIO.BattleConstrain.Type.Timeout:
			result = LittleEmpire2.MultilanguageMgr.GetMutiText("text_631");
			break;
		}
		return result;
	}

	public string GetConstrainInBattleLiveNum(VALRORIO.BattleConstrain constrain, VALRORIO.BattleManager battleManager)
	{
		// Resets the shared builder so the text of the previous call does not carry over.
		this.sb.Length = 0;
		switch (constrain.type)
		{
		case VALRORIO.BattleConstrain.Type.HeroCasualty:
			this.sb.Append(battleManager.LeftArmy.DeadHeros.Count);
			this.sb.Append('/');
			this.sb.Append(constrain.count);
			break;
		case VALRORIO.BattleConstrain.Type.InterruptCount:
			// A color tag is prefixed only once the interrupt count has reached the target.
			if (battleManager.LeftArmy.SpellInterruptCount >= constrain.count)
			{
				this.sb.Append("[33FF00]");
				this.sb.Append(battleManager.LeftArmy.SpellInterruptCount);
				this.sb.Append('/');
				this.sb.Append(constrain.count);
			}
			else
			{
				this.sb.Append(battleManager.LeftArmy.SpellInterruptCount);
				this.sb.Append('/');
				this.sb.Append(constrain.count);
			}
			break;
		case VALRORIO.BattleConstrain.Type.Timeout:
		{
			// Seconds left in the limit, with the fight time truncated, e.g. count 90 and 25.7s
			// elapsed give 65.
			int remaining = constrain.count - (int)battleManager.FightingTotalTime;
			// Picks one of three color tags: above 20 seconds left, 11 to 20, or 10 and below.
			if (remaining > 20)
			{
				this.sb.Append("[33FF00]");
			}
			else if (remaining > 10)
			{
				this.sb.Append("[FFFF33]");
			}
			else
			{
				this.sb.Append("[FF0000]");
			}
			// 65 gives minutes 1 and seconds 5, shown as "1:05"; 15 gives minutes 0 and is shown
			// as "15s".
			int minutes = remaining / 60 % 60;
			int seconds = remaining % 60;
			if (minutes > 0)
			{
				this.sb.Append(minutes);
				this.sb.Append(':');
				this.sb.Append(string.Format("{0:D2}", seconds));
			}
			else
			{
				this.sb.Append(seconds);
				this.sb.Append('s');
			}
			break;
		}
		}
		return this.sb.ToString();
	}

	/// <summary>
	/// Links one constraint to the two labels of its in-battle row.
	/// </summary>
	public class ConstrainItem
	{
		public VALRORIO.BattleConstrain constrain;

		public UILabel desc;

		public UILabel num;
		
		/// <summary>
		/// Instantiates the row template under parent and caches its "desc" and "num" child labels,
		/// which must exist on the template.
		/// </summary>
		public void Initiate(UnityEngine.Object ConstainItem, Transform parent)
		{
			GameObject item = UnityEngine.Object.Instantiate(ConstainItem) as GameObject;
			item.SetActive(true);
			item.transform.parent = parent;
			item.transform.localPosition = Vector3.zero;
			item.transform.localScale = Vector3.one;
			this.desc = item.transform.FindChild("desc").GetComponent<UILabel>();
			this.num = item.transform.FindChild("num").GetComponent<UILabel>();
		}
	}
}
