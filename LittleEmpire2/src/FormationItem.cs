/*
 * A slot in a list of saved formations, whose type code picks both its look and its click action.
 * -1 is an empty slot that shows the add sprite; 0 and 1 show the icon and the name. Refresh
 * stores type, index and name. OnClick then opens the naming frame for a new save (-1) or an
 * existing save (0), or loads the formation into the active battle state (1).
 */
using System;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using view;

public class FormationItem : MonoBehaviour
{
	public GameObject Icon;

	public GameObject AddSprite;

	public UILabel FormationName;

	private int index;

	private int type;

	private string name;

	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// Types 0 and 1 render the same way. Any other value changes no widget but is still stored,
	/// and OnClick then takes no branch.
	/// </summary>
	public void Refresh(int type, int index, string name)
	{
		if (type == -1)
		{
			this.Icon.SetActive(false);
			this.AddSprite.SetActive(true);
			this.FormationName.text = string.Empty;
		}
		else if (type == 0)
		{
			this.Icon.SetActive(true);
			this.AddSprite.SetActive(false);
			this.FormationName.text = name;
		}
		else if (type == 1)
		{
			this.Icon.SetActive(true);
			this.AddSprite.SetActive(false);
			this.FormationName.text = name;
		}
		this.index = index;
		this.name = name;
		this.type = type;
	}

	private void OnClick()
	{
		if (this.type == -1)
		{
			// New save: the naming frame gets this slot index and a default name built from a
			// localized format string and the index.
			FormationSetNameFrame.Index = this.index;
			FormationSetNameFrame.CurrentFormationName = string.Format(MultilanguageMgr.GetMutiText("formation_save_auto_name"), this.index.ToString());
			App.Game.GUIFrameMgr.Active(249);
		}
		else if (this.type == 0)
		{
			DataSysFormantion dataSysFormantion = App.Game.DataSysMgr.GetDataSys(0x0C) as DataSysFormantion;
			// Existing save: loads the stored layout so the naming frame opens prefilled with its
			// current name.
			view.PBViewLayout pBViewLayout = dataSysFormantion.LoadFormation(this.index);
			FormationSetNameFrame.Index = this.index;
			FormationSetNameFrame.CurrentFormationName = pBViewLayout.name;
			App.Game.GUIFrameMgr.Active(249);
		}
		else if (this.type == 1)
		{
			(App.Game.GameStateMgr.ActiveState as Battle3DState).LoadFormation(this.index);
			// The line above casts the active game state to Battle3DState with as, so this branch
			// needs that state to be active. Frame 248 is closed only after the formation is
			// loaded.
			App.Game.GUIFrameMgr.DeActive(248, false);
		}
	}

	private void Awake()
	{
		// Copies the widget references and the enabled state from the companion XData component
		// when present.
		XDataFormationItem component = base.GetComponent<XDataFormationItem>();
		if (component != null)
		{
			this.enabled = component.enabled;
			this.Icon = component.Icon;
			this.AddSprite = component.AddSprite;
			this.FormationName = component.FormationName;
		}
	}
}
