/*
 * Holds the icon, name, level, power and status of one member row, with a selected-mark sprite and
 * a group-selection flag; Awake binds to CodeUpdateManager.
 */
using UnityEngine;

public class XDataAllianceBattleMemberItem : MonoBehaviour
{
    public UISprite Icon;
    
    public UILabel Name;

    public UILabel Level;

    public UILabel Power;
    
    public UISprite StatusIcon;

    /// <summary>
    /// 被选中标识
    /// </summary>
    public UISprite SelectedMark;

    public UILabel IsActiveMember;

    public bool EnableGroupSelected;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

    // Use this for initialization
    void Start ()
    {
    }
}
