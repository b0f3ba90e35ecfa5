/*
 * Holds four toggles, four panel objects and four indicator objects, named first to fourth, for a
 * tabbed atlas list frame; Awake binds the game object to CodeUpdateManager by its runtime type
 * name.
 */
using UnityEngine;

public class XDataFightAtlasListFrameFrameWrapper : MonoBehaviour
{
    public UIToggle Toggle1st;

    public UIToggle Toggle2nd;

    public UIToggle Toggle3rd;

    public UIToggle Toggle4th;

    public GameObject GoPanel1st;

    public GameObject GoPanel2nd;

    public GameObject GoPanel3rd;

    public GameObject GoPanel4th;

    public GameObject GoPanel1stIndictor;

    public GameObject GoPanel2ndIndictor;

    public GameObject GoPanel3rdIndictor;

    public GameObject GoPanel4thIndictor;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
}
