/*
 * Holds the hero data and widgets of one selection list entry and registers with CodeUpdateManager
 * in Awake.
 */
using UnityEngine;
using view;

public class XDataHeroChooseItem : MonoBehaviour
{
	public PBViewHero Info;
	public GameObject GOSelected;
	public GameObject GOSoulFlag;
	public UILabel LabelSoulNumber;
	public UISprite HeadIcon;
	public UISprite LevelIcon;
	public UISprite Border;
	public UILabel Level;
	public UILabel Name;
	public UISprite BackIcon;
	public GameObject IconView;
	public GameObject DeadMask;
	public XDataProgressBarView hpProgress;
	public XDataProgressBarView energyProgress;
	
	void Awake()
	{
		SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}

    /// <summary>
    /// type copies this static value when the component is created; changing it later does not
    /// update existing items.
    /// </summary>
    public static int TypeForNormal = 1;     // 普通选择列表条目
    public int type = TypeForNormal;
}
