/*
 * Extends XDataGameItem with equipment choice widgets: level and user labels, star objects, a
 * confirm button, gem slots, attribute labels, a hero type grid with its item, recommend markers
 * and a level sprite. Awake registers it with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataEquipChooseItem : XDataGameItem
{
    public UILabel level;
    public GameObject Star;
    public GameObject StarParent;
    public UILabel User;
    public UILabel SuperLevel;
    public GameObject confirmButton;
    public GameObject HaveHeroWearMark;
    /// <summary>
    /// GemSlots and Atts are arrays sized in the Inspector, so any code that indexes them must stay
    /// within the lengths set there.
    /// </summary>
    public GameObject[] GemSlots;
    public UILabel[] Atts;
    public UIGrid HeroTypeGrid;
    public GameObject HeroTypeItem;
    public GameObject RecommendObject;
    public GameObject RecommendHighlight;

    public UISprite SpEquipLevel;
	// Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
