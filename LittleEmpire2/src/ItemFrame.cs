/*
 * Picks the frame sprite of an item icon from its GlobalType and shows item tips on click.
 * SetItemType stores the type and sets the sprite name from a quality. That quality is fixed for
 * currency types, taken from the recruited hero for hero souls, or otherwise the type's quality at
 * the stored level. For heroes it instead tints the sprite with the player's upgrade-grade color
 * and leaves the sprite name as it was. SetItem and SetItemLevel only store values used by OnClick
 * and later SetItemType calls.
 */
using UnityEngine;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI.Components;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2;

public class ItemFrame : MonoBehaviour
{
    private UISprite frameSprite;
    private GlobalType type;
    /// <summary>
    /// Used by the last branch of SetItemType and passed along with the type to the click tips.
    /// </summary>
    private int level;
	
	void Awake()
	{
		XDataItemFrame component = this.GetComponent<XDataItemFrame>();
		if (component != null)
		{
			this.enabled = component.enabled;
			this.QueryPlayerHeroGrade = component.QueryPlayerHeroGrade;
		}
	}

    /// <summary>
    /// 是否查询玩家武将档次，如果查询，能根据玩家档次名自动选择对应的边框背景；否则，将需要人工设定
    /// </summary>
    public bool QueryPlayerHeroGrade = true;

    public string SpriteName
    {
        get { return frameSprite == null ? string.Empty : frameSprite.spriteName; }
    }

    /// <summary>
    /// 通过类型来设置档次背景框
    /// </summary>
    /// <param name="type"></param>
    public void SetItemType(GlobalType type, bool queryPlayerHeroGrade = false)
    {
        this.type = type;
        if (frameSprite == null)
        {
            frameSprite = GetComponent<UISprite>();
        }

        if (type == GlobalType.Mojo || type == GlobalType.BindMojo)
        {
            // Same fixed qualities as the background: Mojo kinds 4, Gold 2, and PlayerXP,
            // ArenaScore and CrusadeCoin 3.
            frameSprite.spriteName = UIUtils.GetSpriteNameByQuality(4);
        }
        else if (type == GlobalType.Gold)
        {
            frameSprite.spriteName = UIUtils.GetSpriteNameByQuality(2);
        }
        else if (type == GlobalType.PlayerXP)
        {
            frameSprite.spriteName = UIUtils.GetSpriteNameByQuality(3);
        }
        else if (type == GlobalType.ArenaScore || type == GlobalType.CrusadeCoin)
        {
            frameSprite.spriteName = UIUtils.GetSpriteNameByQuality(3);
        }
        else if (type.IsHero())
        {
            int heroGrade = 0;
            // With the flag off, or when the hero is not owned, grade 0's color is used.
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
			var heroConf = App.Game.ConfigureMgr.GetSoulConf((int)type);
			var heroWarriorId = heroConf.recruitHeroId;
			var bigHeroConf = App.Game.ConfigureMgr.GetWarriorConf(heroWarriorId);
            // Soul config, then the recruited hero's config, then its quality picks the sprite.
            frameSprite.spriteName = UIUtils.GetSpriteNameByQuality(bigHeroConf.GetQuality());
        }
        else
        {
            var quality = type.GetQuality(level);
            // A type with no quality uses quality 1.
            frameSprite.spriteName = UIUtils.GetSpriteNameByQuality(quality.HasValue ? quality.Value : 1);
        }

        // Asks NGUI to rebuild the widget so the new sprite name is drawn.
        frameSprite.MarkAsChanged();
    }

    /// <summary>
    /// 设置英雄的进阶等级，该方法不对物品Type进行类型判定，让使用的人自行做判断，这么做的原因是英雄ID跟物品ID的原因
    /// </summary>
    /// <param name="grade"></param>
    public void SetHeroGrade(int grade)
    {
        // frameSprite is fetched here too, so this may be called before SetItemType.
        if (frameSprite == null)
        {
            frameSprite = GetComponent<UISprite>();
        }
        frameSprite.color = UIUtils.GetTextColorByHeroGrade(grade);
    }

    /// <summary>
    /// 设置Icon的显示等级
    /// </summary>
    /// <param name="level"></param>
    public void SetItemLevel(int level)
    {
        this.level = level;
    }

    public void SetItem(int type, int lv)
    {
        // Stores values only; the frame sprite does not change until SetItemType is called.
        this.type = (GlobalType)type;
        this.level = lv;
    }
    void OnClick()
    {
        // Uses whichever type and level were stored last, whether by SetItemType, SetItemLevel or
        // SetItem.
        UIUtils.OnIconClickShowTips((int)type, level);
    }
}
