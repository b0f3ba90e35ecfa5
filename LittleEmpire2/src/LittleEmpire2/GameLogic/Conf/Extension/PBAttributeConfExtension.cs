/*
 * Formats attribute config messages for display, as either the localized name alone or the name, a
 * plus sign and the value.
 */
using config;
using LittleEmpire2.GameLogic;
using System;
using System.Linq;
using System.Text;
using Random = UnityEngine.Random;
namespace LittleEmpire2.GameLogic.Conf.Extension
{
    public static class PBAttributeConfExtension
	{
        public static string GetText(this PBAttributeConf conf)
        {
            return MultilanguageMgr.GetMutiText(conf.nameId);
        }

        public static string GetAblityInfo(this PBAttributeConf conf, int value)
        {
            var sb = new StringBuilder();
            sb.Append(MultilanguageMgr.GetMutiText(conf.nameId));
            sb.Append(" + ");
            sb.Append(GetAblityValueStr(conf, value));
           
            return sb.ToString();
        }

        public static string GetAblityValueStr(this PBAttributeConf conf, int value)
        {
            // When specialShow is 1, the value is taken as hundredths of a percent and shown with
            // one decimal, so 1250 becomes 12.5%. Any other flag prints the plain integer.
            if (conf.specialShow == 1)
            {
                return (value / 100f).ToString("F1")+"%";
            }
            return value.ToString();
        }
	}
}
