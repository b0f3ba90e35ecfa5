/*
 * Icon, background and attribute sprites, count, name, attribute and level requirement labels, and
 * inlay and back buttons for a gem inlay confirmation; Awake binds to CodeUpdateManager.
 */
using UnityEngine;

public class XDataGemInlayConfirmFrameWrapper : MonoBehaviour
{
    public UISprite Icon;

    public UISprite BackTex;

    public UISprite BackGround;

    public UISprite AttIcon;

    public UILabel NumLabel;

    public UILabel Name;

    public UILabel Att;

    public UILabel LevelNeedDesc;

    public GameObject InlayButton;

    public GameObject BackButton;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
