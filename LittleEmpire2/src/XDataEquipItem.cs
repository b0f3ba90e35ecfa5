/*
 * Extends XDataGameItem with equipment widgets: level and user labels, stars, a select mark, gem
 * slots, attribute labels, a hero type grid, refine and fragment sprites, and a count label. Awake
 * registers it with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataEquipItem : XDataGameItem
{
    public UILabel level;
    public GameObject Star;
    public GameObject StarParent;
    public UILabel User;
    public UILabel SuperLevel;
    public GameObject SelectMark;
    public GameObject[] GemSlots;
    public UILabel[] Atts;
    public UIGrid HeroTypeGrid;
    public GameObject HeroTypeItem;

    public UISprite SpEquipRefineLevel;
    public UISprite SpFrag;
    public UILabel LabCount;

	/// <summary>
	/// As a serialized bool, this is false on new components unless it is set in the Inspector.
	/// </summary>
	public bool EnableMultiSelection;

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

	public void OnEquipItemClick()
	{
	}
}
