/*
 * Holds a member row's head and donate objects, its name, level, honor and status labels and
 * icons, and binds to CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataAllinceMemberItem:MonoBehaviour
{
    public GameObject GoAllianceMemHead;

    public GameObject GoDonateLabel;
    
    public UILabel Name;
    public UILabel Level;
    
    public UILabel Honor;
    
    public UILabel LabStatus;

    public UISprite StatusIcon;

    public UISprite RankIcon;
    
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
