/*
 * Holds the icon, score, name, member count, apply state and rank sprites of one row, binding to
 * CodeUpdateManager during Awake.
 */
using UnityEngine;

public class XDataAllinceInfoItem : MonoBehaviour
{
    public XDataLotteryItem Icon;

    public UILabel Score;

    public UILabel Name;

    public UILabel PeopleNum;

    public UILabel InApplyState;

    public UISprite NoFirst;
    
    public UISprite NoSec;

    public UISprite Back;

    public UILabel NoRankLabel;
    
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

}
