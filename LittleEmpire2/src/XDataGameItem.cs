/*
 * Holds the icon sprites, count label and name label that XDataEquipChooseItem, XDataEquipItem,
 * XDataGemChooseItem and XDataGemItem inherit. Awake registers with the CodeUpdateManager
 * singleton, and GetType().Name resolves to the runtime type.
 */
using UnityEngine;

public class XDataGameItem : MonoBehaviour
{
    public UISprite Icon;
    public UISprite IconBackGoundTex;
    public UISprite IconBackGound;
    public UISprite IconDecoration;
    public UILabel ItemNumber;
    public UILabel Name;

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
