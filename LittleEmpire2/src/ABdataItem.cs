/*
 * Fills one pooled list row with a title, two integers and a background colour. Awake first copies
 * the widget references from a sibling XDataABdataItem, and InitiateByData then takes a DataItem
 * and writes it into those widgets through InitDate.
 */
using UnityEngine;

public class ABdataItem : MonoBehaviour
{
    public UILabel Title;
    public UILabel LeftDate;
    public UILabel RightDate;
    public UISprite BackColorSprite;

    private DataItem item;

    void Awake()
    {
        // When the sibling component exists, the row takes its enabled state and widget
        // references, so the labels used later come from it rather than from this component's own
        // fields.
        XDataABdataItem baseType = GetComponent<XDataABdataItem>();
        if (baseType != null)
        {
            this.enabled = baseType.enabled;
            Title = baseType.Title;
            LeftDate = baseType.LeftDate;
            RightDate = baseType.RightDate;
            BackColorSprite = baseType.BackColorSprite;
        }
    }

    public void InitiateByData(object data)
    {
        // A direct cast, so data of another type throws InvalidCastException, and null data fails
        // at item.text on the next line.
        item = (DataItem)data;

        InitDate(item.text, item.left, item.right, item.color);

        //防止item因为对象池的原因无法计算chrildren的数量
        this.gameObject.SetActive(false);
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// Writes straight to the four widgets and formats both integers with ToString, so 7 becomes
    /// "7". All four references must be set before this is called.
    /// </summary>
    public void InitDate(string title, int left, int right, Color color)
    {
        Title.text = title;
        LeftDate.text = left.ToString();
        RightDate.text = right.ToString();
        BackColorSprite.color = color;
    }

    /// <summary>
    /// Plain value holder passed to InitiateByData; the constructor only copies its four arguments.
    /// </summary>
    public class DataItem
    {
        public string text;
        public Color color;
        public int left;
        public int right;

        public DataItem(string text, int left, int right, Color color)
        {
            this.text = text;
            this.left = left;
            this.right = right;
            this.color = color;
        }
    }
}
