using System.Text.RegularExpressions;
using LittleEmpire2.Base.Util;

namespace LittleEmpire2
{
    /// <summary>
    /// The string helpers the screens call: texts from the configuration write line breaks and tabs
    /// as "\n" and "\t"; the register screen checks what a player typed; message names are hashed
    /// as SysUtil does.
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

        public static bool IsChineseCharacter(this string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^[\u4e00-\u9fa5]+$");
        }

        public static bool IsIntegerAndEnglishCharacter(this string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^[0-9A-Za-z]+$");
        }

        public static bool IsInteger(this string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^-?\d+$");
        }

        public static bool IsNumber(this string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^\d+$");
        }

        public static bool IsEmail(this string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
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
