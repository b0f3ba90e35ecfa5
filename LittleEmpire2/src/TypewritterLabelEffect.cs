/*
 * ShowText resets state, stores the content and an estimated TotalDraftTime, and Update then
 * reveals one more character each time the per-character delay has passed. Once all characters are
 * shown, the optional callback runs once. JumpToEnd shows everything at once. IsEnd checks the
 * reveal offset, while IsDone compares the label's text with the content. Awake takes CharDelay
 * from an XDataTypewritterLabelEffect when present.
 */
using UnityEngine;

/// <summary>
/// Reveals text one character at a time on real time (Time.realtimeSinceStartup), so the reveal
/// continues while the game's time scale is 0.
/// </summary>
[RequireComponent( typeof(UILabel))]
public class TypewritterLabelEffect : MonoBehaviour
{
    public float CharDelay = 0.05f;
    private UILabel effectLabel;
    private string content = string.Empty;
    private int textOffset = 0;
    private float nextChar = 0;
    private System.Action finishCallback;
    public float TotalDraftTime
    {
        get; private set;
    }
    /// <summary>
    /// Turns off encoding and symbols on first use, so the label shows text as written and a
    /// partial substring cannot cut a markup tag in half.
    /// </summary>
    void EnsureLabel()
    {
        if (effectLabel == null)
        {
            effectLabel = GetComponent<UILabel>();
            effectLabel.supportEncoding = false;
            effectLabel.symbolStyle = NGUIText.SymbolStyle.None;
        }
    }
    public void Reset()
    {
        EnsureLabel();
        effectLabel.text = string.Empty;
        textOffset = 0;
        nextChar = 0;
        content = effectLabel.text = string.Empty;
        TotalDraftTime = 0;
        finishCallback = null;
    }
    public void ShowText(string content,System.Action finishCallback = null)
    {
        Reset();
        this.content = content;
        // The estimate ignores punctuation pauses: 20 characters at 0.05 s give 1.0 s.
        TotalDraftTime = content.Length * CharDelay;
        this.finishCallback = finishCallback;
    }
    /// <summary>
    /// Uses effectLabel directly, so ShowText or Reset must have run first; moving textOffset to
    /// the end lets the next Update fire the callback.
    /// </summary>
    public void JumpToEnd()
    {
        effectLabel.text = content;
        effectLabel.gameObject.SetActive(false);
        effectLabel.gameObject.SetActive(true);
        textOffset = content.Length;
    }
    public bool IsDone()
    {
        return effectLabel.text == content;
    }
    public bool IsEnd()
    {
        return textOffset == content.Length;
    }
	void Update ()
    {
        float delay = CharDelay;
        if (textOffset < content.Length)
        {
            if (nextChar <= Time.realtimeSinceStartup)
            {
                const string tickChars = ",.\n!?。，！？…";
                var c = content[textOffset];
                // Punctuation lengthens the wait before the next character: 0.05 s becomes 0.4 s
                // after a comma.
                if (tickChars.Contains(c.ToString()))
                {
                    delay *= 8;
                }
                nextChar = Time.realtimeSinceStartup + delay;
                effectLabel.text = content.Substring(0, ++textOffset);
            }
        }
        else if (finishCallback != null)
        {
            // Runs once all characters are shown, including after JumpToEnd; with empty content it
            // runs on the first Update.
            finishCallback();
            finishCallback = null;
        }
	}

    private void Awake()
    {
        XDataTypewritterLabelEffect data = GetComponent<XDataTypewritterLabelEffect>();
        if (data != null)
        {
            this.enabled = data.enabled;
            CharDelay = data.CharDelay;
        }
    }
}
