/*
 * Validates and submits a formation name typed into InputName. Each character weighs 1 if it is at
 * or below 'z' and 2 otherwise, and a name must weigh 4 to 12. OnTextValidate accepts only Latin
 * letters and characters in the regex range, and refuses any character that would push the weight
 * of currentName past 12. OnTextChange keeps currentName in step with the label. OnConfirmCreate
 * checks the full label text again before handing it to FormationSetNameFrame.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using LittleEmpire2;

using LittleEmpire2.GameLogic.HttpMsgSender;

public class FormationSetNameFrameWrapper : MonoBehaviour {
    public UIInput InputName;

    private const int MAXLENGTH = 12;
    private const int MINLENGTH = 4;
    private string currentName = string.Empty;

    private void Start()
    {
    }
    private  void Update()
    {
    }

    private System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"[一-\u9fa5]");
    /// <summary>
    /// Digits, spaces and punctuation fail every branch and are rejected.
    /// </summary>
    bool CheckValidChar(char addChar)
    {
        if (addChar >= 'A' && addChar <= 'Z')
        {
            return true;
        }
        else if (addChar >= 'a' && addChar <= 'z')
        {
            return true;
        }
        else if (regex.IsMatch(new string(addChar, 1)))
            return true;
        else
            return false;
    }
    int CalculateLength(char ch)
    {
        // Weight example: "ab" plus two characters above 'z' gives 1+1+2+2 = 6.
        if (ch <= 'z') return 1;
        else
        {
            return 2;
        }
    }
    int CalculateTotalLength(string str)
    {
        char[] chs = str.ToCharArray();
        int result = 0;
        foreach (char ch in chs)
        {
            result += CalculateLength(ch);
        }

        return result;
    }
    /// <summary>
    /// Returning '\0' refuses the typed character. The limit is measured on currentName, so it is
    /// only as current as the last OnTextChange call.
    /// </summary>
    char OnTextValidate(string text, int charIdx, char addChar)
    {
        if (CheckValidChar(addChar))
        {
            if (CalculateTotalLength(currentName) + CalculateLength(addChar) <= MAXLENGTH)
            {
                return addChar;
            }
            else
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_745"));
                return '\0';
            }
        }
        else
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_741"));
            return '\0';
        }
    }

    private void InitUI()
    {
        InputName.value = FormationSetNameFrame.CurrentFormationName;
    }
    
    void OnTextChange()
    {
        currentName =InputName.label.text;
        // Cuts the name at the first '|' found from index 1 onward, so "ab|" becomes "ab". Nothing
        // is cut when the first '|' is at index 0.
        if (currentName.IndexOf('|') > 0)
        {
            currentName = currentName.Remove(currentName.IndexOf('|', 1));
        }
    }
    void OnConfirmCreate()
    {

        string name = InputName.label.text;
        if (string.IsNullOrEmpty(name))
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("Please_input_information_name"));
            return;
        }
        // Empty text is caught first, so the weight checks only see non-empty names. For example,
        // "abc" weighs 3 and is refused as too short.
        if (CalculateTotalLength(name) < MINLENGTH)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_743"));
            return;
        }
        if (CalculateTotalLength(name) > MAXLENGTH)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_745"));
            return;
        }
        FormationSetNameFrame.Instance.FormationSetName(name);
    }
    private void Awake()
    {
        var u = this.GetComponent<XDataFormationSetNameFrameWrapper>();
        if (u != null)
        {
            this.enabled = u.enabled;
 			this.InputName = u.InputName;
        }
    }
}
