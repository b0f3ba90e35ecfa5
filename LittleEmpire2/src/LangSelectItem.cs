/*
 * One row of a language picker: SetData stores a LanguageID and writes its display name into the
 * name label, and SetSelectedState shows or hides the selection indicator. EnsureBaseType fetches
 * the XDataLangSelectItem lazily, so RefreshUI still works if SetData runs before Awake.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI.Utils;
using static LittleEmpire2.MultilanguageMgr;
using LittleEmpire2.UnityEx;
using UnityEngine;
using rpc;
using view;

public class LangSelectItem : MonoBehaviour
{    
	public XDataLangSelectItem BaseType;		
	
	void Start()
	{
	}
    
	private LanguageID languageID;
	public LanguageID LanguageID
	{
		get { return this.languageID; }
	}

	void Awake()
    {
		EnsureBaseType();
    }
	
	private void EnsureBaseType()
	{
		if (BaseType == null)
	    {
	    	BaseType = GetComponent<XDataLangSelectItem>();
	        if (BaseType != null)
	        {
	            this.enabled = BaseType.enabled;
	        }
		}
	}

	private void RefreshUI()
	{
		EnsureBaseType();
		string mutiStr = MultilanguageMgr.GetLanguageName(this.languageID);
		BaseType.NameLabel.text = mutiStr;
	}

	public void SetData(LanguageID languageID)
	{
		this.languageID = languageID;
		RefreshUI();
	}

	public void SetSelectedState(bool selected)
	{
		// Acts only when the state changes, so repeated calls with the same value do not restart
		// the tween; selecting replays the indicator tween from its start.
		if (selected != BaseType.SelectIndicator.gameObject.activeSelf)
		{
			BaseType.SelectIndicator.SetActive(selected);
			if (selected)
			{
				var tweener = BaseType.SelectIndicator.GetComponent<UITweener>();
				tweener.ResetToBeginning();
				tweener.PlayForward();
			}
			
		}
	}
}
