/*
 * Slot buttons, gem and empty icons, gem count items and name labels for a gem decompose frame,
 * with the instance also published through a static property.
 */
using UnityEngine;

public class XDataGemDecomposeFrameWrapper : MonoBehaviour
{
    public static XDataGemDecomposeFrameWrapper XDataActiveInstance { get; private set; }

    public UIButton[] SlotButtons;

    public UISprite[] GemIcons;

    public UISprite[] EmptyIcons;

    public XDataGemIconCountItem[] GemSlots;

    public UILabel[] GemNameLabels;

    /// <summary>
    /// The setter is private and only this constructor assigns it, so the static holds the most
    /// recently constructed instance.
    /// </summary>
    public XDataGemDecomposeFrameWrapper()
    {
        XDataActiveInstance = this;
    }

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
