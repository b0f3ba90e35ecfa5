/*
 * Holds a title, two date labels and a background sprite for one row, bound to CodeUpdateManager
 * in Awake.
 */
using UnityEngine;

public class XDataABdataItem : MonoBehaviour
{

    public UILabel Title;

    public UILabel LeftDate;

    public UILabel RightDate;

    public UISprite BackColorSprite;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
