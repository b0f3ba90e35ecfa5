/*
 * Carries a list item's title, open-level and difficulty labels, boss icon, frame and background,
 * fight button, lock and unopen objects and background objects; Awake binds it.
 */
using UnityEngine;
public class XDataAdventureListItem : MonoBehaviour
{
    public UILabel TitleLabel;

    public UILabel OpenLevelLabel;

    public UILabel DifficultLabel;

    public UISprite BossIcon;

    public UISprite BossFrame;

    public UISprite BossBg;

    public UIButton GoFightButton;

    public GameObject LockGroupObj;

    public GameObject UnopenLabelObj;

    public GameObject[] BackgroundObjs;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
