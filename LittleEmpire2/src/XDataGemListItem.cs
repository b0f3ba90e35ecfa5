/*
 * Holds the icon, background, frame, name, count, select and attribute widgets of one gem list
 * row, plus a select tween and a click behavior choice. Awake registers it with the
 * CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataGemListItem : MonoBehaviour
{
    public UISprite IconSprite;
    public XDataItemBackground IconBg;
    public XDataItemFrame IconFrame;
    public UILabel NameLabel;
    public UILabel CountLabel;
    public UILabel SelectLabel;
    public UILabel AttrLabel;
    public GameObject SelectIndicatorObj;

    public UITweener SelectedTween;

    /// <summary>
    /// The members take the implicit values 0 and 1 and are saved as ints, so inserting a member
    /// before them changes the saved choices.
    /// </summary>
    public enum ItemClickBehavior
    {
        Select,
        ShowInfoPanel,
    }
    public ItemClickBehavior ClickBehavior;

	// Use this for initialization
	void Awake () 
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
	void Start () 
    {
	
	}
}
