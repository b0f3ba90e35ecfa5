/*
 * Lets the player pick a display language. Start records the current language and builds one
 * selectable item per entry in InterestedLanguageIDs by cloning a template item into a grid.
 * Clicking an item moves the selection, which stays pending until OK. OnOK switches only when the
 * choice differs from the stored setting and the switch succeeds. It then stores the choice,
 * reinitialises local strings, switches to the home state and closes the frame.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2.UnityEx;

public class LanguageSelectionFrameWrapper : MonoBehaviour
{
    public XDataLanguageSelectionFrameWrapper BaseType;
	/// <summary>
	/// This is the pending choice, and it is applied only in OnOK.
	/// </summary>
	private LittleEmpire2.MultilanguageMgr.LanguageID selectedLanguageID;
	private List<LangSelectItem> items = new List<LangSelectItem> ();

    void Start()
    {
		selectedLanguageID = LittleEmpire2.MultilanguageMgr.CurrentLanguageID;
		RefreshUI ();
    }

	void Awake ()
	{
		BaseType = GetComponent<XDataLanguageSelectionFrameWrapper>();
		if (BaseType != null)
		{
			enabled = BaseType.enabled;
		}
	}

	public void OnCloseBtn()
	{
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.LanguageSelectionFrame);
	}

	public void RefreshUI()
	{
		// create all the items
		var langEnumVals = System.Enum.GetValues (typeof(LittleEmpire2.MultilanguageMgr.LanguageID));
		foreach (LittleEmpire2.MultilanguageMgr.LanguageID val in LittleEmpire2.MultilanguageMgr.InterestedLanguageIDs) {
			// Uses the Grid and Item from the XData component found in Awake, so RefreshUI needs
			// that component to exist.
			GameObject clonedGo = NGUITools.AddChild (BaseType.Grid.gameObject, BaseType.Item.gameObject);
			LangSelectItem item = clonedGo.EnsureComponent<LangSelectItem> ();
			item.gameObject.SetActive (true);
			item.SetData (val);
			// Only the item matching the pending language starts out marked as selected.
			item.SetSelectedState (val == this.selectedLanguageID);
			items.Add (item);
		}

		// Asks the grid to lay out the newly added children.
		BaseType.Grid.repositionNow = true;
	}

	public void OnOK() {
		// The choice is compared with the stored setting, not the running language. Choosing the
		// stored language just closes the frame.
		if (this.selectedLanguageID != LittleEmpire2.MultilanguageMgr.LoadLanguageIDSetting ()) {
			// If the switch fails, nothing is stored and the frame stays open.
			if (LittleEmpire2.MultilanguageMgr.TrySwitchingToLanguage (selectedLanguageID)) {
				LittleEmpire2.MultilanguageMgr.StoreLanguageIDSetting (selectedLanguageID);
				// try initialize local strings config in case switching from language which is not in local string table list
				var sysLogin = (LittleEmpire2.GameLogic.DataSystem.DataSysLocalAccount)LittleEmpire2.App.Game.DataSysMgr.GetDataSys((int)LittleEmpire2.GameLogic.DataSystem.DataSysID.DS_LOCAL_ACCOUNT);
				sysLogin.TryInitLocalStringConfig();

				LittleEmpire2.App.Game.GameStateMgr.SwitchTo((int)LittleEmpire2.GameLogic.GameState.GameStateID.ST_HOME, new LittleEmpire2.GameLogic.GameState.HomeStateParam(), true);
				LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.LanguageSelectionFrame);
			}
		} else {
			LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.LanguageSelectionFrame);
		}
	}

	public void OnLanguageItemClick() {
		// The clicked object is taken from UIEventTrigger.current. The loop marks only that item
		// as selected and clears all the others.
		LangSelectItem item = UIEventTrigger.current.GetComponent<LangSelectItem> ();
		if (item != null) {
			for (int i = 0; i < items.Count; i++) {
				items [i].SetSelectedState (item == items [i]);
			}
			this.selectedLanguageID = item.LanguageID;
		}
	}
}
