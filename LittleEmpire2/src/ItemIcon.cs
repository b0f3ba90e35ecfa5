/*
 * Shows the icon for a GlobalType on this object's UISprite through the SetSpriteNameByGlobalType
 * extension. Before the first use, CopyFieldIfNotYet takes atlases from an XDataItemIcon on the
 * object if present, caches the sprite and hands the atlases to UIUtils.SetAtlas. The fieldCopied
 * flag limits this setup to a single run.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;

/// <summary>
/// 将物品进行整合，URL字符串方便管理含有图标的类型
/// <para>物品：如果IsHero是True，则指向hero栏，否则指向Item栏，不含铜币，金币的物品</para>
/// <para>货币：Mojo，Bind，Support，含于Icon栏</para>
/// <para>数值：包括Gold，Command，NobilityNext，HonorNext,含于Icon栏</para>
/// </summary>
public class ItemIcon : MonoBehaviour {		
	/// <summary>
	/// 需要公共sprite请在此链接设置
	/// </summary>
	public UIAtlas AtlasUICommon;

	/// <summary>
	/// 武将头像sprite集合
	/// </summary>
	public UIAtlas AtlasHead;

	/// <summary>
	/// 玩法物品休息你sprite集合
	/// </summary>
	public UIAtlas AtlasItem;

    /// <summary>
    /// 装备图标sprite集合
    /// </summary>
    public UIAtlas AtlasArtifact;

	/// <summary>
	/// 技能图标sprite集合
	/// </summary>
	public UIAtlas AtlasSkill;

	/// <summary>
	/// 建筑 货币 属性图标sprite集合
	/// </summary>
	public UIAtlas AtlasIcon;

	/// <summary>
	/// 头像sprite
	/// </summary>
	private UISprite iconSprite;
	
	/// <summary>
	/// Lets SetIconType do the setup itself when it runs before Awake, without the setup repeating
	/// afterwards.
	/// </summary>
	private bool fieldCopied;
	
	void Awake()
	{	
		CopyFieldIfNotYet();
	}
	
	void CopyFieldIfNotYet()
	{
		if (!fieldCopied)
		{	
			XDataItemIcon component = this.GetComponent<XDataItemIcon>();
			if (component != null)
			{
				this.enabled = component.enabled;
				
				this.AtlasUICommon = component.AtlasUICommon;
				this.AtlasHead = component.AtlasHead;
				this.AtlasItem = component.AtlasItem;
				this.AtlasArtifact = component.AtlasArtifact;
				this.AtlasSkill = component.AtlasSkill;
				this.AtlasIcon = component.AtlasIcon;
			}

			this.iconSprite = GetComponent<UISprite>();
			
			fieldCopied = true;
			// Passes this icon's atlases on even when no XData component exists, using the
			// inspector values.
			UIUtils.SetAtlas(AtlasUICommon, AtlasHead, AtlasItem, AtlasArtifact, AtlasSkill, AtlasIcon);
		}
	}

	/// <summary>
	/// 设置icon类型
	/// </summary>
	/// <param name="type">主键ID</param>
    /// <param name="level">比如英雄头像的外边框需要等级区分的，就需要这个</param>
	public void SetIconType(GlobalType type, int level = 0)
	{
		CopyFieldIfNotYet();

		if (this.iconSprite == null)
		{
			this.iconSprite = GetComponent<UISprite>();
		}

        this.iconSprite.SetSpriteNameByGlobalType(type);
    }
}
