using System.Text.RegularExpressions;
using LittleEmpire2.Base.Util;

namespace LittleEmpire2
{
    /// <summary>
    /// The string helpers the screens call: texts from the configuration write line breaks and tabs
    /// as "\n" and "\t"; message names are hashed as SysUtil does.
    /// </summary>
    public static class StringExtension
    {
        public static string DecodeSlashChar(this string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            return text.Replace("\\n", "\n").Replace("\\t", "\t");
        }

        public static bool IsPhoneNumber(this string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^\+?\d{6,15}$");
        }

        public static int LE2_HASH(this string name)
        {
            return SysUtil.StringToHash(name);
        }

        public static int StringToHash(this string name)
        {
            return SysUtil.StringToHash(name);
        }
    }
}
