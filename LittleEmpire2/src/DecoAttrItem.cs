/*
 * Holds the two labels of one attribute row. Awake takes both labels and the enabled flag from an
 * XDataDecoAttrItem on the same object when one exists.
 */
using UnityEngine;

/// <summary>
/// 城镇装饰属性Item
/// </summary>
public class DecoAttrItem : MonoBehaviour
{
    public UILabel AttrNameLabel;
    public UILabel AttrValueLabel;

    void Awake()
    {
        XDataDecoAttrItem xDate = GetComponent<XDataDecoAttrItem>();
        if (xDate != null)
        {
            this.enabled = xDate.enabled;
            this.AttrNameLabel = xDate.AttrNameLabel;
            this.AttrValueLabel = xDate.AttrValueLabel;
        }
    }
}
