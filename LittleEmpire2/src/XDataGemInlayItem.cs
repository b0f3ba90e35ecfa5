/*
 * Describes one gem slot through its gem id, slot number and state, plus its icon, text, attribute
 * label, scale tween and add icon; Awake binds to CodeUpdateManager.
 */
using UnityEngine;
/// <summary>
/// 宝石镶嵌槽位
/// </summary>
public class XDataGemInlayItem : MonoBehaviour
{
    /// <summary>
    /// 槽中宝石Gid
    /// </summary>
    public int GemGid;
    /// <summary>
    /// 槽位在装置中的编号
    /// </summary>
    public int SoltNum;

    public EGemSoltCurState State;

    public UISprite Icon;
    public UILabel MainText;
    public UILabel Att;

    public TweenScale ScaleScript;

    public UISprite AddIcon;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

    // Use this for initialization
    void Start ()
    {
    }

    /// <summary>
    /// Values are explicit; Unity stores serialized enum fields such as State as integers, so
    /// renumbering these members alters states already saved on objects.
    /// </summary>
    public enum EGemSoltCurState
    {
        eNoGemFit = 0,
        eNoGemFitAndLevelNotEnough = 1,
        eCanInlay = 2,
        eLevelNotEnough = 3,
        eAlreadyInlayed = 4,
        eCanSynThesis = 5,
        eCanSynThesisButLevelNotEnough = 6,

        //预览
        ePreviewInlayed = 7,
        ePreviewNotInlayed = 8,
    }
}
