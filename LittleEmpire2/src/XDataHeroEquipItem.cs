using UnityEngine;

/// <summary>
/// Holds one hero equipment slot: atlases, icons, quality background, level icon, gem, equippable
/// marker, add hint, effect and level labels.
/// </summary>
public class XDataHeroEquipItem : MonoBehaviour
{	
	/// <summary>
	/// The icon atlas and the artifact atlas are kept apart so the icon sprite can be drawn from
	/// either one.
	/// </summary>
	public UIAtlas IconAtlas;
	/// <summary>
	/// 图标挂这个
	/// </summary>
	public UISprite Icon;
	
	public UIAtlas ArtifactAtlas;
	/// <summary>
	/// 装备品阶图标背景
	/// </summary>
	public UISprite IconBackGoundTex;
	/// <summary>
	/// IconBackGound is the second background sprite, alongside IconBackGoundTex.
	/// </summary>
	public UISprite IconBackGound;
	/// <summary>
	/// 装备等级图标
	/// </summary>
	public UISprite SpEquipLevelIcon;
	/// <summary>
	/// 宝石
	/// </summary>
	public GameObject Gem;

	/// <summary>
	/// 可装备特效
	/// </summary>
	public GameObject Indicator;
	/// <summary>
	/// 品质图标挂这个
	/// </summary>
	public GameObject Qua;
	/// <summary>
	/// 添加提示
	/// </summary>
	public GameObject Add;

	/// <summary>
	/// Node for this slot's effect.
	/// </summary>
	public GameObject GoEffect;

	/// <summary>
	/// 普通装备等级
	/// </summary>
	public UILabel Lv;

	/// <summary>
	/// 传奇等级
	/// </summary>
	public UILabel LabEquipLegendLv;
	
	/// <summary>
	/// 装备位置索引(0-5)
	/// </summary>
	public int Pos;

    /// <summary>
    /// Icon sprite for the combined display.
    /// </summary>
    public UISprite TogeterIcon;

	void Awake()
	{
		// Registered under its type name on wake.
		SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
