/*
 * Shows a hero's name and level, one of two exclusive indicators, and a heart row where the first
 * life icons are full and the rest empty. Awake can take the references from an XDataHeroUIItem.
 */
using UnityEngine;

public class HeroUIItem : MonoBehaviour {

	public UILabel LevelLabel;
	public GameObject SelfIndicatorObj;
	public GameObject SelectedIndicatorObj;

	public UISprite[] BloodIcons;

	private const string FullBloodSpriteName = "icon_heart01";
	private const string EmptyBloodSpriteName = "icon_heart02";


	public enum IndicatorStatus
	{
		None,
		Self,
		Selected,
	}

	public void SetData(int life, int level, string name, IndicatorStatus indicatorStatus){
		LevelLabel.text = name+" LV. "+level;
		// At most one indicator is active; None hides both.
		switch(indicatorStatus){
		case IndicatorStatus.None:
			SelfIndicatorObj.SetActive (false);
			SelectedIndicatorObj.SetActive (false);
			break;
		case IndicatorStatus.Self:
			SelfIndicatorObj.SetActive (true);
			SelectedIndicatorObj.SetActive (false);
			break;
		case IndicatorStatus.Selected:
			SelfIndicatorObj.SetActive (false);
			SelectedIndicatorObj.SetActive (true);
			break;
		}

		// With life 2 and five icons, icons 0 and 1 are full and 2 to 4 empty. A life above the
		// icon count fills all, and the emptying loop does not run.
		for(int i=0; i<life &&i < BloodIcons.Length; i++){
			BloodIcons[i].spriteName = FullBloodSpriteName;
        }
        // A negative life starts the loop at zero, so every heart is emptied.
        for(int i=Mathf.Max(0, life); i<BloodIcons.Length; i++){
			BloodIcons[i].spriteName = EmptyBloodSpriteName;
		}	
    }
    void Awake()
    {
      XDataHeroUIItem template = GetComponent<XDataHeroUIItem>();
      if (template != null)
      {
        enabled = template.enabled;

        LevelLabel = template.LevelLabel;
        SelfIndicatorObj = template.SelfIndicatorObj;
        SelectedIndicatorObj = template.SelectedIndicatorObj;
        BloodIcons = template.BloodIcons;
      }
    }
}
