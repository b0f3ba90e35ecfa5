using UnityEngine;

/// <summary>
/// Holds the scroll view, NGUI grid and item template of a language selection frame, binds its
/// GameObject to CodeUpdateManager by class name, and exposes three public parameterless handlers.
/// </summary>
public class XDataLanguageSelectionFrameWrapper : MonoBehaviour {

    public UIScrollView ScrollView;
    public UIGrid Grid;
    /// <summary>
    /// Typed XDataLangSelectItem, so only an object with that component can be assigned.
    /// </summary>
    public XDataLangSelectItem Item;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

    public void OnCloseBtn()
    {

    }

    public void OnOK()
    {

    }

    public void OnLanguageItemClick()
    {

    }
}
