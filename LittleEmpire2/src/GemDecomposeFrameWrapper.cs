using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Logic side of the gem decompose frame, bound by name from XDataGemDecomposeFrameWrapper.
/// Keeps the gems picked for decomposing, which the gem select frame edits and hands back.
/// </summary>
public class GemDecomposeFrameWrapper : MonoBehaviour
{
    public static GemDecomposeFrameWrapper ActiveInstance { get; private set; }

    public Dictionary<GlobalType, int> SelectedDict { get; private set; }

    void Awake()
    {
        ActiveInstance = this;
    }

    void OnDestroy()
    {
        if (ActiveInstance == this)
        {
            ActiveInstance = null;
        }
    }

    public void SetSelection(Dictionary<GlobalType, int> selection)
    {
        SelectedDict = selection;
    }
}
