using System.Collections.Generic;
using config;
using view;

namespace LittleEmpire2
{
    /// <summary>
    /// Where the texts come from: the configuration's string table, one entry a text key and
    /// language, and the per-language values that server messages carry.
    /// </summary>
    public static partial class MultilanguageMgr
    {
        /// <summary>
        /// Takes the texts of the current language from the string table; a later table replaces
        /// the texts it holds again.
        /// </summary>
        public static void PerformStringUpdateFromConfig(PBConfStringExtraConf conf)
        {
            if (conf == null)
            {
                return;
            }
            foreach (PBConfStringExtraConf.PBConfExtraMsg msg in conf.msg)
            {
                if ((int)msg.l10n == CurrentLanguageIndex)
                {
                    texts[msg.key] = msg.value;
                }
            }
        }

        /// <summary>
        /// The value in the current language, else the first one, else an empty text.
        /// </summary>
        public static string GetCurrentLanguageText(List<PBViewGlobalNotification.PBViewL10nKeyValue.PBExtraMsg> msg)
        {
            if (msg == null || msg.Count == 0)
            {
                return string.Empty;
            }
            PBViewGlobalNotification.PBViewL10nKeyValue.PBExtraMsg current = msg.Find(e => e.l10nKey == CurrentLanguageIndex);
            return (current != null ? current : msg[0]).value;
        }
    }
}
