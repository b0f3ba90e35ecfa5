/*
 * Handles a name-entry form. OnConfirmCreate sends the label's text as a set-name request, and
 * CreateNameFrame.Instance.UserMojo chooses which of the two request kinds is used. RandomNewName
 * and SetSuggestName write a name into the label, and OnTextChange copies the label into
 * currentName, trimmed at a '|'. Helper methods test whether a character is a Latin letter or in
 * the CJK range, and compute a weighted length in which characters above 'z' count double.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;
using System;

public class CreateNameFrameWrapper : MonoBehaviour
{
    const int MAXLENGTH = 12;

    const int MINLENGTH = 4;

    public UIInput InputName;

    string currentName = string.Empty;

    //判断是否中文
    private Regex regex = new Regex("[\u4e00-\u9fa5]");

    private bool CheckValidChar(char addChar)
    {
        if ('A' <= addChar && addChar <= 'Z')
            return true;

        if ('a' <= addChar && addChar <= 'z')
            return true;

        return regex.IsMatch(new string(addChar, 1));
    }

    /// <summary>
    /// 计算字符的长度值
    /// </summary>
    /// <param name="ch"> 要计算的字符</param>
    /// <returns>返回字符的长度</returns>
    private int CalculateLength(char ch)
    {
        // Code 122 is 'z', so every character above it counts 2. For example, "ab中" has length 1 +
        // 1 + 2 = 4.
        return ch > 122 ? 2 : 1;
    }

    /// <summary>
    /// 计算字符串的总长度
    /// </summary>
    /// <param name="str">要计算的字符串</param>
    /// <returns>返回字符串的总长度</returns>
    private int CalculateTotalLength(string str)
    {
        char[] chs = str.ToCharArray();
        var TotalLength = 0;
        foreach (char ch in chs)
        {
            TotalLength += CalculateLength(ch);
        }

        return TotalLength;
    }

    void OnTextChange()
    {
        //输入匹配
        currentName = InputName.label.text;

        // Text from the first '|' after index 0 onward is dropped, so "ab|cd" becomes "ab". A '|'
        // at index 0 alone is kept.
        if (currentName.IndexOf('|') > 0)
        {
            currentName = currentName.Remove(currentName.IndexOf('|', 1));
        }
    }

    void OnConfirmCreate()
    {
        // The label text is sent as it stands, so the '|' trimming done to currentName does not
        // apply here.
        string finalName = InputName.label.text;

        if (!CreateNameFrame.Instance.UserMojo)
        {
            //发送创建角色请求
            Http_Login_Sender.SendSetNameRequest(finalName);
        }
        else
        {
            Http_Login_Sender.SendMojoSetNameRequest(finalName);
        }
    }

    void RandomNewName(string newName)
    {
        currentName = newName;
        InputName.label.text = newName;
    }

    void SetSuggestName(string name)
    {
        this.InputName.label.text = name;
    }

    private void Awake()
    {
        XDataCreateNameFrameWrapper prefabAccessPoints = GetComponent<XDataCreateNameFrameWrapper>();
        if (prefabAccessPoints != null)
        {
            this.enabled = prefabAccessPoints.enabled;
            this.InputName = prefabAccessPoints.InputName;
        }
    }
}
