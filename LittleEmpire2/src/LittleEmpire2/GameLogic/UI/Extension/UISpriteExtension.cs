/*
 * Extension methods on NGUI's UISprite that change its tint and pick its image. The gray and flash
 * helpers share the sprite's color: black means gray, red means flashing, and white clears both,
 * so each call overwrites the last. SetSpriteNameByGlobalType tests a GlobalType against its Is*
 * predicates in a fixed order and looks up the matching config through App.Game.ConfigureMgr,
 * using the type cast to int as the id. It then assigns an atlas from UIUtils and an icon name. In
 * most branches a null lookup leaves the sprite as it was.
 */
using System;
using config;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.Extension
{
    public static class UISpriteExtension
    {
        #region Sprite in gray

        /// <summary>
        /// Gray is stored only as a black tint, so this is true only while the color is exactly
        /// Color.black. A sprite flashed red or tinted any other color reports false.
        /// </summary>
        public static bool IsSpriteInGray(this UISprite sprite)
        {
            return sprite.color == Color.black;
        }

        /// <summary>
        /// Turning gray off sets white rather than restoring the earlier color, so a custom tint is
        /// lost after a gray and ungray cycle.
        /// </summary>
        public static void SetSpriteInGray(this UISprite sprite, bool enable = true)
        {
            sprite.color = enable ? Color.black : Color.white;
        }

        #endregion

        #region Sprite in flash

        /// <summary>
        /// Flashing on replaces the black tint, so IsSpriteInGray then returns false. Flashing off
        /// sets white, which also clears gray.
        /// </summary>
        public static void SetSpriteInFlash(this UISprite sprite, bool enable)
        {
            sprite.color = enable ? Color.red : Color.white;
        }

        #endregion

        #region Sprite name

        public static void SetSpriteName(this UISprite sprite, string name)
        {
            sprite.spriteName = name;
            // SetDirty marks the widget for a geometry rebuild, so the new name is drawn on the
            // next update.
            sprite.SetDirty();
        }

        #endregion

        #region Sprite icon

        /// <summary>
        /// The branches are tested in order and the first match wins, so a type that passes more
        /// than one predicate is drawn by the earliest branch. Only the player-prop branch uses
        /// fixed sprite names; every other branch reads the icon from config.
        /// </summary>
        public static void SetSpriteNameByGlobalType(this UISprite sprite, GlobalType type)
        {
            // Logs on every call, including types that match no branch.
            Debug.Log("--> type:" + type);
            if (type.IsEquip())
            {
                PBEquipConf conf = App.Game.ConfigureMgr.GetEquipConf((int)type);
                if (conf != null)
                {
                    // The atlas is set before the icon name, so the name refers to a sprite in
                    // that atlas.
                    sprite.atlas = UIUtils.IconAtlas;
                    sprite.spriteName = conf.icon;
                }
                else
                {
                }
            }
            else if (type.IsEquipFragment())
            {
                PBEquipFragmentConf conf = App.Game.ConfigureMgr.GetEquipFragmentConf((int)type);
                // The fragment's own config supplies no icon here. Its equipGid points to an
                // equipment config, whose icon is shown, and that config is looked up only when
                // the fragment config exists.
                var equipConf = conf != null ? App.Game.ConfigureMgr.GetEquipConf(conf.equipGid) : null;
                if (conf != null)
                {
                    sprite.atlas = UIUtils.IconAtlas;
                    sprite.spriteName = equipConf.icon;
                }
                else
                {
                }
            }
            else if (type.IsArtifact())
            {
                PBArtifactConf conf = App.Game.ConfigureMgr.GetArtifactConf((int)type);
                if (conf != null)
                {
                    sprite.atlas = UIUtils.ArtifactAtlas;
                    sprite.spriteName = conf.icon;
                }
                else
                {
                }
            }
            else if (type.IsSkill())
            {
                PBSkillConf conf = App.Game.ConfigureMgr.GetSkillConf((int)type);
                if (conf != null)
                {
                    sprite.atlas = UIUtils.SkillAtlas;
                    sprite.spriteName = conf.icon;
                }
                else
                {
                }
            }
            else if (type.IsArtifactFragment())
            {
                PBArtifactFragmentConf conf = App.Game.ConfigureMgr.GetArtifactFragmentConf((int)type);
                if (conf != null)
                {
                    sprite.atlas = UIUtils.ArtifactAtlas;
                    sprite.spriteName = conf.icon;
                    // A positive cutId passes the sprite by ref to
                    // UIUtils.ChangeArtifactIconByIndex after the plain icon is set. Zero or
                    // negative keeps the plain artifact icon.
                    if (conf.cutId > 0)
                    {
                        UIUtils.ChangeArtifactIconByIndex(ref sprite, conf.cutId);
                    }
                }
                else
                {
                }
            }
            else if (type.IsItem())
            {
                PBItemConf conf = App.Game.ConfigureMgr.GetItemConf((int)type);
                if (conf != null)
                {
                    sprite.atlas = UIUtils.ItemAtlas;
                    sprite.spriteName = conf.icon;
                }
                else
                {
                }
            }
            else if (type.IsGem())
            {
                PBGemConf conf = App.Game.ConfigureMgr.GetGemConf((int)type);
                if (conf != null)
                {
                    sprite.atlas = UIUtils.IconAtlas;
                    sprite.spriteName = conf.icon;
                }
                else
                {
                }
            }
            else if (type.IsGemFragment())
            {
                PBGemFragmentConf conf = App.Game.ConfigureMgr.GetGemFragmentConf((int)type);
                // Works like the equipment fragment branch: the gem named by gemGid supplies the
                // icon, and it is looked up only when the fragment config exists.
                PBGemConf gemConf = conf != null ? App.Game.ConfigureMgr.GetGemConf(conf.gemGid) : null;
                if (conf != null)
                {
                    sprite.atlas = UIUtils.IconAtlas;
                    sprite.spriteName =gemConf.icon;
                }
                else
                {
                }
            }
            else if (type.IsScroll())
            {
                PBScrollConf conf = App.Game.ConfigureMgr.GetScrollConf((int)type);
                if (conf != null)
                {
                    sprite.atlas = UIUtils.ArtifactAtlas;
                    sprite.spriteName = conf.icon;
                }
                else
                {
                }
            }
            else if (type.IsPlayerProp())
            {
                // The common UI atlas is set before the prop is checked. A player prop not listed
                // below therefore changes only the atlas and keeps its old sprite name.
                sprite.atlas = UIUtils.UICommonAtlas;
                if (type.Equals(GlobalType.Gold))
                {
                    sprite.spriteName = "ui_common_icon_money";
                }
                else if (type.Equals(GlobalType.Mojo) || type.Equals(GlobalType.BindMojo))
                {
                    sprite.spriteName = "ui_common_icon_mojo";
                }
                else if (type.Equals(GlobalType.ArenaScore))
                {
                    sprite.spriteName = "ui_common_icon_pvp_medal";
                }
                else if (type.Equals(GlobalType.CrusadeCoin))
                {
                    sprite.spriteName = "ui_common_icon_expedition";
                }
                else if (type.Equals(GlobalType.GemDust))
                {
                    // GemDust is the only listed prop taken from the icon atlas, so it overrides
                    // the atlas set above.
                    sprite.atlas = UIUtils.IconAtlas;
                    sprite.spriteName = "icon_item_16";
                }
                else if (type.Equals(GlobalType.HeroMedal))
                {
                    sprite.spriteName = "ui_common_icon_hero_medal";
                }
                else if (type.Equals(GlobalType.PlayerXP))
                {
                    sprite.atlas = UIUtils.UICommonAtlas;
                    sprite.spriteName = "ui_common_icon_star_jianyan1";
                }
                else if (type.Equals(GlobalType.Stamina))
                {
                    sprite.atlas = UIUtils.UICommonAtlas;
                    sprite.spriteName = "ui_common_icon_hp";
                }
                else if (type.Equals(GlobalType.SeltenorCoin))
                {
                    sprite.atlas = UIUtils.UICommonAtlas;
                    sprite.spriteName = "ui_common_icon_shenqihuobi";
                }
                else
                {
                }
            }
            else if (type.IsHero())
            {
                // With no head atlas loaded, hero icons are skipped and the sprite is left
                // unchanged.
                if (UIUtils.HeadAtlas != null)
                {
                    // The atlas is assigned before the config lookup, so a missing warrior config
                    // leaves the head atlas with the old sprite name.
                    sprite.atlas = UIUtils.HeadAtlas;
                    PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf((int)type);
                    if (conf != null)
                    {
                        // The main character's icon comes from the viewed user's sex through
                        // GetUserHeroIconName, not from conf.icon, so the same GID can show
                        // different heads.
                        if (conf.IsMainCharacter())
                        {
                            sprite.spriteName = UIUtils.GetUserHeroIconName(App.Game.DataSysMgr.DataSysUser.ViewUser.userInfo.sex);
                        }
                        else
                        {
                            sprite.spriteName = conf.icon;
                        }
                    }
                    else
                    {
                    }
                }
                else
                {
                }
            }
            else if (type.IsHeroSoul())
            {
                if (UIUtils.HeadAtlas != null)
                {
                    PBSoulFragmentConf conf = App.Game.ConfigureMgr.GetSoulConf((int)type);
                    if (conf != null)
                    {
                        // A soul config names its hero through recruitHeroId. Unlike the hero
                        // branch, the atlas is set only after that warrior config is found.
                        PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(conf.recruitHeroId);
                        if (warriorConf != null)
                        {
                            sprite.atlas = UIUtils.HeadAtlas;
                            if (warriorConf.IsMainCharacter())
                            {
                                sprite.spriteName = UIUtils.GetUserHeroIconName(App.Game.DataSysMgr.DataSysUser.ViewUser.userInfo.sex);
                            }
                            else
                            {
                                sprite.spriteName = warriorConf.icon;
                            }
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                    }
                }
                else
                {
                }
            }
            else
            {
            }
        }

        #endregion
    }
}
