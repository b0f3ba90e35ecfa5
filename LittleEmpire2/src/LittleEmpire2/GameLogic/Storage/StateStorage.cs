/*****************************************************************************
 * 文件名称：StateStorage.cs
 *
 * 创建日期：Nov 8, 2011
 * 
 * 文件描述：简单储存读取数据类
 *****************************************************************************/

using System.Text;
using UnityEngine;
using System.Xml.Serialization;
using System.IO;

namespace LittleEmpire2.GameLogic.Storage
{
    /// <summary>
    /// Static helpers that keep values in PlayerPrefs as XML text under a string key. The empty
    /// constructor adds nothing.
    /// </summary>
    public class StateStorage
    {
        public StateStorage()
        {
        }

        /// <summary>
        /// 查看PlayerPrefs中是否包含某个key对应的值
        /// </summary>
        /// <param name="key">数据的键值</param>
        /// <returns>存在返回true，否则false</returns>
        public static bool HasKey(string key)
        {
            return PlayerPrefs.HasKey(key);
        }

        /// <summary>
        /// 读取数据
        /// 数据将转换为一个Xmls字符串存储，当读取数据时，将解析这个字符串
        /// </summary>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="key">数据的键值</param>
        /// <returns>存储的数据，如果没有则为default(T)</returns>
        public static T LoadData<T>(string key)
        {
            if (!PlayerPrefs.HasKey(key))
            {
                // An absent key gives default(T), so for value types a missing entry looks the
                // same as a stored zero or false.
                return default(T);
            }

            XmlSerializer xs = new XmlSerializer(typeof(T));
            StringReader sr = new StringReader(PlayerPrefs.GetString(key));
            // Stored text that does not deserialize to T makes XmlSerializer throw
            // InvalidOperationException.
            return (T)xs.Deserialize(sr);
        }

        /// <summary>
        /// 保存数据到PlayerPrefs中(在Editor下，这个对象将直接存在数据库中，打包后是在windows的注册表中)
        /// 调用此方法，数据被转换为Xmls字符串存储，而Xmls字符串储存到PlayerPrefs
        /// </summary>
        /// <typeparam name="T">数据类型</typeparam>
        /// <param name="key">数据的键值</param>
        /// <param name="source">要存储的数据</param>
        public static void SaveData<T>(string key, T source)
        {
            // T must be serializable by XmlSerializer, which needs a public type with a
            // parameterless constructor.
            XmlSerializer xs = new XmlSerializer(typeof(T));
            StringWriter sw = new StringWriter();
            xs.Serialize(sw, source);

            PlayerPrefs.SetString(key, sw.ToString());
            // Writes the prefs out right away instead of leaving this to application exit.
            PlayerPrefs.Save();
        }

        /// <summary>
        /// 清除储存的数据
        /// </summary>
        /// <param name="key">数据的键值</param>
        public static void ClearData(string key)
        {
            // Afterwards HasKey is false and LoadData returns default(T).
            PlayerPrefs.DeleteKey(key);
        }
    }
}
