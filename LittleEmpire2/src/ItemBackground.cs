/*
 * Tints an item's background UISprite with a color chosen from the item's GlobalType. SetItemType
 * maps fixed currency types to set qualities and heroes to the color of the player's upgrade
 * grade. Hero souls get the quality of the hero they recruit, and any other type gets its quality
 * at the stored level. The sprite is looked up on first use. SetLevel only stores the level, so it
 * must come before SetItemType to affect the color.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.DataSystem;

public class ItemBackground : MonoBehaviour
{
    private UISprite bgSprite;
    /// <summary>
    /// Read only by the last branch of SetItemType, and 0 until SetLevel is called.
    /// </summary>
    private int level;
	
	
	void Awake()
	{
		XDataItemBackground component = this.GetComponent<XDataItemBackground>();
		if (component != null)
		{
			this.enabled = component.enabled;
			// Only this flag is copied; bgSprite is fetched on first use.
			this.QueryPlayerHeroGrade = component.QueryPlayerHeroGrade;
		}
	}
	
    /// <summary>
    /// 是否查询玩家该物品，如果有，将根据玩家武将的进阶等级决定显示颜色，如果没有，将显示灰色
    /// </summary>
    public bool QueryPlayerHeroGrade = true;

    public string SpriteName
    {
        // Empty until SetItemType or SetHeroGrade has fetched the sprite.
        get { return bgSprite == null ? string.Empty : bgSprite.spriteName; }
    }

    public void SetItemType(GlobalType type, bool queryPlayerHeroGrade = false)
    {
        if (bgSprite == null)
        {
            bgSprite = GetComponent<UISprite>();
        }

        if (type == GlobalType.Mojo || type == GlobalType.BindMojo)
        {
            // Mojo and BindMojo share quality 4, Gold uses 2, and PlayerXP, ArenaScore and
            // CrusadeCoin use 3.
            bgSprite.color = UIUtils.GetBackgroundTextureByQuality(4);
        }
        else if (type == GlobalType.Gold)
        {
            bgSprite.color = UIUtils.GetBackgroundTextureByQuality(2);
        }
        else if (type == GlobalType.PlayerXP)
        {
            bgSprite.color = UIUtils.GetBackgroundTextureByQuality(3);
        }
        else if (type == GlobalType.ArenaScore || type == GlobalType.CrusadeCoin)
        {
            bgSprite.color = UIUtils.GetBackgroundTextureByQuality(3);
        }
        else if (type.IsHero())
        {
            int heroGrade = 0;
            // With the flag off, or when the player has no such hero, grade 0's color is used.
            if (QueryPlayerHeroGrade)
            {
                var dataSysWarrior = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR);
                var hero = dataSysWarrior.GetHeroWithSameGid((int)type);
                if (hero != null)
                {
                    heroGrade = (int)hero.upgrade;
                }
            }
            SetHeroGrade(heroGrade);
        }
        else if (type.IsHeroSoul())
        {
			// Chain of lookups: the soul config, then the hero it recruits, then that hero's
			// quality.
			var heroConf = App.Game.ConfigureMgr.GetSoulConf((int)type);
			var heroWarriorId = heroConf.recruitHeroId;
			var bigHeroConf = App.Game.ConfigureMgr.GetWarriorConf(heroWarriorId);
            bgSprite.color = UIUtils.GetBackgroundTextureByQuality(bigHeroConf.GetQuality());
        }
        else
        {
            var quality = type.GetQuality(level);
            // A type with no quality falls back to quality 1.
            bgSprite.color = UIUtils.GetBackgroundTextureByQuality(quality.HasValue ? quality.Value : 1);
        }
    }

    /// <summary>
    /// 设置英雄的进阶等级，该方法不对物品Type进行类型判定，让使用的人自行做判断，这么做的原因是英雄ID跟物品ID的原因
    /// </summary>
    /// <param name="grade"></param>
    public void SetHeroGrade(int grade)
    {
        // bgSprite is fetched here too, so this may be called before SetItemType.
        if (bgSprite == null)
        {
            bgSprite = GetComponent<UISprite>();
        }
        bgSprite.color = UIUtils.GetTextColorByHeroGrade(grade);
    }

    /// <summary>
    /// 设置背景边缘框的颜色
    /// </summary>
    /// <param name="level"></param>
    public void SetLevel(int level)
    {
        this.level = level;
    }
}
