/*
 * Equipment icon sprites, name, level and user labels, attribute labels, a star template with its
 * parent, gem slot objects with attribute labels, and inlay and unload button arrays for a gem
 * inlay frame; Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataGemInlayFrameWrapper : MonoBehaviour
{
    public UISprite Icon;

    public UISprite IconBackGound;

    public UISprite IconBackGoundTex;

    public UILabel EquipName;

    public UILabel Level;

    public UILabel User;

    public UILabel[] Atts;

    public GameObject Star;

    public GameObject StarParent;

    public GameObject[] GemSlots;

    public UILabel[] GemAtts;

    public GameObject[] InlayButtons;

    public GameObject[] UnloadButtons;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
