using UnityEngine;

/// <summary>
/// Holds one hero list row: names, icons, frames, quality, star, battle flag, breakthrough,
/// equipment, and the experience bar parts.
/// </summary>
public class XDataHeroListItem : MonoBehaviour
{
	/// <summary>
	/// 武将名字
	/// </summary>
	public UILabel Name;
	/// <summary>
	/// 武将等级
	/// </summary>
	public UILabel Level;
	/// <summary>
	/// 类型图标
	/// </summary>
	public UISprite TypeIcon;
	/// <summary>
	/// 升级箭头图标
	/// </summary>
	public UISprite UpIcon;
	/// <summary>
	/// 武将图标
	/// </summary>
	public UISprite Icon;
	/// <summary>
	/// 头像背框
	/// </summary>
	public UISprite IconBack;
	/// <summary>
	/// 武将背框
	/// </summary>
	public UISprite Border;
	/// <summary>
	/// 品质图标
	/// </summary>
	public UISprite PinZhi;
	/// <summary>
	/// 星级
	/// </summary>
	public UISprite Star;
	/// <summary>
	/// 上阵标记
	/// </summary>
	public UISprite BattleFlag;
	/// <summary>
	/// 突破矛
	/// </summary>
	public GameObject BreakStar;
	
	/// <summary>
	/// EquipObj is the parent of the equipment icons; HeroEquips holds one object per equip slot.
	/// </summary>
	public GameObject EquipObj;
	/// <summary>
	/// The array length is set in the inspector and should match the number of equipment positions
	/// shown.
	/// </summary>
	public GameObject[] HeroEquips;
	
	//****养成界面同武将界面的一致
	/// <summary>
	/// 箭头指示灯
	/// </summary>
	public GameObject GOLevelUp;
	/// <summary>
	/// 可以吞的经验物品
	/// </summary>
	public GameObject GOExpItem;
	/// <summary>
	/// 让对象的活性显示不同颜色
	/// </summary>
	public GameObject GOFullExpFlag;
	/// <summary>
	/// 进度条背景
	/// </summary>
	public UISprite SpriteBarBg;
	/// <summary>
	/// 当前进度条
	/// </summary>
	public UISprite SpriteBar;
	/// <summary>
	/// 进度条文字
	/// </summary>
	public UILabel LabelUsedNumber;
	
	void Awake()
	{
		// Registered under its type name on wake.
		SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
}
