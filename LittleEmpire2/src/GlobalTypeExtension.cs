/*
 * Classifies GlobalType ids by the numeric range they fall in and, for the kinds it recognises,
 * looks up display names and quality grades in the game configuration. Every Is* test is an
 * inclusive comparison against a Start/End pair of GlobalType. It therefore works for any int cast
 * to GlobalType, including ids with no named member. GetName and GetQuality try the range tests
 * one branch at a time and then fetch the matching config through App.Game.ConfigureMgr, so a new
 * kind of id needs a range test and a branch in each lookup. The player-model getters pick between
 * the static names by the sex argument alone.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic;

public static class GlobalTypeExtension
{
    /// <summary>
    /// The tavern's two recruitments, by their PBTavernConf id: bronze chests and gold (elite) ones.
    /// </summary>
    public enum ETavern
    {
        DISTAGE = 0,
        ELITESTAGE = 1,
    }

    /// <summary>
    /// Building types by use: the tavern, where heroes are recruited.
    /// </summary>
    public enum EObjType
    {
        /// <summary>
        /// Holds the same value as GlobalType.HeroTavern, so after a cast to int a building id can
        /// be compared with either enum.
        /// </summary>
        RECRUIT = 10000006,
    }

    /// <summary>
    /// These are public static fields, not constants, so any assignment to them changes what
    /// GetUserHeroModuleName, GetUserHeroTextureName and GetUserHeroIconSpriteName return from then
    /// on.
    /// </summary>
    public static string UserMaleModelName = "h_900_model_01";
    public static string UserFemaleMaleModelName = "h_901_model_01";
    public static string UserMaleTextureName = "h_900_texture_01";
    public static string UserFemaleTextureName = "h_901_texture_01";
    public static string UserMaleIconName = "H_900_icon_01";
    public static string UserFemaleIconName = "H_901_icon_01";
    public static bool IsUserMale(this GlobalType type)
    {
        return type == GlobalType.UserMale ? true : false;
    }
    public static bool IsUserFemale(this GlobalType type)
    {
        return type == GlobalType.UserFemale ? true : false;
    }
    /// <summary>
    /// True for every id from 10000000 to 10999999. That span also contains the decoration
    /// sub-range tested by IsDecoBuilding, so Road1 (10500001) passes both tests; test
    /// IsDecoBuilding first wherever decorations must be told apart.
    /// </summary>
    public static bool IsBuilding(this GlobalType type)
    {
        return (int)GlobalType.BuildingStart <= (int)type && (int)type <= (int)GlobalType.BuildingEnd;
    }
    public static bool IsDecoBuilding(this GlobalType type)
    {
        return (int)GlobalType.BuildingDecoStart <= (int)type && (int)type <= (int)GlobalType.BuildingDecoEnd;
    }
    /// <summary>
    /// The range begins at 20000000, the gid that PBViewHeroExtension.IsMainCharacter checks for,
    /// so the player's own hero counts as a hero here too.
    /// </summary>
    public static bool IsHero(this GlobalType type)
    {
        return (int)GlobalType.HeroStart <= (int)type && (int)type <= (int)GlobalType.HeroEnd;
    }
    /// <summary>
    /// The int is cast to GlobalType, which accepts any value, so a raw config id can be tested
    /// without a cast at the call site.
    /// </summary>
    public static bool IsHero(this int type)
    {
        return ((GlobalType)type).IsHero();
    }
    public static bool IsSoldier(this GlobalType type)
    {
        return (int)GlobalType.SoldierStart <= (int)type && (int)type <= (int)GlobalType.SoldierEnd;
    }
    public static bool IsMonster(this GlobalType type)
    {
        return (int)GlobalType.MonsterStart <= (int)type && (int)type <= (int)GlobalType.MonsterEnd;
    }
    public static bool IsRunes(this GlobalType type)
    {
        return (int)GlobalType.RunesStart <= (int)type && (int)type <= (int)GlobalType.RunesEnd;
    }
    /// <summary>
    /// Same cast as the int overload of IsHero: a raw id is tested against 28000000 to 28999999.
    /// </summary>
    public static bool IsHeroSoul(this int type)
    {
        return ((GlobalType)type).IsHeroSoul();
    }
    public static bool IsHeroSoul(this GlobalType type)
    {
        return (int)GlobalType.HeroSoulStart <= (int)type && (int)type <= (int)GlobalType.HeroSoulEnd;
    }
    public static bool IsHeroName(this GlobalType type)
    {
        return (int)GlobalType.HeroNameStart <= (int)type && (int)type <= (int)GlobalType.HeroNameEnd;
    }
    /// <summary>
    /// Equipment and its fragments share the 13 million block and split it at 13500000: 13499999 is
    /// equipment, while 13500000 is a fragment (see IsEquipFragment).
    /// </summary>
    public static bool IsEquip(this GlobalType type)
    {
        return (int)GlobalType.EquipStart <= (int)type && (int)type <= (int)GlobalType.EquipEnd;
    }
    public static bool IsArtifact(this GlobalType type)
    {
        return (int)GlobalType.ArtifactStart <= (int)type && (int)type <= (int)GlobalType.ArtifactEnd;
    }
    public static bool IsArtifactFragment(this GlobalType type)
    {
        return (int)GlobalType.ArtifactFragmentStart <= (int)type && (int)type <= (int)GlobalType.ArtifactFragmentEnd;
    }
    public static bool IsEquipFragment(this GlobalType type)
    {
        return (int)GlobalType.EquipFragmentStart <= (int)type && (int)type <= (int)GlobalType.EquipFragmentEnd;
    }
    public static bool IsScroll(this GlobalType type)
    {
        return (int)GlobalType.ScrollStart <= (int)type && (int)type <= (int)GlobalType.ScrollEnd;
    }
    public static bool IsSkill(this GlobalType type)
    {
        return (int)GlobalType.SkillStart <= (int)type && (int)type <= (int)GlobalType.SkillEnd;
    }
    public static bool IsSkillFragment(this GlobalType type)
    {
        return (int)GlobalType.SkillFragmentStart <= (int)type && (int)type <= (int)GlobalType.SkillFragmentEnd;
    }
    public static bool IsCursadeBuff(this GlobalType type)
    {
        return (int)GlobalType.CursadeBuffStart <= (int)type && (int)type <= (int)GlobalType.CursadeBuffEnd;
    }
    /// <summary>
    /// Covers only 18000000 to 18999999. The task, daily, guild-task and crusade-buff ranges and
    /// the activity ids in the 19 million block are not items by this test.
    /// </summary>
    public static bool IsItem(this GlobalType type)
    {
        return (int)GlobalType.ItemStart <= (int)type && (int)type <= (int)GlobalType.ItemEnd;
    }
    /// <summary>
    /// Gems and gem fragments split the 14 million block at 14500000, the same way equipment splits
    /// at 13500000.
    /// </summary>
    public static bool IsGem(this GlobalType type)
    {
        return (int)GlobalType.GemStart <= (int)type && (int)type <= (int)GlobalType.GemEnd;
    }
    public static bool IsGemFragment(this GlobalType type)
    {
        return (int)GlobalType.GemFragmentStart <= (int)type && (int)type <= (int)GlobalType.GemFragmentEnd;
    }
    /// <summary>
    /// Formations split the 17 million block at 17500000; 17500000 and above is tested by
    /// IsFormationFragment.
    /// </summary>
    public static bool IsFormation(this GlobalType type)
    {
        return (int)GlobalType.FormationStart <= (int)type && (int)type <= (int)GlobalType.FormationEnd;
    }
    public static bool IsFormationFragment(this GlobalType type)
    {
        return (int)GlobalType.FormationFragmentStart <= (int)type && (int)type <= (int)GlobalType.FormationFragmentEnd;
    }
    public static bool IsTaskItem(this GlobalType type)
    {
        return (int)GlobalType.TaskItemStart <= (int)type && (int)type <= (int)GlobalType.TaskItemEnd;
    }
    public static bool IsDailyItem(this GlobalType type)
    {
        return (int)GlobalType.DailyItemStart <= (int)type && (int)type <= (int)GlobalType.DailyItemEnd;
    }
    /// <summary>
    /// Tests the GuildTaskItemStart to GuildTaskItemEnd range, 19200000 to 19299999.
    /// </summary>
    public static bool IsGuideTaskItem(this GlobalType type)
    {
        return (int)GlobalType.GuildTaskItemStart <= (int)type && (int)type <= (int)GlobalType.GuildTaskItemEnd;
    }
    public static bool IsAdventureChapter(this GlobalType type)
    {
        return (int)GlobalType.AdventureChapterStart <= (int)type && (int)type <= (int)GlobalType.AdventureChapterEnd;
    }
    public static bool IsTowerRaid(this GlobalType type)
    {
        return (int)GlobalType.TowerRaidStart <= (int)type && (int)type <= (int)GlobalType.TowerRaidEnd;
    }
    public static bool IsAdventureLevelElite(this GlobalType type)
    {
        return (int)GlobalType.AdventureLevelStartElite <= (int)type && (int)type <= (int)GlobalType.AdventureLevelEndElite;
    }
    public static bool IsAdventureLevel(this GlobalType type)
    {
        return (int)GlobalType.AdventureLevelStart <= (int)type && (int)type <= (int)GlobalType.AdventureLevelEnd;
    }
    /// <summary>
    /// Every currency in the enum falls in this range, from Gold at 98000001 to GEM at 98000024.
    /// </summary>
    public static bool IsPlayerProp(this GlobalType type)
    {
        return (int)GlobalType.PlayerPropStart <= (int)type && (int)type <= (int)GlobalType.PlayerPropEnd;
    }

    /// <summary>
    /// 用来获取3D渲染的玩家英雄模型名
    /// </summary>
    public static string GetUserHeroModuleName(this GlobalType type, int sex)
    {
        // Only sex == 1 selects the male name; any other value, 0 or 2 alike, gives the female
        // one.
        return sex == 1 ? UserMaleModelName : UserFemaleMaleModelName;
    }

    /// <summary>
    /// 用来获取3D渲染的玩家英雄贴图文件名
    /// </summary>
    public static string GetUserHeroTextureName(this GlobalType type, int sex)
    {
        // Uses the same sex rule as the model name: 1 is male and anything else is female.
        return sex == 1 ? UserMaleTextureName : UserFemaleTextureName;
    }

    /// <summary>
    /// 用来获取3D渲染的玩家英雄模型对应的SpriteName
    /// </summary>
    public static string GetUserHeroIconSpriteName(this GlobalType type, int sex)
    {
        // Uses the same sex rule: 1 gives the male icon and any other value gives the female icon.
        return sex == 1 ? UserMaleIconName : UserFemaleIconName;
    }

    public static string GetName(this GlobalType type, int level = 0)
    {
        // Stays string.Empty for any id that no branch handles. This covers heroes, soldiers,
        // buildings and every player property except Gold, Mojo, BindMojo, ArenaScore, GemDust and
        // AlliShopCoin.
        string realName = string.Empty;

        if (type == GlobalType.Gold)
        {
            realName = MultilanguageMgr.GetMutiText("text_475");
        }
        else if (type == GlobalType.Mojo || type == GlobalType.BindMojo)
        {
            realName = MultilanguageMgr.GetMutiText("text_685");
        }
        else if (type == GlobalType.ArenaScore)
        {
            realName = MultilanguageMgr.GetMutiText("text_1694");
        }
        else if (type == GlobalType.GemDust) // 如果是宝石粉末
        {
            realName = MultilanguageMgr.GetMutiText("text_1070");
        }
        else if (type == GlobalType.AlliShopCoin) // 如果是军团币
        {
            realName = MultilanguageMgr.GetMutiText("text_1070");
        }
        else if (type.IsArtifact())
        {
            // These branches read nameId without a null check, so every id that reaches one needs
            // an entry in the config table for its kind.
            var artifactConf = App.Game.ConfigureMgr.GetArtifactConf((int)type);
            realName = MultilanguageMgr.GetMutiText(artifactConf.nameId);
        }
        else if (type.IsEquip())
        {
            var equipConf = App.Game.ConfigureMgr.GetEquipConf((int)type);
            realName = MultilanguageMgr.GetMutiText(equipConf.nameId);
        }
        else if (type.IsEquipFragment())
        {
            var equipFragmentConf = App.Game.ConfigureMgr.GetEquipFragmentConf((int)type);
            realName = MultilanguageMgr.GetMutiText(equipFragmentConf.nameId);
        }
        else if (type.IsItem())
        {
            var PropConf = App.Game.ConfigureMgr.GetItemConf((int)type);
            realName = MultilanguageMgr.GetMutiText(PropConf.nameId);
        }
        else if (type.IsGem())
        {
            var gemConf = App.Game.ConfigureMgr.GetGemConf((int)type);
            realName = MultilanguageMgr.GetMutiText(gemConf.nameId);
        }
        else if (type.IsGemFragment())
        {
            var gemFragmentConf = App.Game.ConfigureMgr.GetGemFragmentConf((int)type);
            realName = MultilanguageMgr.GetMutiText(gemFragmentConf.nameId);
        }
        else if (type.IsArtifactFragment())
        {
            var artifactFragmentConf = App.Game.ConfigureMgr.GetArtifactFragmentConf((int)type);
            realName = MultilanguageMgr.GetMutiText(artifactFragmentConf.nameId);
        }
        else if (type.IsHeroSoul())
        {
            var soulFragmentConf = App.Game.ConfigureMgr.GetSoulConf((int)type);
            realName = MultilanguageMgr.GetMutiText(soulFragmentConf.nameId);
        }
        else if (type.IsScroll())
        {
            var scrollConf = App.Game.ConfigureMgr.GetScrollConf((int)type);
            realName = MultilanguageMgr.GetMutiText(scrollConf.nameId);
        }

        return realName;
    }

    // 获取资源品质
    public static int? GetQuality(this GlobalType type, int level = 0)
    {
        // Stays null for ids outside the handled ranges. It also stays null for equipment,
        // equipment fragments, items and artifact fragments whose config lookups come back empty,
        // so callers must handle null.
        int? quality = null;
        int itemTypeValue = (int)type;

        if (type.IsEquip())
        {
            var equipConf = App.Game.ConfigureMgr.GetEquipConf(itemTypeValue);
            if (equipConf != null)
                quality = equipConf.quality;
        }
        else if (type.IsEquipFragment())
        {
            var equipFragmentConf = App.Game.ConfigureMgr.GetEquipFragmentConf(itemTypeValue);
            // An equipment fragment reports the quality of the equipment named by its equipGid. If
            // the fragment or that equipment has no config, the result stays null.
            var equipConf = equipFragmentConf != null ? App.Game.ConfigureMgr.GetEquipConf(equipFragmentConf.equipGid) : null;
            if (equipConf != null)
                quality = equipConf.quality;
        }
        else if (type.IsItem())
        {
            var propConf = App.Game.ConfigureMgr.GetItemConf(itemTypeValue);
            if (propConf != null)
                quality = propConf.quality;
        }
        else if (type.IsHero())
        {
            // The hero, hero soul, artifact, scroll, gem and gem fragment branches read their
            // configs without a null check, so those ids must have config entries.
            var battleConf = App.Game.ConfigureMgr.GetWarriorConf(itemTypeValue);
            quality = battleConf.GetQuality();
        }
        else if (type.IsHeroSoul())
        {
            var soulFragmentConf = App.Game.ConfigureMgr.GetSoulConf(itemTypeValue);
            // A hero soul reports the quality of the hero it recruits (recruitHeroId), not a field
            // of the soul config. PBViewSoulFragmentExtension.GetQuality, by contrast, reads the
            // soul config's own quality.
            var heroConf = App.Game.ConfigureMgr.GetWarriorConf(soulFragmentConf.recruitHeroId);
            quality = heroConf.GetQuality();
        }
        else if (type.IsArtifact())
        {
            var artifactConf = App.Game.ConfigureMgr.GetArtifactConf(itemTypeValue);
            quality = artifactConf.quality;
        }
        else if (type.IsScroll())
        {
            var scrollConf = App.Game.ConfigureMgr.GetScrollConf(itemTypeValue);
            quality = scrollConf.quality;
        }
        else if (type.IsGem())
        {
            var gemConf = App.Game.ConfigureMgr.GetGemConf(itemTypeValue);
            quality = gemConf.quality;
        }
        else if (type.IsGemFragment())
        {
            var gemFragmentConf = App.Game.ConfigureMgr.GetGemFragmentConf(itemTypeValue);
            // A gem fragment takes the quality of the gem named by its gemGid.
            var gemConf = App.Game.ConfigureMgr.GetGemConf(gemFragmentConf.gemGid);
            quality = gemConf.quality;
        }
        else if (type.IsArtifactFragment())
        {
            var artifactFragmentConf = App.Game.ConfigureMgr.GetArtifactFragmentConf(itemTypeValue);
            // synthesisArtifactGid is first looked up as an artifact and, if no artifact config
            // exists, as a scroll, so a fragment that assembles into a scroll still gets a
            // quality; if neither lookup finds a config, the result stays null.
            var artifactConf = App.Game.ConfigureMgr.GetArtifactConf(artifactFragmentConf.synthesisArtifactGid);
            if (artifactConf != null)
            {
                quality = artifactConf.quality;
            }
            else {
                var scrollConf = App.Game.ConfigureMgr.GetScrollConf(artifactFragmentConf.synthesisArtifactGid);
                if (scrollConf != null) {
                    quality = scrollConf.quality;
                }
            }
        }

        return quality;
    }
}
