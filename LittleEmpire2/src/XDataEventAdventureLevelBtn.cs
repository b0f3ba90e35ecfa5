/*
 * Holds a lock group object, an icon sprite and title and unlock labels. Awake registers its game
 * object with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataEventAdventureLevelBtn : MonoBehaviour
{
    public GameObject LockGroupObj;
    public UISprite IconSprite;
    public UILabel TitleLabel;
    public UILabel UnlockLabel;
    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    void Start()
    {
        
    }
}
