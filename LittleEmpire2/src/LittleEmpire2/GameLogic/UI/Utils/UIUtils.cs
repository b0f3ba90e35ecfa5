/*
 * Static helpers for NGUI screens. They turn config ids, qualities, grades and stars into sprite
 * names, colours and localised text, fill a reward icon's sprites and labels, and open frames for
 * tips, purchases and task links. Most lookups index the static tables declared at the top of the
 * class and clamp only at the upper end, so indices must not be negative. Grades run 0 to 13 in
 * bands that start at 0, 1, 4, 8 and 13, and GetEquipGrade, GetUpgradeName, GetHeroGradePostfix
 * and the grade tables all follow these bands. SetAtlas must run before SetIconFrame can change
 * anything. Frame-opening helpers write static or instance fields on the target frame before
 * activating it, because the frame reads them when it opens.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using view;
using config;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.Conf;
using System.Text;
using System;
using System.Text.RegularExpressions;

namespace LittleEmpire2.GameLogic.UI.Utils
{
    /// <summary>
    /// Every member of this class is static, so all callers share one set of atlases and lookup
    /// tables.
    /// </summary>
    public class UIUtils
    {
        public const int MAX_USER_NAME_LENGTH = 12;
        public const int MIN_USER_NAME_LENGTH = 4;

        /// <summary>
        /// Bracketed hex tags that NGUI labels read as an inline colour change. A caller that tints
        /// only part of a string closes the tag with "[-]", as GetEquipAttrs does with its own
        /// orange tag.
        /// </summary>
        private const string Color16_White = "[ffffff]";
        private const string Color16_Green = "[72BF0A]";
        private const string Color16_Blue = "[62BBE0]";
        private const string Color16_Purple = "[C754CE]";

        /// <summary>
        /// These stay null until SetAtlas assigns them. SetIconFrame reads them when it picks the
        /// atlas for each sprite.
        /// </summary>
        public static UIAtlas UICommonAtlas;
        public static UIAtlas HeadAtlas;
        public static UIAtlas ItemAtlas;
        public static UIAtlas ArtifactAtlas;
        public static UIAtlas SkillAtlas;
        public static UIAtlas IconAtlas;
        /// <summary>
        /// Ids that IsPurchaseCards treats as purchase cards. This is a List, so Contains checks
        /// the six entries one by one, and a duplicate added by a caller would not change the
        /// result.
        /// </summary>
        private static List<int> purchaseCardsIndex = new List<int>() { 1, 2, 5, 8, 12, 14 };

        #region 颜色索引
        /// <summary>
        /// Each channel is a 0 to 255 value divided by 255f, which maps it into Unity's 0 to 1
        /// float range. For example, 114 / 255f is about 0.447. TextOrange below gives its channels
        /// directly as floats.
        /// </summary>
        private static Color TextWhite = new Color(255 / 255f, 255 / 255f, 255 / 255f);
        private static Color TextGreen = new Color(114 / 255f, 191 / 255f, 10 / 255f);
        private static Color TextBlue = new Color(98 / 255f, 187 / 255f, 224 / 255f);
        private static Color TextPurple = new Color(199 / 255f, 84 / 255f, 206 / 255f);
        private static Color TextOrange = new Color(1f, 0.647058845f, 0f);


        /// <summary>
        /// Static fields are initialised in source order. These copies and the colour arrays below
        /// read the Text colours, so they must stay below them. Color is a struct, so each one is a
        /// copy.
        /// </summary>
        private static Color TextureWhite = TextWhite;
        private static Color TextureGreen = TextGreen;
        private static Color TextureBlue = TextBlue;
        private static Color TexturePurple = TextPurple;
        private static Color TextureOrange = TextOrange;
        /// <summary>
        /// TextureRed has no Text counterpart. It is also the top entry of QualityTextColors and
        /// GradeTextColors and the colour GetQualityColor returns for quality 6.
        /// </summary>
        private static Color TextureRed = new Color(1f, 0.27450982f, 0);


        /// <summary>
        /// Six frame names from index 0 to 5. Quality lookups subtract one, so quality 1 gives
        /// white and quality 6 gives red. The star lookup and GetSpriteFrameNameByHeroQuality index
        /// without subtracting, so star or quality 0 gives white there.
        /// </summary>
        private static string[] HeroQualityFrameSpriteNames = new string[]
        {
            "ui_common_item_frame_white",
            "ui_common_item_frame_green",
            "ui_common_item_frame_skyblue",
            "ui_common_item_frame_orchid",
            "ui_common_item_frame_orange",
            "ui_common_item_frame_red"
        };

        /// <summary>
        /// Entry 0 is empty, so refine level 0 shows no icon. Levels 1 to 8 map to their own icon,
        /// and GetEquipRefineICONByLevel sends any level above 8 to the last one.
        /// </summary>
        private static string[] EquipRefineIconNames = new string[]
        {
            string.Empty,
            "ui_panel_icon_jinlian1",
            "ui_panel_icon_jinlian2",
            "ui_panel_icon_jinlian3",
            "ui_panel_icon_jinlian4",
            "ui_panel_icon_jinlian5",
            "ui_panel_icon_jinlian6",
            "ui_panel_icon_jinlian7",
            "ui_panel_icon_jinlian8",
        };

        /// <summary>
        /// Six equip-slot icons indexed from 0. Slots 3 and 4 share the same sprite name, and any
        /// index above 5 clamps to the last entry.
        /// </summary>
        private static string[] HeroEquipIconNames = new string[]
        {
            "ui_common_icon_wuqi",
            "ui_common_icon_zhuangbei",
            "ui_common_icon_toukui",
            "ui_common_icon_jiezhi",
            "ui_common_icon_jiezhi",
            "ui_common_icon_shenqi",
        };

        /// <summary>
        /// Ten alliance level icons. GetAllianceLevelIconByLevel indexes this table directly, so
        /// level 0 takes the first entry and any level of 9 or more takes the last.
        /// </summary>
        private static string[] AllianceLevelIconNames = new string[] 
        {
            "ui_common_item_juntuan01",
            "ui_common_item_juntuan02",
            "ui_common_item_juntuan03",
            "ui_common_item_juntuan04",
            "ui_common_item_juntuan05",
            "ui_common_item_juntuan06",
            "ui_common_item_juntuan07",
            "ui_common_item_juntuan08",
            "ui_common_item_juntuan09",
            "ui_common_item_juntuan10"
        };

        /// <summary>
        /// Six colours in the same order as HeroQualityFrameSpriteNames.
        /// GetBackgroundTextureByQuality reads them with quality minus one, so quality 1 is white
        /// and quality 6 is red.
        /// </summary>
        private static Color[] BackgroundTextureColor = new Color[]
        {
            TextureWhite,
            TextureGreen,
            TextureBlue,
            TexturePurple,
            TextureOrange,
            TextureRed
        };

        /// <summary>
        /// Grade-indexed tables cover grades 0 to 13: 0 white, 1-3 green, 4-7 blue, and 8 upward
        /// purple. Lookups clamp only at the upper end, so the grade must not be negative.
        /// </summary>
        private static Color[] BackgroundTextureColorsOfGrade = new Color[]
        {
            TextureWhite,
            TextureGreen,
            TextureGreen,
            TextureGreen,
            TextureBlue,
            TextureBlue,
            TextureBlue,
            TextureBlue,
            TexturePurple,
            TexturePurple,
            TexturePurple,
            TexturePurple,
            TexturePurple,
            TexturePurple
        };

        /// <summary>
        /// Indexed directly by quality, so entries 0 and 1 are both white and quality 2 starts
        /// green. This differs from the quality-minus-one lookups that use
        /// HeroQualityFrameSpriteNames.
        /// </summary>
        private static Color[] QualityTextColors = new Color[]
        {
            TextWhite,
            TextWhite,
            TextureGreen,
            TextBlue,
            TextPurple,
            TextOrange,
            TextureRed
        };

        /// <summary>
        /// Follows the same grade bands as the other grade tables, except that entry 13 is red
        /// instead of purple. Grades of 13 and above therefore get red text but a purple frame.
        /// </summary>
        private static Color[] GradeTextColors = new Color[]
        {
            TextWhite,
            TextGreen,
            TextGreen,
            TextGreen,
            TextBlue,
            TextBlue,
            TextBlue,
            TextBlue,
            TextPurple,
            TextPurple,
            TextPurple,
            TextPurple,
            TextPurple,
            TextureRed
        };

        private static string[] QulaityFrameSpriteNames =
        {
           "panel_white",
           "panel_white",
           "panel_white",
           "panel_blue",
           "panel_purple",
           "panel_player",
        };

        /// <summary>
        /// Fourteen frame names covering grades 0 to 13 by band. Grades above 13 clamp to the last
        /// purple entry.
        /// </summary>
        private static string[] GradeFrameSpriteNames =
        {
            "panel_white",
            "panel_green",
            "panel_green",
            "panel_green",
            "panel_blue",
            "panel_blue",
            "panel_blue",
            "panel_blue",
            "panel_purple",
            "panel_purple",
            "panel_purple",
            "panel_purple",
            "panel_purple",
            "panel_purple",
        };

        /// <summary>
        /// The band starts (grades 0, 1, 4, 8 and 13) hold the literal string "null", which is an
        /// ordinary sprite name and not a null reference. Each step inside a band gets a numbered
        /// decoration. Example: grade 6 is the second step of the blue band and gives
        /// "icon_equiplan2".
        /// </summary>
        private static string[] DecorationSpriteNames =
        {
            "null",
            "null",
            "icon_equiplv1",
            "icon_equiplv2",
            "null",
            "icon_equiplan1",
            "icon_equiplan2",
            "icon_equiplan3",
            "null",
            "icon_equipzi1",
            "icon_equipzi2",
            "icon_equipzi3",
            "icon_equipzi4",
            "null",
        };

        /// <summary>
        /// Seven star sprites, where star 0 takes the first and any star of 6 or more takes the
        /// last.
        /// </summary>
        private static string[] HeroStarSpriteNames = new string[]
        {
            "icon_b",
            "icon_a",
            "icon_aa",
            "icon_aaa",
            "icon_s",
            "icon_ss",
            "icon_sss",
        };

        /// <summary>
        /// Uses the same band names that GetBackgroundNameByQuality returns for qualities 1 to 4,
        /// spread over grades 0 to 13.
        /// </summary>
        private static string[] GradeBackgroundSpriteNames = new string[]
        {
            "icon_baidi",
            "icon_lvdi",
            "icon_lvdi",
            "icon_lvdi",
            "icon_landi",
            "icon_landi",
            "icon_landi",
            "icon_landi",
            "icon_zidi",
            "icon_zidi",
            "icon_zidi",
            "icon_zidi",
            "icon_zidi",
            "icon_zidi"
        };

        /// <summary>
        /// The last entry is empty, so GetSpriteCardNameByHeroGrade returns an empty sprite name
        /// for grade 13 and above.
        /// </summary>
        private static string[] GradeCardSpriteNames =
        {
            "card_white",
            "card_green",
            "card_green",
            "card_green",
            "card_blue",
            "card_blue",
            "card_blue",
            "card_blue",
            "card_purple",
            "card_purple",
            "card_purple",
            "card_purple",
            "card_purple",
            string.Empty
        };

        /// <summary>
        /// Indexed directly by quality. Quality 0 gives the literal "null" name, quality 1 is
        /// white, and qualities 4 to 6 are all purple.
        /// </summary>
        private static string[] QualityCardSpriteNames =
        {
            "null",
            "card_white",
            "card_green",
            "card_blue",
            "card_purple",
            "card_purple",
            "card_purple",            
        };

        /// <summary>
        /// First grade of each colour band (white, green, blue, purple, and 13 upward). The final
        /// int.MaxValue is the sentinel that stops the scan in GetHeroGradePostfix. These starts
        /// match the bases GetEquipGrade uses for qualities 1 to 4.
        /// </summary>
        private static int[] ColorUpgradeLevel = new int[] 
        {
            0,
            1,
            4,
            8,
            13,
            int.MaxValue
        };
        #endregion

        /// <summary>
        /// Assigns all six atlases in one call. A later call replaces them for the sprites set
        /// after it. A sprite that already received an atlas reference keeps that reference.
        /// </summary>
        public static void SetAtlas(UIAtlas uiAtlas, UIAtlas headAtlas, UIAtlas itemAtlas, UIAtlas artifactAtlas, UIAtlas skillAtlas, UIAtlas iconAtlas)
        {
            UICommonAtlas = uiAtlas;
            HeadAtlas = headAtlas;
            ItemAtlas = itemAtlas;
            ArtifactAtlas = artifactAtlas;
            SkillAtlas = skillAtlas;
            IconAtlas = iconAtlas;
        }

        #region 改变圣物图标
        /// <summary>
        /// Draws one cell of a 3x3 sprite sheet whose cells are 25 units wide by trimming the UV
        /// rect on all four sides. iconIndex is 1-based and 0 leaves the sprite untouched. Example:
        /// iconIndex 5 becomes cell 4, so column 1 and row 1, with 1 cell trimmed on each side,
        /// giving offsets 25, 25, 25, 25.
        /// </summary>
        public static void ChangeArtifactIconByIndex(ref UISprite icon, int iconIndex)
        {
            // Index 0 means the sprite is not cut into cells, so the UV rect is left exactly as it
            // was.
            if (iconIndex == 0) return;
            int rowLength = 3;
            float onceIconWidth = 25;
            // Turns the 1-based index into a 0-based cell number, so that modulo and division give
            // the column and row.
            iconIndex--;

            // Example: cell 7 gives column 1, and the row below is 7 / 3 = 2.
            float columnIdx = iconIndex % rowLength;
            // iconIndex / rowLength is integer division done before the float conversion, so
            // rowIdx is always a whole row number.
            float rowIdx = iconIndex / rowLength;

            // right and bottom count the cells that lie past this one in its row and column.
            // Example: cell 0 gives right 2 and bottom 2, so the trims are 0, 0, 50 and 50.
            float right = rowLength - 1 - columnIdx;
            float bottom = rowLength - 1 - rowIdx;

            // Each cell count is multiplied by 25 and cast to int before it is passed on as the
            // left, top, right and bottom trim.
            icon.ChangeUVRectOffset((int)(columnIdx * onceIconWidth), (int)(rowIdx * onceIconWidth),
                                    (int)(right * onceIconWidth), (int)(bottom * onceIconWidth));
        }
        #endregion

        /// <summary>
        /// Gives the sprite name for a user avatar id. Casting the id to GlobalType lets the
        /// extension method classify it by its value.
        /// </summary>
        public static string GetUserIcon(int iconId)
        {
            // Hero ids take the icon from their warrior config and give an empty string if that
            // config is missing. Every other id goes to the avatar table.
            if (GlobalTypeExtension.IsHero((GlobalType)iconId))
            {
                // A hero id that has no warrior config falls through to the empty return below. It
                // never reaches the avatar table.
                PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(iconId);
                if (conf == null)
                    return string.Empty;
                return conf.icon;
            }
            // Any id that is not a hero gets its name from ConfigureMgr, whatever kind of id it
            // is.
            return App.Game.ConfigureMgr.GetAvatarIconName(iconId);
        }

        #region 从配置id获取对应的字符串
        /// <summary>
        /// Returns the icon for everything above the last digit. Example: 37 gives "icon_3", 137
        /// gives "icon_13", and anything below 10 gives an empty string.
        /// </summary>
        public static string GetNoFirstIcon(int i)
        {
            // Negative values are also below 10, so they also give an empty string.
            if (i < 10) return string.Empty;
            else return "icon_" + (i / 10);
        }

        /// <summary>
        /// Example: 37 gives "icon_7". C# remainder keeps the sign, so -3 gives "icon_-3".
        /// </summary>
        public static string GetNoSecIcon(int i)
        {
            // Pairs with GetNoFirstIcon. Between them, 37 is drawn as "icon_3" followed by
            // "icon_7".
            int lastDigit = i % 10;
            return "icon_" + lastDigit;
        }
        #endregion 

        #region 品质星星
        /// <summary>
        /// Clears the parent first and then adds quality + 1 stars, centred 20 units apart, with
        /// qualities 4 and 5 both giving five. Any other quality leaves the parent empty.
        /// </summary>
        public static void CreateStarsByQuality(int quality, Transform parent, GameObject starTemplate, float starDisRate)
        {
            // The parent is cleared before stars are added, so calling this again on the same
            // parent replaces the old stars instead of stacking new ones on top.
            NGUITools.DestroyChildren(parent);
            // Offsets are spaced 20 units apart and centred on 0. Example: quality 3 places four
            // stars at -30, -10, 10 and 30.
            switch (quality)
            {
                case 1:
                    AddStar(new Vector3(-10, 0, 0), parent, starTemplate, starDisRate);
                    AddStar(new Vector3(10, 0, 0), parent, starTemplate, starDisRate);
                    break;
                case 2:
                    AddStar(new Vector3(-20, 0, 0), parent, starTemplate, starDisRate);
                    AddStar(new Vector3(0, 0, 0), parent, starTemplate, starDisRate);
                    AddStar(new Vector3(20, 0, 0), parent, starTemplate, starDisRate);
                    break;
                case 3:
                    AddStar(new Vector3(-30, 0, 0), parent, starTemplate, starDisRate);
                    AddStar(new Vector3(-10, 0, 0), parent, starTemplate, starDisRate);
                    AddStar(new Vector3(10, 0, 0), parent, starTemplate, starDisRate);
                    AddStar(new Vector3(30, 0, 0), parent, starTemplate, starDisRate);
                    break;
                case 4:
                case 5:
                    AddStar(new Vector3(-40, 0, 0), parent, starTemplate, starDisRate);
                    AddStar(new Vector3(-20, 0, 0), parent, starTemplate, starDisRate);
                    AddStar(new Vector3(0, 0, 0), parent, starTemplate, starDisRate);
                    AddStar(new Vector3(20, 0, 0), parent, starTemplate, starDisRate);
                    AddStar(new Vector3(40, 0, 0), parent, starTemplate, starDisRate);
                    break;
            }

        }
        /// <summary>
        /// Setting parent keeps the world transform, so scale is reset to one. starDisRate scales
        /// only the x spacing.
        /// </summary>
        private static void AddStar(Vector3 pos, Transform parent, GameObject starTemplate, float starDisRate)
        {
            // Each star is a fresh clone of the template. The template can stay inactive in the
            // scene, because every clone is switched on right away.
            GameObject star = UnityEngine.Object.Instantiate(starTemplate) as GameObject;
            // Activated before it is parented, so the clone is visible as soon as it joins the
            // hierarchy.
            star.SetActive(true);
            star.transform.parent = parent;
            star.transform.localScale = Vector3.one;
            // Only x is scaled. Example: a rate of 1.5 moves the star at -40 to -60 and leaves y
            // and z unchanged.
            star.transform.localPosition = new Vector3(pos.x * starDisRate, pos.y, pos.z);
        }
        #endregion

        #region 从品质id获取品质名称、文本颜色、框的颜色
        /// <summary>
        /// Qualities 4 and 5 share one name. Other values give an empty string.
        /// </summary>
        public static string GetQualityColorName(int quality)
        {
            // These are the same text keys that GetUpgradeName uses for band starts. Quality 1
            // matches upgrade 0, quality 2 matches upgrade 1, quality 3 matches upgrade 4, and
            // qualities 4 and 5 match upgrade 8.
            string nameString = string.Empty;
            switch (quality)
            {
                case 1:
                    nameString = MultilanguageMgr.GetMutiText("text_1107");
                    break;
                case 2:
                    nameString = MultilanguageMgr.GetMutiText("text_1102");
                    break;
                case 3:
                    nameString = MultilanguageMgr.GetMutiText("text_1103");
                    break;
                case 4:
                case 5:
                    nameString = MultilanguageMgr.GetMutiText("text_1104");
                    break;
            }
            return nameString;
        }

        /// <summary>
        /// Upgrade counts up from 0. Each colour band starts at a plain name, then adds "+n".
        /// Values above 12 give an empty string.
        /// </summary>
        public static string GetUpgradeName(int Upgrade)
        {
            // The band starts 0, 1, 4 and 8 match ColorUpgradeLevel. The "+n" suffix is the step
            // within the band, with no leading space. Example: 10 gives the text for key text_1104
            // plus "+2".
            string nameString = string.Empty;
            switch (Upgrade)
            {
                case 0:
                    nameString = MultilanguageMgr.GetMutiText("text_1107");
                    break;
                case 1:
                    nameString = MultilanguageMgr.GetMutiText("text_1102");
                    break;
                case 2:
                    nameString = MultilanguageMgr.GetMutiText("text_1102") + "+1";
                    break;
                case 3:
                    nameString = MultilanguageMgr.GetMutiText("text_1102") + "+2";
                    break;
                case 4:
                    nameString = MultilanguageMgr.GetMutiText("text_1103");
                    break;
                case 5:
                    nameString = MultilanguageMgr.GetMutiText("text_1103") + "+1";
                    break;
                case 6:
                    nameString = MultilanguageMgr.GetMutiText("text_1103") + "+2";
                    break;
                case 7:
                    nameString = MultilanguageMgr.GetMutiText("text_1103") + "+3";
                    break;
                case 8:
                    nameString = MultilanguageMgr.GetMutiText("text_1104");
                    break;
                case 9:
                    nameString = MultilanguageMgr.GetMutiText("text_1104") + "+1";
                    break;
                case 10:
                    nameString = MultilanguageMgr.GetMutiText("text_1104") + "+2";
                    break;
                case 11:
                    nameString = MultilanguageMgr.GetMutiText("text_1104") + "+3";
                    break;
                case 12:
                    nameString = MultilanguageMgr.GetMutiText("text_1104") + "+4";
                    break;
            }
            return nameString;
        }

        /// <summary>
        /// Maps the listed ids to their localised names. 98000002 and 98000003 share one text. Any
        /// id not listed, such as 98000007, gives an empty string.
        /// </summary>
        public static string GetConsumableItemsString(int id)
        {
            string nameString = string.Empty;
            switch (id)
            {
                case 98000001:
                    nameString = MultilanguageMgr.GetMutiText("text_1692");
                    break;
                case 98000002:
                case 98000003:
                    nameString = MultilanguageMgr.GetMutiText("text_1693");
                    break;
                case 98000004:
                    nameString = MultilanguageMgr.GetMutiText("text_1696");
                    break;
                case 98000005:
                    nameString = MultilanguageMgr.GetMutiText("text_1699");
                    break;
                case 98000006:
                    nameString = MultilanguageMgr.GetMutiText("text_1700");
                    break;
                case 98000008:
                    nameString = MultilanguageMgr.GetMutiText("text_1698");
                    break;
                case 98000009:
                    nameString = MultilanguageMgr.GetMutiText("text_1694");
                    break;
                case 98000010:
                    nameString = MultilanguageMgr.GetMutiText("text_1697");
                    break;
                case 98000016:
                    nameString = MultilanguageMgr.GetMutiText("text_1695");
                    break;
                case 98000017:
                    nameString = MultilanguageMgr.GetMutiText("text_2345");
                    break;
            }
            return nameString;
        }

        /// <summary>
        /// NGUI colour tags holding the same RGB values as the Text colours. Qualities 4 and 5
        /// share purple, and unknown values stay white.
        /// </summary>
        public static string GetQualityColor16String(int quality)
        {
            // Starts as white, so unlisted qualities need no default branch.
            string colorString = Color16_White;
            switch (quality)
            {
                case 1:
                    colorString = Color16_White;
                    break;
                case 2:
                    colorString = Color16_Green;
                    break;
                case 3:
                    colorString = Color16_Blue;
                    break;
                case 4:
                case 5:
                    colorString = Color16_Purple;
                    break;
            }
            return colorString;
        }

        /// <summary>
        /// Unlike GetQualityColor16String, quality 5 and 6 get their own colours here. Unknown
        /// values give plain white.
        /// </summary>
        public static Color GetQualityColor(int quality)
        {
            // Color.white has the same value as TextWhite, so unknown qualities look the same as
            // quality 1.
            var color = Color.white;
            switch (quality)
            {
                case 1:
                    color = TextWhite;
                    break;
                case 2:
                    color = TextGreen;
                    break;
                case 3:
                    color = TextBlue;
                    break;
                case 4:
                    color = TextPurple;
                    break;
                case 5:
                    color = TextOrange;
                    break;
                case 6:
                    color = TextureRed;
                    break;
            }
            return color;
        }

        /// <summary>
        /// Quality is 1-based here. Values below 1 are raised to 1 and values above 6 use the last
        /// frame.
        /// </summary>
        public static string GetUserPlayerFrameByQuality(int quality)
        {
            
            if (quality < 1)
                quality = 1;
            // Example: quality 3 gives index 2, "ui_common_item_frame_skyblue". Any quality of 7
            // or more clamps to the red frame at index 5.
            return HeroQualityFrameSpriteNames[Mathf.Min(quality - 1, HeroQualityFrameSpriteNames.Length - 1)];
        }

        /// <summary>
        /// Star is 0-based here, unlike the quality lookups, and any star above 4 uses the last
        /// frame.
        /// </summary>
        public static string GetHeroFrameByStar(int star)
        {
            // A star of 5 or more takes the last frame straight away. Smaller stars index the
            // table directly, so the star must not be negative.
            if(star >4)
                return HeroQualityFrameSpriteNames[HeroQualityFrameSpriteNames.Length - 1];
            // Example: star 2 gives "ui_common_item_frame_skyblue", the same frame that quality 3
            // gets from the quality-minus-one lookups.
            return HeroQualityFrameSpriteNames[Mathf.Min(star, HeroQualityFrameSpriteNames.Length - 1)];
        }

        /// <summary>
        /// Gives the same result as GetUserPlayerFrameByQuality and GetSpriteNameByQuality for
        /// every input. SetIconFrame uses this one for items.
        /// </summary>
        public static string GetEquipFrameByQuality(int quality)
        {
            if (quality < 1)
                quality = 1;
            return HeroQualityFrameSpriteNames[Mathf.Min(quality - 1, HeroQualityFrameSpriteNames.Length - 1)];

        }

        /// <summary>
        /// Direct index with an upper clamp only, so the refine level must not be negative. Level 0
        /// gives the empty first entry.
        /// </summary>
        public static string GetEquipRefineICONByLevel(int level)
        {
            return EquipRefineIconNames[Mathf.Min(level, EquipRefineIconNames.Length - 1)];
        }

        /// <summary>
        /// Direct index with an upper clamp only, so the slot index must not be negative.
        /// </summary>
        public static string GetEquipPosICON(int index)
        {
            return HeroEquipIconNames[Mathf.Min(index, HeroEquipIconNames.Length - 1)];
        }

        /// <summary>
        /// Direct index with an upper clamp only, so the level must not be negative.
        /// </summary>
        public static string GetAllianceLevelIconByLevel(int level)
        {
            return AllianceLevelIconNames[Mathf.Min(level, AllianceLevelIconNames.Length - 1)];
        }

        /// <summary>
        /// Lower clamp to 1, then quality minus one. Example: quality 0 becomes 1 and gives white,
        /// and quality 9 clamps to red.
        /// </summary>
        public static Color GetBackgroundTextureByQuality(int quality)
        {
            if (quality < 1)
                quality = 1;
            return BackgroundTextureColor[Mathf.Min(quality - 1, BackgroundTextureColor.Length - 1)];
        }

        /// <summary>
        /// SetIconFrame uses this for most reward types to pick the frame sprite from a quality.
        /// </summary>
        public static string GetSpriteNameByQuality(int quality)
        {
            if (quality < 1) quality = 1;
            return HeroQualityFrameSpriteNames[Mathf.Min(quality - 1, HeroQualityFrameSpriteNames.Length - 1)];
        }

        /// <summary>
        /// Sex 0 selects one head icon, and any other value selects the other. SetIconFrame uses
        /// this for main-character souls.
        /// </summary>
        public static string GetUserHeroIconName(int sex)
        {
            return sex == 0 ? "H_101_icon_01" : "H_100_icon_01";
        }

        /// <summary>
        /// Indexed by quality with no minus-one. Only the upper end is clamped, so quality must not
        /// be negative.
        /// </summary>
        public static Color GetTextColorByHeroQuality(int quality)
        {
            // Example: quality 2 gives green, quality 0 or 1 gives white, and any quality of 6 or
            // more gives red.
            return QualityTextColors[Mathf.Min(quality, QualityTextColors.Length - 1)];
        }

        /// <summary>
        /// Grade 13 and above give red. Grades 0 to 12 follow the white, green, blue and purple
        /// bands.
        /// </summary>
        public static Color GetTextColorByHeroGrade(int grade)
        {
            return GradeTextColors[Mathf.Min(grade, GradeTextColors.Length - 1)];
        }

        /// <summary>
        /// Indexed with no minus-one and no lower clamp, so quality 0 gives the first frame.
        /// </summary>
        public static string GetSpriteFrameNameByHeroQuality(int quality)
        {
            return HeroQualityFrameSpriteNames[Mathf.Min(quality, HeroQualityFrameSpriteNames.Length - 1)];
        }

        /// <summary>
        /// Quality minus one with no lower clamp, so the quality must be at least 1.
        /// </summary>
        public static string GetHeroFrameByQuality(int quality)
        {
            return HeroQualityFrameSpriteNames[Mathf.Min(quality - 1, HeroQualityFrameSpriteNames.Length - 1)];
        }

        public static string GetSpriteFrameNameByHeroGrade(int grade)
        {
            // Direct index with an upper clamp only, so the grade must not be negative.
            return GradeFrameSpriteNames[Mathf.Min(grade, GradeFrameSpriteNames.Length - 1)];
        }

        public static string GetStarSpriteByHeroStar(int star)
        {
            // Direct index with an upper clamp only, so the star must not be negative.
            return HeroStarSpriteNames[Mathf.Min(star, HeroStarSpriteNames.Length - 1)];
        }


        /// <summary>
        /// Band-start grades return the string "null", which the caller receives as a sprite name.
        /// </summary>
        public static string GetFrameDecorationByHeroGrade(int grade)
        {
            return DecorationSpriteNames[Mathf.Min(grade, DecorationSpriteNames.Length - 1)];
        }

        /// <summary>
        /// Example: quality 3 with the default distinction 0 gives grade 4 and "null". Quality 3
        /// with distinction 2 gives grade 6 and "icon_equiplan2".
        /// </summary>
        public static string GetFrameDecorationForEquip(int quality, int distinctionLevel = 0)
        {
            // GetEquipGrade converts quality to a band start before the decoration lookup, so
            // equipment and heroes share one table.
            int grade = GetEquipGrade(quality, distinctionLevel);
            return DecorationSpriteNames[Mathf.Min(grade, DecorationSpriteNames.Length - 1)];
        }

        /// <summary>
        /// Turns an equip quality into the first grade of its colour band (0, 1, 4, 8) and adds the
        /// distinction level. Other qualities start at 0. Example: quality 3 with distinction 2
        /// gives grade 6, which the grade tables show as blue, and GetUpgradeName(6) shows as the
        /// blue name plus "+2".
        /// </summary>
        public static int GetEquipGrade(int quality, int distinctionLevel)
        {
            // Starts at 0, so quality 1 and any unknown quality both begin at the white band.
            int grade = 0;
            switch (quality)
            {
                case 1:
                    grade = 0;
                    break;
                case 2:
                    grade = 1;
                    break;
                case 3:
                    grade = 4;
                    break;
                case 4:
                    grade = 8;
                    break;
                default:
                    break;
            }

            // Nothing clamps the sum here. A grade above 13 is only clamped later, by the table
            // lookups that use it.
            grade += distinctionLevel;
            return grade;
        }

        /// <summary>
        /// Uses its own RGB values, which differ from the Text colours. Qualities 0 and 1 give
        /// white, and unknown qualities fall back to Color.white.
        /// </summary>
        public static Color GetLvQualityColor(int Quality)
        {
            var color = Color.white;
            switch (Quality)
            {
                case 0:
                case 1:
                    color = new Color(1f, 1f, 1f);;
                    break;
                case 2:
                    color = new Color(87f / 255f, 184f / 255f, 0);;
                    break;
                case 3:
                    color = new Color(16f / 255f, 89f / 255f, 153f / 255f);
                    break;
                case 4:
                case 5:
                    color = new Color(183f / 255f, 0, 224f / 255f);
                    break;   
            }
            return color;
        }
        #endregion

        #region 显示购买钻石框
        /// <summary>
        /// Whether a purchase is allowed comes from a static flag. The frame chosen depends on
        /// whether a third-party config is present.
        /// </summary>
        public static void ShowBuyDiamondFrame()
        {
            if (DataSysUser.CanBuyDiamond == true)
            {
                // The user data system comes back through an "as" cast and is used without a null
                // check, so it must be registered whenever purchases are allowed.
                DataSysUser sysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
                if (sysUser.ThirdPartyMojoConf == null)
                    App.Game.GUIFrameMgr.Active(GUIFrameID.BuyDiamondFrame);
                else
                    App.Game.GUIFrameMgr.Active(GUIFrameID.BuyDiamond2Frame);
            }
            else
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1113"));
            return;
        }
        #endregion

        #region 从英雄重铸状态转换成其他相关信息
        /// <summary>
        /// Direct index with an upper clamp only. Example: grade 5 gives "icon_landi".
        /// </summary>
        public static string GetSpriteBackgroundNameByHeroGrade(int grade)
        {
            return GradeBackgroundSpriteNames[Mathf.Min(grade, GradeBackgroundSpriteNames.Length - 1)];
        }

        /// <summary>
        /// Direct index with an upper clamp only. Grades 8 and above stay purple.
        /// </summary>
        public static Color GetHeroBackgroundTextureByGrade(int grade)
        {
            return BackgroundTextureColorsOfGrade[Mathf.Min(grade, BackgroundTextureColorsOfGrade.Length - 1)];
        }
        #endregion

        #region 通过品质信息获得背景图片名称
        /// <summary>
        /// Qualities 1 to 3 each get their own background, and 4 and 5 share purple. Any other
        /// value gives an empty name.
        /// </summary>
        public static string GetBackgroundNameByQuality(int quality)
        {
            string imageName = string.Empty;
            switch (quality)
            {
                case 1:
                    imageName = "icon_baidi";
                    break;
                case 2:
                    imageName = "icon_lvdi";
                    break;
                case 3:
                    imageName = "icon_landi";
                    break;
                case 4:
                case 5:
                    imageName = "icon_zidi";
                    break;
            }
            return imageName;
        }
        #endregion

        #region 通过英雄重铸状态获取卡片图标
        /// <summary>
        /// Grades 13 and above return the empty last entry.
        /// </summary>
        public static string GetSpriteCardNameByHeroGrade(int grade)
        {
            return GradeCardSpriteNames[Mathf.Min(grade, GradeCardSpriteNames.Length - 1)];
        }

        /// <summary>
        /// Quality 0 gives the literal "null" name, and qualities 4 and up give purple.
        /// </summary>
        public static string GetSpriteCardNameByQuality(int quality)
        {
            return QualityCardSpriteNames[Mathf.Min(quality, QualityCardSpriteNames.Length - 1)];
        }
        #endregion

        #region 圣物初始化
        /// <summary>
        /// Only gid is set, and every other field keeps its default. OnIconClickShowTips uses this
        /// to ask the artifact which kind of config it has.
        /// </summary>
        public static PBViewHeroArtifact CreateArtifactByGid(int gid)
        {
            return new PBViewHeroArtifact()
            {
                gid = gid
            };
        }
        #endregion

        /// <summary>
        /// Returns the step within a colour band as " +n", or empty at the start of a band.
        /// ColorUpgradeLevel holds the first grade of each band, and the int.MaxValue entry ends
        /// the scan for any smaller grade. Example: grade 6 stops at the threshold 8, so 6 - 4 = 2
        /// and the result is " +2". Grade 4 gives an empty string.
        /// </summary>
        public static string GetHeroGradePostfix(int grade)
        {
            // Scanning starts at index 1, because index 0 holds the first band start, 0. The
            // int.MaxValue entry ends the loop before it can run past the array.
            int nextBand = 1;
            // Example: grade 15 passes 1, 4, 8 and 13 and stops at int.MaxValue with nextBand 5.
            // That gives 15 - 13 = 2 and the result " +2".
            while (grade >= ColorUpgradeLevel[nextBand])
            {
                nextBand++;
            }

            // For grade 13, the step is 13 - 13 = 0, so the grade gets no suffix.
            int stepInBand = grade - ColorUpgradeLevel[nextBand - 1];
            return stepInBand == 0 ? string.Empty : " +" + stepInBand;
        }

        public static string GetHeroNameWithGrade(string name, int grade)
        {
            // Example: name "X" with grade 9 gives "X +1". Band-start grades leave the name
            // unchanged.
            return name + GetHeroGradePostfix(grade);
        }

        #region 创造PBViewHero
        /// <summary>
        /// The soul config is read without a null check, so the soul gid must have a config.
        /// </summary>
        public static PBViewHero CreatePBViewHeroBySoulGid(int soulGid)
        {
            PBSoulFragmentConf soulConf = App.Game.ConfigureMgr.GetSoulConf(soulGid);

            // The soul is replaced by the hero it recruits, so the view shows that hero.
            return CreatePBViewHeroByHeroGid(soulConf.recruitHeroId);
        }

        /// <summary>
        /// Only skill 1 starts at level 0. Skills 2 to 4 start at -1.
        /// </summary>
        public static PBViewHero CreatePBViewHeroByHeroGid(int heroGid)
        {
            // Every hero built here gets the same four skill gids and starts at level 0.
            return new PBViewHero()
            {
                level = 0,
                gid = heroGid,
                skill1Gid = 40000005,
                skill2Gid = 40000006,
                skill3Gid = 40000007,
                skill4Gid = 40000008,
                skill1Level = 0,
                skill2Level = -1,
                skill3Level = -1,
                skill4Level = -1
            };
        }

        #endregion
        #region 创造PBViewEquip
        /// <summary>
        /// Slots at or above conf.gemSlot are set to -1, and slots below keep their default value.
        /// A gemSlot of 4 or more sets none of them.
        /// </summary>
        private static PBViewEquip CreatePBViewEquipByGid(int equipGid)
        {
            // The config is used without a null check, so the equip gid must have a config.
            PBEquipConf conf = App.Game.ConfigureMgr.GetEquipConf(equipGid);
            PBViewEquip viewEquip = new PBViewEquip();
            viewEquip.gid = equipGid;
            viewEquip.level = 0;
            // Example: gemSlot 2 leaves slots 0 and 1 at their default and sets slots 2 and 3 to
            // -1.
            if (conf.gemSlot == 0)
            {
                viewEquip.slot0Gid = -1;
                viewEquip.slot1Gid = -1;
                viewEquip.slot2Gid = -1;
                viewEquip.slot3Gid = -1;
            }
            else if (conf.gemSlot == 1)
            {

                viewEquip.slot1Gid = -1;
                viewEquip.slot2Gid = -1;
                viewEquip.slot3Gid = -1;
            }
            else if (conf.gemSlot == 2)
            {

                viewEquip.slot2Gid = -1;
                viewEquip.slot3Gid = -1;
            }
            else if (conf.gemSlot == 3)
            {

                viewEquip.slot3Gid = -1;
            }
            return viewEquip;
        }
        #endregion

        public static bool EquipGemCanSys(PBViewEquip viewEquip)
        {
            return true;
        }

        /// <summary>
        /// State 0 gives the literal "null" sprite name. Any state outside 0 to 4 gives an empty
        /// string.
        /// </summary>
        public static string GetAllicanceStateIcon(int State)
        {
            string iconString = string.Empty;
            switch (State)
            {
                case 0:
                    iconString = "null";
                    break;
                case 1://匹配阶段
                    iconString = "icon_guild_match";
                    break;
                case 2://锁定阶段
                    iconString = "icon_guild_lock";
                    break;
                case 3://战斗阶段
                    iconString = "icon_guild_battle";
                    break;
                case 4://结束阶段
                    iconString = "icon_guild_end";
                    break;
                default:
                    break;
            }
            return iconString;
        }

        public static bool CanEquipInlayGem(PBViewEquip Equip,int GemGid)
        {
            if (Equip == null)
                return false;
            bool ret = false;
            return ret;
        }

        /// <summary>
        /// The answer comes entirely from GameLogicUtil.NeedThisItemRightNow.
        /// </summary>
        public static bool NeedThisItem(int Gid)
        {
            return GameLogicUtil.NeedThisItemRightNow(Gid);
        }

        public static int GetEquipState(PBViewEquip viewEquip)
        {
            if (viewEquip == null)
                return 0;
            PBEquipConf EquipConf = App.Game.ConfigureMgr.GetEquipConf(viewEquip.gid);
            if (EquipConf == null)
                return 0;
            LittleEmpire2.GameLogic.DataSystem.DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;

            return 0;
        }

        /// <summary>
        /// A fragment id is swapped for its equip gid first, so the tips show the full item.
        /// </summary>
        private static void ShowEquipTipsDialog(int itemGid)
        {
            // Only a fragment id is swapped. Any other id goes straight to CreatePBViewEquipByGid,
            // which needs an equip config for it.
            if(GlobalTypeExtension.IsEquipFragment((GlobalType)itemGid))
            {
                PBEquipFragmentConf conf = App.Game.ConfigureMgr.GetEquipFragmentConf(itemGid);
                itemGid = conf.equipGid;
            }
            PBViewEquip viewEquip = CreatePBViewEquipByGid(itemGid);
            // Both static fields are set before Active, because the frame reads them when it
            // opens.
            EquipInformationFrame.OpenModel = EquipInformationFrame.OpenModeShowTipsInfo;
            EquipInformationFrame.viewEquip = viewEquip;
            EquipInformationFrame frame = App.Game.GUIFrameMgr.GetFrame(GUIFrameID.EquipInformationFrame) as EquipInformationFrame;
            App.Game.GUIFrameMgr.Active(GUIFrameID.EquipInformationFrame);
        }




        /// <summary>
        /// Equipment counts come from the user data, items from the item data, and any other id
        /// returns 0.
        /// </summary>
        public static int GetHeroAdvItemCount(int itemGid)
        {
            int ret = 0;
            // userData is used only in the equip branch, and there it must be non-null.
            LittleEmpire2.GameLogic.DataSystem.DataSysUser userData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as LittleEmpire2.GameLogic.DataSystem.DataSysUser;
            if (GlobalTypeExtension.IsEquip((GlobalType)itemGid))
            {
                ret = userData.GetHeroAdvCanUseEquip(itemGid);
            }
            else if(GlobalTypeExtension.IsItem((GlobalType)itemGid))
            {
                LittleEmpire2.GameLogic.DataSystem.DataSysItem itemData = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM) as LittleEmpire2.GameLogic.DataSystem.DataSysItem;
                ret = itemData.GetItemCount(itemGid);
            }
            return ret;
        }

        /// <summary>
        /// Maps types 1 to 3 to a panel icon. Any other value gives an empty string.
        /// </summary>
        public static string GetHeroNewTypeIcon(int i)
        {
            string ret = string.Empty;
            switch (i)
            {
                case 1:
                    ret ="ui_panel_icon_wai";
                    break;
                case 2:
                    ret = "ui_panel_icon_nei";
                    break;
                case 3:
                    ret = "ui_panel_icon_long";
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Maps types 1 to 6 to a weapon icon. Any other value gives an empty string.
        /// </summary>
        public static string GetHeroTypeIcon(int i)
        {
            string ret = string.Empty;
            switch (i)
            {
                case 1:
                    ret = "icon_sinker";
                    break;
                case 2:
                    ret = "icon_dagger";
                    break;
                case 3:
                    ret = "icon_shield";
                    break;
                case 4:
                    ret = "icon_rod";
                    break;
                case 5:
                    ret = "icon_quarterstaff";
                    break;
                case 6:
                    ret = "icon_arrow01";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Returns a text key, not localised text. A caller passes it through MultilanguageMgr to
        /// get the display string.
        /// </summary>
        public static string GetHeroTypeText(int i)
        {
            string ret = string.Empty;
            switch (i)
            {
                case 1:
                    ret = "text_1073";
                    break;
                case 2:
                    ret = "text_1074";
                    break;
                case 3:
                    ret = "text_1075";
                    break;
            }
            return ret;
        }


        /// <summary>
        /// The type checks run in order, so soul ids are caught before the hero check. Ids matching
        /// no branch open nothing.
        /// </summary>
        public static void OnIconClickShowTips(int itemGid,int level = 0,bool needShowNum = false,int upgrade = 0,int star = 0)
        {
            // The soul check runs first, so soul ids always open the interaction frame without the
            // upgrade value.
            if (DataSysUser.IsSoul(itemGid))
            {
                ItemInteractionUIFrame.Instance.ShowItemInteractionUIFrame(itemGid, level, needShowNum);
            }
            else if (GlobalTypeExtension.IsHero((GlobalType)itemGid))
            {
                // Only the hero branch passes upgrade on to the interaction frame.
                ItemInteractionUIFrame.Instance.ShowItemInteractionUIFrame(itemGid, level, needShowNum, upgrade);
            }
            else if (GlobalTypeExtension.IsArtifact((GlobalType)itemGid))
            {
                PBViewHeroArtifact artifact = CreateArtifactByGid(itemGid);
                // The artifact's config type picks the frame. Types other than the three handled
                // here open nothing.
                switch (artifact.GetConfType())
                {
                    // The artifact is set on the shared intro frame instance before the frame is
                    // activated.
                    case PBHeroArtifactConf.STATIC:
                        ArtifactIntroFrame introFrame = ArtifactIntroFrame.Instance;
                        introFrame.Artifact = artifact;
                        App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactIntroFrame);
                        break;
                    case PBHeroArtifactConf.SCROLL:
                        ArtifactMaterialInfoFrame.ShowFrame(artifact, needShowNum);
                        break;

                    case PBHeroArtifactConf.ARTIFACT:
                        ItemInteractionUIFrame.Instance.ShowItemInteractionUIFrame(itemGid, 0, needShowNum);
                        break;
                }
            }
            else if (GlobalTypeExtension.IsArtifactFragment((GlobalType)itemGid))
            {
                PBArtifactFragmentConf equipData = App.Game.ConfigureMgr.GetArtifactFragmentConf(itemGid);
                GlobalType equipType = (GlobalType)equipData.synthesisArtifactGid;
                if (equipType.IsScroll())
                {
                    ItemInteractionUIFrame.Instance.ShowItemInteractionUIFrame(itemGid, level, needShowNum);
                }
                else
                {
                    ItemInteractionUIFrame.Instance.ShowItemInteractionUIFrame(itemGid, level, needShowNum);
                }
            }
            else if (DataSysUser.IsEquip(itemGid))
            {
                // While the hero, bag or first-buy diamond frame is open, equipment shows compact
                // equip tips at level 0 instead of the interaction frame.
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.HeroInformationFrame) || App.Game.GUIFrameMgr.IsActive(GUIFrameID.BagFrame) || App.Game.GUIFrameMgr.IsActive(GUIFrameID.FirstBuyDiamondFrame))
                {
                    // A bare view with only gid and level 0 is enough for the compact tips.
                    PBViewEquip viewEquip = new PBViewEquip();
                    viewEquip.gid = itemGid;
                    viewEquip.level = 0;
                    EquipItemInformationFrame.Instance.ShowEquipTips(viewEquip);
                }
                else
                    ItemInteractionUIFrame.Instance.ShowItemInteractionUIFrame(itemGid, level, needShowNum);
            }
            else if (GlobalTypeExtension.IsEquipFragment((GlobalType)itemGid))
            {
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.HeroInformationFrame) || App.Game.GUIFrameMgr.IsActive(GUIFrameID.BagFrame) || App.Game.GUIFrameMgr.IsActive(GUIFrameID.FirstBuyDiamondFrame))
                {
                    PBViewEquip viewEquip = new PBViewEquip();
                    // The fragment is swapped for the equip it makes, so the tips show that equip
                    // at level 0.
                    viewEquip.gid = App.Game.ConfigureMgr.GetEquipFragmentConf(itemGid).equipGid;
                    viewEquip.level = 0;
                    EquipItemInformationFrame.Instance.ShowEquipTips(viewEquip);
                }
                else
                    ItemInteractionUIFrame.Instance.ShowItemInteractionUIFrame(itemGid, level, needShowNum);
            }
            else if (GlobalTypeExtension.IsGem((GlobalType)itemGid) || GlobalTypeExtension.IsGemFragment((GlobalType)itemGid) ||  GlobalTypeExtension.IsItem((GlobalType)itemGid)
                || GlobalTypeExtension.IsArtifactFragment((GlobalType)itemGid) || GlobalTypeExtension.IsCursadeBuff((GlobalType)itemGid) || GlobalTypeExtension.IsScroll((GlobalType)itemGid)
                 || GlobalTypeExtension.IsMonster((GlobalType)itemGid) || GlobalTypeExtension.IsFormation((GlobalType)itemGid) || GlobalTypeExtension.IsFormationFragment((GlobalType)itemGid)
                 || GlobalTypeExtension.IsRunes((GlobalType)itemGid) || itemGid == 98000017)
            {
                ItemInteractionUIFrame.Instance.ShowItemInteractionUIFrame(itemGid, level, needShowNum);
            }
        }

        /// <summary>
        /// Each base attribute that also has a star bonus is shown once with the two values added.
        /// The type is then removed from starAttrTypes, so the second loop lists only bonuses with
        /// no base attribute. Every line ends with a newline. A missing conf returns an empty
        /// string.
        /// </summary>
        public static string GetEquipAttrs(PBViewEquip equip)
        {
            string attr = string.Empty;
            // equip must not be null, because its gid is read before the config check.
            PBEquipConf conf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
            StringBuilder sb = new StringBuilder();
            if (conf != null)
            {
               List<string> starAttrTypes  = new List<string>();
               // AddRange copies the star attribute types into a new list, so the Remove calls
               // below do not change the equip's own data.
               starAttrTypes.AddRange(equip.GetStarConfAttrType());
                // Example: base attack 50 with a star attack bonus of 10 gives a single line
                // showing 60, and the attack type is then removed from the star list.
                for (int i = 0; i < conf.attrList.Count; i++)
                {
                    PBAttributeConf attrConf = App.Game.ConfigureMgr.GetAttributeConf(conf.attrList[i].attrType);
                    // The attribute name is wrapped in an orange NGUI tag that "[-]" closes, so
                    // only the name is tinted and the value is not.
                    sb.Append("[FF8000]");
                    sb.Append(MultilanguageMgr.GetMutiText(attrConf.nameId));
                    sb.Append("[-]");
                    sb.Append("  +");
                    int value = equip.GetEquipConfAttrTypeValue(conf.attrList[i].attrType);
                    if (starAttrTypes.Contains(conf.attrList[i].attrType))
                    {
                        int starValue = equip.GetStarConfAttrTypeValue(conf.attrList[i].attrType);
                        sb.Append(attrConf.GetAblityValueStr(starValue+value));
                        sb.Append("\n");
                        starAttrTypes.Remove(conf.attrList[i].attrType);
                    }
                    else
                    {
                        sb.Append(attrConf.GetAblityValueStr(value));
                        sb.Append("\n");
                    }
                }

                // Only star attributes that the base list did not already show are left here. Each
                // one is printed with its star value alone.
                for (int i = 0; i < starAttrTypes.Count; i++)
                {
                    PBAttributeConf attrConf = App.Game.ConfigureMgr.GetAttributeConf(starAttrTypes[i]);
                    int starValue = equip.GetStarConfAttrTypeValue(starAttrTypes[i]);
                    sb.Append("[FF8000]");
                    sb.Append(MultilanguageMgr.GetMutiText(attrConf.nameId));
                    sb.Append("[-]");
                    sb.Append("  +");
                    sb.Append(attrConf.GetAblityValueStr(starValue));
                    sb.Append("\n");
                }
                attr = sb.ToString();
            }
            return attr;
        }

        #region 获取奖励物品的描述
        /// <summary>
        /// Returns an empty string for reward types with no branch, and also for the 98000001 to
        /// 98000003 currencies.
        /// </summary>
        public static string GetRewardDesc(PBViewReward reward)
        {
            string des = string.Empty;
            // This chain checks types in order, like SetIconFrame, so a reward that matches more
            // than one check gets the first description only.
            if (DataSysUser.IsEquip(reward.type))
            {
                // The equip config is used without a null check, so reward.type must have one.
                PBEquipConf conf = App.Game.ConfigureMgr.GetEquipConf(reward.type);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < conf.attrList.Count; i++)
                {
                    PBAttributeConf attrConf = App.Game.ConfigureMgr.GetAttributeConf(conf.attrList[i].attrType);
                    // The shown value is the base plus growth times level, truncated toward zero.
                    // Example: base 100, growth 2.5, level 3 gives 107.5, shown as 107.
                    double value = conf.attrList[i].initValue + reward.level * conf.attrList[i].attrGrowth;
                    sb.Append("[FF8000]");
                    sb.Append(MultilanguageMgr.GetMutiText(attrConf.nameId));
                    sb.Append("[-]");
                    sb.Append("  +");
                    sb.Append(attrConf.GetAblityValueStr((int)value));
                    // Lines are joined with no trailing newline, unlike GetEquipAttrs.
                    if (i != conf.attrList.Count - 1)
                    {
                        sb.Append("\n");
                    }
                }
                des = sb.ToString();
            }
            else if (GlobalTypeExtension.IsEquipFragment((GlobalType)reward.type))
            {
                PBEquipFragmentConf conf = App.Game.ConfigureMgr.GetEquipFragmentConf(reward.type);
                // The fragment's info key is localised as it is, with no formatting.
                des = MultilanguageMgr.GetMutiText(conf.info);
            }
            else if (DataSysUser.IsGemFrag(reward.type))
            {
                PBGemFragmentConf conf = App.Game.ConfigureMgr.GetGemFragmentConf(reward.type);
                // text_1125 is filled with the number of fragments needed and the localised name
                // of the gem they make.
                des = string.Format(MultilanguageMgr.GetMutiText("text_1125"),
                        conf.needCount, MultilanguageMgr.GetMutiText(App.Game.ConfigureMgr.GetGemConf(conf.gemGid).nameId));
            }
            else if (DataSysUser.IsItem(reward.type))
            {
                PBItemConf conf = App.Game.ConfigureMgr.GetItemConf(reward.type);
                des = MultilanguageMgr.GetMutiText(conf.descId);
            }
            else if (DataSysUser.IsSoul(reward.type))
            {
                // The soul config is read before the special-case check, so it must exist even for
                // the fixed-text id.
                PBSoulFragmentConf soulConf = App.Game.ConfigureMgr.GetSoulConf(reward.type);
                // This soul id has fixed text instead of the recruit cost text.
                if (reward.type == 28000000)
                {
                    des = MultilanguageMgr.GetMutiText("text_1680");                    
                }
                else
                {
                    des = string.Format(MultilanguageMgr.GetMutiText("text_1124"),
                        soulConf.recruitCost, MultilanguageMgr.GetMutiText(App.Game.ConfigureMgr.GetWarriorConf(soulConf.recruitHeroId).nameId));
                }
            }
            else if (GlobalTypeExtension.IsHero((GlobalType)reward.type) || GlobalTypeExtension.IsMonster((GlobalType)reward.type))
            {
                // Heroes and monsters both use the warrior config and its description key.
                PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(reward.type);
                des = MultilanguageMgr.GetMutiText(conf.descId);
            }
            else if (DataSysUser.IsArtifact(reward.type))
            {
                // Artifacts use the info key of their own config.
                PBArtifactConf conf = App.Game.ConfigureMgr.GetArtifactConf(reward.type);
                des = MultilanguageMgr.GetMutiText(conf.info);
            }
            else if (GlobalTypeExtension.IsScroll((GlobalType)reward.type))
            {
                PBScrollConf conf = App.Game.ConfigureMgr.GetScrollConf(reward.type);
                des = MultilanguageMgr.GetMutiText(conf.info);
            }
            else if (GlobalTypeExtension.IsFormation((GlobalType)reward.type))
            {
                PBFormationConf conf = App.Game.ConfigureMgr.GetFormationConf(reward.type);
                des = MultilanguageMgr.GetMutiText(conf.descId);
            }
            else if (GlobalTypeExtension.IsFormationFragment((GlobalType)reward.type))
            {
                PBFormationFragmentConf conf = App.Game.ConfigureMgr.GetFormationFragmentConf(reward.type);
                des = MultilanguageMgr.GetMutiText(conf.descId);
            }
            else if (DataSysUser.IsArtifactFragment(reward.type))
            {
                PBArtifactFragmentConf conf = App.Game.ConfigureMgr.GetArtifactFragmentConf(reward.type);
                if (DataSysUser.IsScorll(conf.synthesisArtifactGid))
                {
                    des = MultilanguageMgr.GetMutiText(conf.desc);
                }
                else
                {
                    des = MultilanguageMgr.GetMutiText(conf.desc);
                }
            }

            else if (reward.type == 98000002 || reward.type == 98000003)
            {
            }
            else if (reward.type == 98000001)
            {
            }
            else if(reward.type ==98000017)
            {
                des = MultilanguageMgr.GetMutiText("text_2565");
            }
            else if (GlobalTypeExtension.IsRunes((GlobalType)reward.type))
            {
                // The rune config is used without a null check, so the rune id must have one.
                PBHeroRuneConf conf = App.Game.ConfigureMgr.GetRuneConf(reward.type);
                StringBuilder sb = new StringBuilder();
                // Lists every quality row times every ability. values[j] must run parallel to
                // ability[j].
                for (int i = 0; i < conf.qualityConf.Count;i++ )
                {
                    for(int j =0;j< conf.ability.Count;j++)
                    {
                        PBAbilityType abilityType = conf.ability[j];
                        int value = conf.qualityConf[i].values[j];
                        PBAttributeConf AttributeConf = App.Game.ConfigureMgr.GetAttributeConf(abilityType);
                        sb.Append(" ");
                        // Every rune line starts with a space and ends with a newline, unlike the
                        // equip branch, which leaves out the final newline.
                        sb.Append(AttributeConf.GetAblityInfo(value));
                        sb.Append("\n");
                    }
                }
                des = sb.ToString();
            }
            return des;
        }
        #endregion


        #region 设置各种图像
        public static void SetIconFrame(PBViewReward reward, UISprite spriteFrame, UISprite spriteFrameBg, UISprite spriteIcon,
            UILabel labelName, UILabel labelNum, UILabel labelDescription = null, GameObject ArtSide = null, GameObject ArtFrg = null, GameObject SoulFrg = null)
        {
            // Atlases come from SetAtlas. Before that call the method changes nothing, and it
            // checks only HeadAtlas.
            if (HeadAtlas == null)
            {
                return;
            }
            // Optional markers are hidden first so a reused icon does not keep a marker from its
            // previous reward. Only the matching branch turns one back on.
            if (ArtSide != null)
            {
                ArtSide.SetActive(false);
            }
            if (ArtFrg != null)
            {
                ArtFrg.SetActive(false);
            }
            if (SoulFrg != null)
            {
                SoulFrg.SetActive(false);
            }
            // The frame and its background always use the common atlas. Only the icon's atlas
            // changes from branch to branch.
            spriteFrame.atlas = UICommonAtlas;
            spriteFrameBg.atlas = UICommonAtlas;
            string name = string.Empty;
            string description = string.Empty;
            int quality = 0;

            // Branch order matters because the type checks are tried in turn. Reward types that
            // match no branch keep an empty name, empty description and quality 0, while the frame
            // sprites keep their previous values.
            if (DataSysUser.IsEquip(reward.type))
            {
                PBEquipConf equipData = App.Game.ConfigureMgr.GetEquipConf(reward.type);
                spriteFrame.spriteName = GetSpriteNameByQuality(equipData.quality);
                spriteFrameBg.color = GetQualityColor(equipData.quality);
                spriteIcon.spriteName = equipData.icon;
                spriteIcon.atlas = IconAtlas;
                name = MultilanguageMgr.GetMutiText(equipData.nameId);
                quality = equipData.quality;
                description = MultilanguageMgr.GetMutiText(equipData.information);
            }
            else if (GlobalTypeExtension.IsEquipFragment((GlobalType)reward.type))
            {
                // A fragment borrows the frame, colour and icon of the equip it makes, but shows
                // its own name and info.
                PBEquipFragmentConf equipFragData = App.Game.ConfigureMgr.GetEquipFragmentConf(reward.type);
                PBEquipConf equipData = App.Game.ConfigureMgr.GetEquipConf(equipFragData.equipGid);
                spriteFrame.spriteName = GetSpriteNameByQuality(equipData.quality);
                spriteFrameBg.color = GetQualityColor(equipData.quality);
                spriteIcon.spriteName = equipData.icon;
                spriteIcon.atlas = IconAtlas;
                name = MultilanguageMgr.GetMutiText(equipFragData.nameId);
                description = MultilanguageMgr.GetMutiText(equipFragData.info);
                if (ArtFrg != null)
                {
                    ArtFrg.SetActive(true);
                }
                quality = equipData.quality;
            }
            else if (DataSysUser.IsGemFrag(reward.type))
            {
                PBGemFragmentConf framConf = App.Game.ConfigureMgr.GetGemFragmentConf(reward.type);
                PBGemConf gemConf = App.Game.ConfigureMgr.GetGemConf(framConf.gemGid);
                spriteFrame.spriteName = GetSpriteNameByQuality(gemConf.quality);
                spriteFrameBg.color = GetQualityColor(gemConf.quality);
                spriteIcon.spriteName = gemConf.icon;
                spriteIcon.atlas = ItemAtlas;
                name = MultilanguageMgr.GetMutiText(framConf.nameId);
                PBAttributeConf attributeConf = App.Game.ConfigureMgr.GetAttributeConf(gemConf.ability);
                description = string.Format(MultilanguageMgr.GetMutiText("text_1125"),
                    framConf.needCount, MultilanguageMgr.GetMutiText(App.Game.ConfigureMgr.GetGemConf(framConf.gemGid).nameId));
                if (ArtFrg != null)
                {
                    ArtFrg.SetActive(true);
                }
                quality = gemConf.quality;
            }
            else if (DataSysUser.IsItem(reward.type))
            {
                PBItemConf itemConf = App.Game.ConfigureMgr.GetItemConf(reward.type);
                // Items use GetEquipFrameByQuality, which gives the same sprite as the
                // GetSpriteNameByQuality call in the other branches.
                spriteFrame.spriteName = GetEquipFrameByQuality(itemConf.quality);
                spriteFrameBg.color = GetQualityColor(itemConf.quality);
                spriteIcon.spriteName = itemConf.icon;
                spriteIcon.atlas = ItemAtlas;
                name = MultilanguageMgr.GetMutiText(itemConf.nameId);
                description = MultilanguageMgr.GetMutiText(itemConf.descId);
                quality = itemConf.quality;
            }
            else if (DataSysUser.IsSoul(reward.type))
            {
                // The frame comes from the hero the soul recruits, so the soul looks like that
                // hero with the soul marker on.
                PBSoulFragmentConf soulConf = App.Game.ConfigureMgr.GetSoulConf(reward.type);
                PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(soulConf.recruitHeroId);
                spriteFrame.spriteName = GetSpriteNameByQuality(warriorConf.GetQuality());
                spriteFrameBg.color = GetQualityColor(warriorConf.GetQuality());
                // The main character's head depends on the user's sex, so it is not read from the
                // warrior config.
                if (warriorConf.IsMainCharacter())
                {
                    DataSysUser sysUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
                    spriteIcon.spriteName = GetUserHeroIconName(sysUser.ViewUser.userInfo.sex);
                }
                else
                {
                    spriteIcon.spriteName = warriorConf.icon;
                }
                spriteIcon.atlas = HeadAtlas;
                name = MultilanguageMgr.GetMutiText(soulConf.nameId);
                description = string.Format(MultilanguageMgr.GetMutiText("text_1124"),
                    soulConf.recruitCost, MultilanguageMgr.GetMutiText(App.Game.ConfigureMgr.GetWarriorConf(soulConf.recruitHeroId).nameId));
                if (SoulFrg != null)
                {
                    SoulFrg.SetActive(true);
                }
                // The name colour uses the config's quality field, while the frame above uses
                // GetQuality(). The two can differ if GetQuality() does not return that field.
                quality = warriorConf.quality;
            }
            else if (GlobalTypeExtension.IsHero((GlobalType)reward.type))
            {
                PBWarriorItemConf heroConf = App.Game.ConfigureMgr.GetWarriorConf(reward.type);
                // Heroes always get a quality-1 frame. Their name colour still follows the hero
                // quality, except for DefaultLordID, which keeps quality 0 and therefore white
                // text.
                spriteFrame.spriteName = GetSpriteNameByQuality(1);
                spriteFrameBg.color = GetQualityColor(1);
                spriteIcon.spriteName = heroConf.icon;
                spriteIcon.atlas = HeadAtlas;
                name = MultilanguageMgr.GetMutiText(heroConf.nameId);
                description = MultilanguageMgr.GetMutiText(heroConf.descId);
                if (reward.type != DataSysUser.DefaultLordID)
                {
                    quality = heroConf.quality;
                }
            }
            else if (GlobalTypeExtension.IsSoldier((GlobalType)reward.type))
            {
                // Soldiers get a fixed quality-2 frame, but quality stays 0, so their name is
                // white and they have no description.
                PBWarriorItemConf heroConf = App.Game.ConfigureMgr.GetWarriorConf(reward.type);
                spriteFrame.spriteName = GetSpriteNameByQuality(2);
                spriteFrameBg.color = GetQualityColor(2);
                spriteIcon.spriteName = heroConf.icon;
                spriteIcon.atlas = HeadAtlas;
                name = MultilanguageMgr.GetMutiText(heroConf.nameId);
            }
            else if (DataSysUser.IsArtifact(reward.type))
            {
                // Artifacts are the only branch that turns ArtSide on.
                PBArtifactConf artifactConf = App.Game.ConfigureMgr.GetArtifactConf(reward.type);
                spriteFrame.spriteName = GetSpriteNameByQuality(artifactConf.quality);
                spriteFrameBg.color = GetQualityColor(artifactConf.quality);
                spriteIcon.spriteName = artifactConf.icon;
                spriteIcon.atlas = ArtifactAtlas;
                name = MultilanguageMgr.GetMutiText(artifactConf.nameId);
                description = MultilanguageMgr.GetMutiText(artifactConf.info);
                if (ArtSide != null)
                {
                    ArtSide.SetActive(true);
                }
                quality = artifactConf.quality;
            }
            else if (GlobalTypeExtension.IsScroll((GlobalType)reward.type))
            {
                // Scrolls use the artifact atlas and their config's own quality.
                PBScrollConf scrollConf = App.Game.ConfigureMgr.GetScrollConf(reward.type);
                spriteFrame.spriteName = GetSpriteNameByQuality(scrollConf.quality);
                spriteFrameBg.color = GetQualityColor(scrollConf.quality);
                spriteIcon.spriteName = scrollConf.icon;
                spriteIcon.atlas = ArtifactAtlas;
                name = MultilanguageMgr.GetMutiText(scrollConf.nameId);
                description = MultilanguageMgr.GetMutiText(scrollConf.info);
                quality = scrollConf.quality;
            }
            else if (GlobalTypeExtension.IsFormation((GlobalType)reward.type))
            {
                // Formations set no description, so a description label shows an empty string.
                PBFormationConf conf = App.Game.ConfigureMgr.GetFormationConf(reward.type);
                spriteFrame.spriteName = GetSpriteNameByQuality(conf.quality);
                spriteFrameBg.color = GetQualityColor(conf.quality);
                spriteIcon.spriteName = conf.icon;
                spriteIcon.atlas = ArtifactAtlas;
                name = MultilanguageMgr.GetMutiText(conf.nameId);
                quality = conf.quality;
            }
            else if (GlobalTypeExtension.IsFormationFragment((GlobalType)reward.type))
            {
                // The frame, icon and quality come from the formation the fragment merges into.
                // The name is the fragment's own.
                PBFormationFragmentConf conf = App.Game.ConfigureMgr.GetFormationFragmentConf(reward.type);
                PBFormationConf fomrationConf = App.Game.ConfigureMgr.GetFormationConf(conf.mergeFormationGid);
                spriteFrame.spriteName = GetSpriteNameByQuality(fomrationConf.quality);
                spriteFrameBg.color = GetQualityColor(fomrationConf.quality);
                spriteIcon.spriteName = fomrationConf.icon;
                spriteIcon.atlas = ArtifactAtlas;
                name = MultilanguageMgr.GetMutiText(conf.nameId);
                quality = fomrationConf.quality;
            }
            else if (DataSysUser.IsArtifactFragment(reward.type))
            {
                // The frame quality comes from the item the fragment combines into, either a
                // scroll or an artifact. The artifact path reads synConf[0], so that list must
                // have at least one entry.
                PBArtifactFragmentConf artifactConf = App.Game.ConfigureMgr.GetArtifactFragmentConf(reward.type);
                if (DataSysUser.IsScorll(artifactConf.synthesisArtifactGid))
                {
                    PBScrollConf scrollConf = App.Game.ConfigureMgr.GetScrollConf(artifactConf.synthesisArtifactGid);
                    quality = scrollConf.quality;
                    description = MultilanguageMgr.GetMutiText(artifactConf.desc);

                }
                else
                {
                    PBArtifactConf resultartifactConf = App.Game.ConfigureMgr.GetArtifactConf(artifactConf.synthesisArtifactGid);
                    quality = resultartifactConf.quality;
                    if (ArtFrg != null)
                    {
                        ArtFrg.SetActive(true);
                    }
                    description = string.Format(MultilanguageMgr.GetMutiText("text_1125"),
                        resultartifactConf.synConf[0].count, MultilanguageMgr.GetMutiText(resultartifactConf.nameId));
                    
                }
                // The frame is set after the branch, because quality is known only once the
                // synthesis target has been looked up.
                spriteFrame.spriteName = GetSpriteNameByQuality(quality);
                spriteFrameBg.color = GetQualityColor(quality);
                spriteIcon.spriteName = artifactConf.icon;
                spriteIcon.atlas = ArtifactAtlas;
                name = MultilanguageMgr.GetMutiText(artifactConf.nameId);
                // cutId picks the cell of a shared 3x3 fragment sheet. A cutId of 0 shows the
                // whole sprite.
                ChangeArtifactIconByIndex(ref spriteIcon, artifactConf.cutId);
                // ArtSide is switched off again here. It is already off from the reset above, so
                // an artifact fragment never shows the artifact marker.
                if (ArtSide != null)
                {
                    ArtSide.SetActive(false);
                }
            }
            else if (reward.type == 98000002 || reward.type == 98000003)
            {
                // A fixed quality-4 frame with the mojo icon from the common atlas, shared by both
                // ids.
                spriteFrame.spriteName = GetSpriteNameByQuality(4);
                spriteFrameBg.color = GetQualityColor(4);
                spriteIcon.spriteName = "ui_common_icon_mojo";
                spriteIcon.atlas = UICommonAtlas;
                name = MultilanguageMgr.GetMutiText("text_685");
                quality = 4;
            }
            else if (reward.type == 98000001)
            {
                spriteFrame.spriteName = GetSpriteNameByQuality(3);
                spriteFrameBg.color = GetQualityColor(3);
                spriteIcon.spriteName = "ui_common_icon_money";
                spriteIcon.atlas = UICommonAtlas;
                name = MultilanguageMgr.GetMutiText("text_475");
                quality = 3;
            }
            else if (reward.type == 98000006)
            {
                // This and the next fixed-id branches set no name, so the name label becomes empty
                // while the frame and icon change.
                spriteFrame.spriteName = GetSpriteNameByQuality(1);
                spriteFrameBg.color = GetQualityColor(1);
                spriteIcon.spriteName = "ui_common_icon_star_jianyan1";
                spriteIcon.atlas = UICommonAtlas;
                quality = 1;
            }
            else if (reward.type == 98000016)
            {
                spriteFrame.spriteName = GetSpriteNameByQuality(1);
                spriteFrameBg.color = GetQualityColor(1);
                spriteIcon.spriteName = "ui_common_icon_expedition";
                spriteIcon.atlas = UICommonAtlas;
                quality = 1;
            }
            else if(reward.type ==98000008)
            {
                spriteFrame.spriteName = GetSpriteNameByQuality(1);
                spriteFrameBg.color = GetQualityColor(1);
                spriteIcon.spriteName = "ui_common_icon_hero_medal";
                spriteIcon.atlas = UICommonAtlas;
                quality = 1;
            }
            else if(reward.type ==98000009)
            {
                spriteFrame.spriteName = GetSpriteNameByQuality(1);
                spriteFrameBg.color = GetQualityColor(1);
                spriteIcon.spriteName = "ui_common_icon_pvp_medal";
                spriteIcon.atlas = UICommonAtlas;
                quality = 1;
            }
            // The labels are optional. The three sprites, however, are used with no null check and
            // must be non-null.
            if (labelName != null)
            {
                labelName.text = name;
                // The text colour indexes quality directly. Example: quality 2 gives green, while
                // quality 0, as with soldiers, gives white.
                labelName.color = GetTextColorByHeroQuality(quality);
            }
            if (labelDescription != null)
            {
                labelDescription.text = description;
            }
            if (labelNum != null)
            {
                // The count appears only above 1. A single item or a zero count shows no number.
                if (reward.count > 1)
                {
                    // Example: a count of 3 shows "3", and a count of 1 leaves the label empty.
                    labelNum.text = reward.count.ToString();
                }
                else
                {
                    labelNum.text = string.Empty;
                }
            }
        }
        #endregion


        #region 打开英雄属性详细界面
        /// <summary>
        /// All detail values are copied into the shared frame instance before activation, because
        /// the frame reads them when it opens.
        /// </summary>
        public static void ShowHeroInfoDetailAttr(PBViewHero viewHero, HeroAttrDetailFrameOpenMode mode)
        {
            // The warrior config is used without a null check, so viewHero.gid must have a config.
            PBWarriorItemConf  conf = App.Game.ConfigureMgr.GetWarriorConf(viewHero.gid);
            VALRORIO.Ability[] abilities = null;
            VALRORIO.Warrior tempWarrior = null;
            LittleEmpire2.GameLogic.DataSystem.DataSysWarrior dataWarrior = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR) as LittleEmpire2.GameLogic.DataSystem.DataSysWarrior);
            // A temporary warrior built from the view hero supplies the abilities and combat rates
            // copied below.
            tempWarrior = GameLogicUtil.CreateWarrior(viewHero);
            abilities = tempWarrior.Abilities;
            HeroAttrDetailFrame.Instance.Star = viewHero.star;
            HeroAttrDetailFrame.Instance.HeroGid = viewHero.gid;
            HeroAttrDetailFrame.Instance.Abi = abilities;
            HeroAttrDetailFrame.Instance.AtkRange = conf.attackRange;
            HeroAttrDetailFrame.Instance.Shoot = tempWarrior.Shoot;
            HeroAttrDetailFrame.Instance.Miss = tempWarrior.Miss;
            HeroAttrDetailFrame.Instance.Critical = tempWarrior.Critical;
            HeroAttrDetailFrame.Instance.Tenacity = tempWarrior.Tenacity;
            HeroAttrDetailFrame.Instance.HeroDesc = MultilanguageMgr.GetMutiText(conf.descId);
            HeroAttrDetailFrame.Instance.ViewHero = viewHero;
            // OpenMode is static on the frame class, while the other values go on its shared
            // instance. All of them are set before Active.
            HeroAttrDetailFrame.OpenMode = mode;
            App.Game.GUIFrameMgr.Active(GUIFrameID.HeroAttrDetailFrame);
        }
        #endregion

        
        #region 从整型转化成中文
        /// <summary>
        /// Builds the number from its lowest digit upward, putting the "ten" text between digits. A
        /// zero digit maps to an empty string. Zero or a negative input returns an empty string.
        /// </summary>
        public static string ConvertInt2Chinese(int num)
        {
            StringBuilder sb = new StringBuilder();
            while (num > 0)
            {
                // Takes the lowest digit and drops it from num, so the digits arrive from right to
                // left.
                int singleNum = num % 10;
                num = num / 10;

                // Inserting at position 0 builds the text from right to left, so the first digit
                // read ends up last.
                sb.Insert(0, GetChineseNum(singleNum));
                if (num != 0)
                {
                    sb.Insert(0, GetChineseNum(10));
                }

                // For 10 to 19 the loop stops before writing the leading one, so 15 reads as
                // ten-five rather than one-ten-five. Example: 15 writes five, then ten, and stops
                // with length 2 and num 1. For 25 the loop goes on and prefixes two. 20 gives
                // two-ten with nothing after it.
                if (num == 1 && sb.Length <= 2)
                {
                    break;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Any value outside 1 to 10, including 0, gives an empty string without calling
        /// MultilanguageMgr.
        /// </summary>
        private static string GetChineseNum(int num)
        {
            string chinese = null;
            switch (num)
            {
                case 1:
                    chinese = "text_1925";
                    break;
                case 2:
                    chinese = "text_1926";
                    break;
                case 3:
                    chinese = "text_1927";
                    break;
                case 4:
                    chinese = "text_1928";
                    break;
                case 5:
                    chinese = "text_1929";
                    break;
                case 6:
                    chinese = "text_1930";
                    break;
                case 7:
                    chinese = "text_1931";
                    break;
                case 8:
                    chinese = "text_1932";
                    break;
                case 9:
                    chinese = "text_1933";
                    break;
                case 10:
                    chinese = "text_1934";
                    break;
            }
            // The length check in ConvertInt2Chinese counts characters of these localised texts,
            // so it works as its comment describes only when each text is one character long.
            return chinese != null ? MultilanguageMgr.GetMutiText(chinese) : string.Empty;

        }
        #endregion

        #region 昵称规则
        ///<summary>
        /// 计算字符串长度
        ///</summary>
        public static int CalculateTotalLength(string str)
        {
            // str must not be null, because ToCharArray is called on it directly.
            char[] chs = str.ToCharArray();
            int i = 0;
            foreach (char ch in chs)
            {
                // Adds up each character's weight. Example: "ab" followed by one ideograph gives 1
                // + 1 + 2 = 4.
                i += CalculateLength(ch);
            }
            return i;
        }

        ///<summary>
        /// 计算单字长度
        ///</summary>
        private static int CalculateLength(char ch)
        {
            // Every character up to 'z' counts as 1 and anything above counts as 2. Example: two
            // Latin letters and one CJK ideograph total 4.
            if (ch <= 'z')
            {
                return 1;
            }
            else
            {
                return 2;
            }
        }

        /// <summary>
        /// Accepts ASCII letters and characters in the CJK ideograph range of the pattern. Digits,
        /// spaces and other symbols return false.
        /// </summary>
        public static bool CheckValidChar(char addChar)
        {
            // The character class runs from 一 to 龥, which is a range of CJK ideographs. A new
            // Regex is built on every call.
            Regex reg = new Regex("[一-龥]");
            if ('A' <= addChar && addChar <= 'Z')
            {
                return true;
            }
            if ('a' <= addChar && addChar <= 'z')
            {
                return true;
            }

            if (addChar == '\n')//不接受回车
            {
                return false;
            }
            // The char is wrapped as a one-character string, because IsMatch takes a string.
            return reg.IsMatch(new string(addChar, 1));
        }
        #endregion

        #region 获得参观卡片和创建卡片的横向位置
        /// <summary>
        /// AllPurchaseCards returns this same list object, so changes made by a caller also change
        /// IsPurchaseCards.
        /// </summary>
        public static bool IsPurchaseCards(int type)
        {
            return purchaseCardsIndex.Contains(type);
        }
        public static List<int> AllPurchaseCards()
        {
            return purchaseCardsIndex;
        }
        #endregion

        #region 获取1240点的修正文本
        /// <summary>
        /// Builds today's 12:00 and the time 12 hours later (the next midnight), then shifts both
        /// by the user's minute offset before formatting. Example: an offset of 60 gives "13:00"
        /// and "01:00". The localised text takes five arguments, and the first time fills four of
        /// them.
        /// </summary>
        public static string GetFixedText1240()
        {
            //需要加上时区的差值，参照之前的同类方法做法加差值
            int year = System.DateTime.Now.Year;
            int month = System.DateTime.Now.Month;
            int day = System.DateTime.Now.Day;

            int offset = 0;

            // The "as" cast gives null if the user data system is missing, and the null check
            // below then keeps the unshifted times.
            DataSysUser sysUser = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser);

            //为当天12:00 转换 字符串的时候加时区差值
            System.DateTime dt = new System.DateTime(year, month, day, 12, 0, 0);

            //加上12个小时
            System.DateTime another = dt.AddHours(12);

            if (sysUser != null)
            {
                // The date part is dropped by the "HH:mm" format, so crossing midnight only
                // changes the shown hour.
                dt = dt.AddMinutes(sysUser.offsetInMinute);
                another = another.AddMinutes(sysUser.offsetInMinute);
            }

            // Only hours and minutes are formatted. Example: with an offset of -30, the two times
            // become "11:30" and "23:30".
            string noonTime = dt.ToString("HH:mm");
            string midnightTime = another.ToString("HH:mm");
            return string.Format(MultilanguageMgr.GetMutiText("text_1240"), noonTime, midnightTime, noonTime, noonTime, noonTime);
        }
        #endregion

        #region 从小时取当前时区对应转换时间
        /// <summary>
        /// 从小时数中转换为当前时区对应的时间文本
        /// </summary>
        public static string GetLocalTimeViaHour(int h)
        {
            // The date is read from the local clock, and only its year, month and day are kept.
            int year = System.DateTime.Now.Year;
            int month = System.DateTime.Now.Month;
            int day = System.DateTime.Now.Day;

            int hour = h;

            // Hours above 23 wrap to 0. Example: 24 is shown as "00:00" before the offset is
            // added. A negative hour makes the DateTime constructor throw.
            if (hour > 23)
            {
                hour = 0;
            }

            // The user data system may be missing, and the null check below handles that case.
            DataSysUser sysUser = (App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser);

            //为当天 转换 字符串的时候加时区差值
            System.DateTime dt = new System.DateTime(year, month, day, hour, 0, 0);


            // If the user data system is missing, the time is shown without any offset.
            if (sysUser != null)
            {
                dt = dt.AddMinutes(sysUser.offsetInMinute);
            }

            // Example: hour 20 with an offset of -90 gives "18:30".
            return dt.ToString("HH:mm");
        }
        #endregion

        #region 跳转Link
        /// <summary>
        /// By default every link closes the task list after it runs, including links that do
        /// nothing. Link 34 clears needDeActive because it opens the task list itself.
        /// </summary>
        public static void HandleTaskLink(int link, int difficultMask = -1)
        {
            // This stays true for every link except 34, so the task list is closed after the
            // switch ends.
            bool needDeActive = true;
            // Links 1, 2, 3, 14, 21, 27 and any unlisted value do nothing except close the task
            // list.
            switch (link)
            {
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    // Already in the home state, the shop opens at once. Otherwise the shop is
                    // pushed onto the restore stack before the state switch, so it comes up after
                    // the switch; pushing it after SwitchTo could miss that restore.
                    HomeState homeStateAct = App.Game.GameStateMgr.ActiveState as HomeState;
                    if (homeStateAct != null)
                    {
                        App.Game.GUIFrameMgr.Active(GUIFrameID.BattleListFrame);
                    }
                    else
                    {
                        // A default HomeStateParam is used, so the home state opens with its
                        // normal settings.
                        HomeStateParam hp = new HomeStateParam();
                        App.Game.GUIFrameMgr.PushOneAdditionFrameToRestoreStack(GUIFrameID.BattleListFrame);
                        App.Game.GameStateMgr.SwitchTo(GameStateID.ST_HOME, hp);
                    }
                    break;
                case 5:
                    // Links 5, 7 and 22 all open the bag frame.
                    App.Game.GUIFrameMgr.Active(GUIFrameID.BagFrame);
                    break;
                case 7:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.BagFrame);
                    break;
                case 11:
                    ShowBuyDiamondFrame();
                    break;
                case 12:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.BistroFrame);
                    break;
                case 14:
                    break;
                case 15:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.HeroListFrame);
                    break;
                case 16:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.EquipFrame);
                    break;
                case 18:
                    // Switches to the login state with a default parameter, and the task list is
                    // closed afterwards like the other links.
                    App.Game.GameStateMgr.SwitchTo(GameStateID.ST_LOGIN, new LittleEmpire2.GameLogic.GameState.LoginStateParam());
                    break;
                case 19:
                    // Mode and GotoLast are set on the map instance before activation, so the map
                    // opens in normal mode.
                    InstanceMapFrame.Instance.Mode = InstanceMode.Normal;
                    InstanceMapFrame.Instance.GotoLast = false;
                    App.Game.GUIFrameMgr.Active(GUIFrameID.InstanceMapFrame);
                    break;
                case 20:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.LootFrame);
                    break;
                case 21:
                    break;
                case 22:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.BagFrame);
                    break;
                case 23:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.ExpeditionMainFrame);
                    break;
                case 24:
                    ShowBuyDiamondFrame();
                    break;
                case 25:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.HeroAltarFrame);
                    break;
                case 26:
                    // The shop instance is told it is not the gem shop before it is activated.
                    MysteryShopFrame.Instance.IsGemShop = false;
                    App.Game.GUIFrameMgr.Active(GUIFrameID.MysteryShopFrame);
                    break;
                case 27:
                    break;
                case 28:
                    // Here the tab is chosen after Active, while the map and shop links set their
                    // fields before activating.
                    App.Game.GUIFrameMgr.Active(GUIFrameID.HeroAltarFrame);
                    HeroAltarFrame.Instance.SetTab2();
                    break;
                case 29:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.HeroAltarFrame);
                    HeroAltarFrame.Instance.SetTab3();
                    break;
                case 30:
                    // Feeds the main character hero into the static HeroInformationFrame fields
                    // before the frame is activated, so the frame reads them when it opens.
                    PBViewHero viewHero = App.Game.DataSysMgr.DataSysUser.GetMaiCharHero();
                    HeroInformationFrame.HeroID = viewHero.id;
                    HeroInformationFrame.Hero = viewHero;
                    HeroInformationFrame.ShowState = 1;
                    App.Game.GUIFrameMgr.Active(GUIFrameID.HeroInformationFrame);
                    break;
                case 31:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.RuneFrame);
                    break;
                case 32:
                    App.Game.GUIFrameMgr.Active(GUIFrameID.TowerRaidUIFrame);
                    break;
                case 33:
                    // The adventure data system is used without a null check, so it must be
                    // registered.
                    DataSysAdventure sys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE) as DataSysAdventure;
                    // A locked elite instance only shows a toast, and the map is not opened.
                    if (sys.IsEliteInstanceLocked() == true)
                    {
                        // The toast shows the configured open level plus one.
                        UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_1018"), App.Game.ConfigureMgr.Cfg.globalConf.eliteInstanceOpenLevel+1));
                    }
                    else
                    {
                        InstanceMapFrame.Instance.Mode = InstanceMode.Elite;
                        InstanceMapFrame.Instance.GotoLast = false;
                        App.Game.GUIFrameMgr.Active(GUIFrameID.InstanceMapFrame);
                    }
                    break;
                case 34:
                    needDeActive = false;
                    // The category is set before activation, and the task list stays open because
                    // needDeActive is false.
                    TaskListFrame.Instance.Category = 2;
                    App.Game.GUIFrameMgr.Active(GUIFrameID.TaskListFrame);
                    break;
                default:
                    break;
            }

            // Runs after every link that leaves needDeActive true, including links with empty
            // cases.
            if (needDeActive == true)
            {
                App.Game.GUIFrameMgr.DeActive(GUIFrameID.TaskListFrame, true);
            }
        }
        #endregion
    }
}
