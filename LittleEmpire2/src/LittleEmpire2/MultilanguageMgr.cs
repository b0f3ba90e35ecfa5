using System.Collections.Generic;
using UnityEngine;

namespace LittleEmpire2
{
    /// <summary>
    /// The game's texts by key ("text_267") in the current language. The texts come from the
    /// string table of the configuration (PerformStringUpdateFromConfig); a key with no text reads
    /// as itself. The chosen language is kept in PlayerPrefs.
    /// </summary>
    public static partial class MultilanguageMgr
    {
        /// <summary>
        /// The value is the language's index in the configuration's text entries (l10nKey).
        /// </summary>
        public enum LanguageID
        {
            zh_CN = 0,
            zh_TW = 1,
            en_US = 2,
            tw = 3,
            yue = 4,
            fr = 5,
            ger = 6,
            kor = 7,
            ru = 8,
            th = 9,
        }

        public enum LanguageStyle
        {
            Horizontal,
            CanBeVertical,
        }

        private const string LanguageSettingKey = "LanguageID";

        private static LanguageID currentLanguageID = LoadLanguageIDSetting();

        private static Dictionary<string, string> texts = new Dictionary<string, string>();

        /// <summary>
        /// The languages the selection screen offers, in its order.
        /// </summary>
        public static readonly LanguageID[] InterestedLanguageIDs = new LanguageID[]
        {
            LanguageID.en_US, LanguageID.zh_CN, LanguageID.zh_TW, LanguageID.fr, LanguageID.ger,
            LanguageID.kor, LanguageID.ru, LanguageID.th,
        };

        public static LanguageID CurrentLanguageID
        {
            get { return currentLanguageID; }
        }

        public static int CurrentLanguageIndex
        {
            get { return (int)currentLanguageID; }
        }

        /// <summary>
        /// The text of id, filled with args when any are given.
        /// </summary>
        public static string GetMutiText(string id, params object[] args)
        {
            string text;
            if (id == null || !texts.TryGetValue(id, out text))
            {
                text = id;
            }
            if (args != null && args.Length > 0)
            {
                return string.Format(text, args);
            }
            return text;
        }

        /// <summary>
        /// Fills the text of id with values: those before separateIndex are text keys and are
        /// translated, the rest are put in as they are.
        /// </summary>
        public static string Format(string id, string[] values, int separateIndex)
        {
            object[] parameters = new object[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                parameters[i] = i < separateIndex ? GetMutiText(values[i]) : values[i];
            }
            return string.Format(GetMutiText(id), parameters);
        }

        /// <summary>
        /// The keys that start with prefix, in key order.
        /// </summary>
        public static List<string> QueryIDsWithPrefix(string prefix)
        {
            List<string> ids = new List<string>();
            foreach (string id in texts.Keys)
            {
                if (id.StartsWith(prefix))
                {
                    ids.Add(id);
                }
            }
            ids.Sort(string.CompareOrdinal);
            return ids;
        }

        public static string GetLanguageName(LanguageID languageID)
        {
            switch (languageID)
            {
                case LanguageID.zh_CN: return "简体中文";
                case LanguageID.zh_TW: return "繁體中文";
                case LanguageID.tw: return "繁體中文";
                case LanguageID.yue: return "粵語";
                case LanguageID.fr: return "Français";
                case LanguageID.ger: return "Deutsch";
                case LanguageID.kor: return "한국어";
                case LanguageID.ru: return "Русский";
                case LanguageID.th: return "ไทย";
                default: return "English";
            }
        }

        /// <summary>
        /// Chinese text can be written top to bottom; the other languages only left to right.
        /// </summary>
        public static LanguageStyle GetCurrentLanguageStyle()
        {
            switch (currentLanguageID)
            {
                case LanguageID.zh_CN:
                case LanguageID.zh_TW:
                case LanguageID.tw:
                case LanguageID.yue:
                    return LanguageStyle.CanBeVertical;
                default:
                    return LanguageStyle.Horizontal;
            }
        }

        /// <summary>
        /// Makes languageID current and drops the texts of the former language; the caller loads
        /// the new language's string table. Returns false for a language the game does not offer.
        /// </summary>
        public static bool TrySwitchingToLanguage(LanguageID languageID)
        {
            if (!System.Enum.IsDefined(typeof(LanguageID), languageID))
            {
                return false;
            }
            if (languageID != currentLanguageID)
            {
                currentLanguageID = languageID;
                texts.Clear();
            }
            return true;
        }

        public static LanguageID LoadLanguageIDSetting()
        {
            return (LanguageID)PlayerPrefs.GetInt(LanguageSettingKey, (int)LanguageID.en_US);
        }

        public static void StoreLanguageIDSetting(LanguageID languageID)
        {
            PlayerPrefs.SetInt(LanguageSettingKey, (int)languageID);
            PlayerPrefs.Save();
        }
    }
}
