/*
 * Holds the Inspector references a chapter button shows: locked and open objects, indicators,
 * star, name and lock labels, frame and lock sprites, an elite avatar and group objects.
 */
using UnityEngine;
public class XDataAdventureChapterButton : MonoBehaviour
{
    public GameObject LockedObj;

    public GameObject OpenObj;

    public GameObject IndicatorObj;

    public GameObject EliteIndicatorObj;

    public UILabel StarLabel;

    public UILabel NameLabel;

    public UISprite StarSprite;

    public UISprite FrameSprite;

    public UISprite LockSprite;

    public UISprite EliteAvatar;

    public UILabel LockedLabel;

    public GameObject ChestIndicator;

    public GameObject RankingGroupObj;

    public GameObject EliteGroupObj;

    public UILabel LockLabel;

    /// <summary>
    /// GetType().Name is the runtime type, so a subclass would be bound under its own name, not
    /// this one.
    /// </summary>
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
