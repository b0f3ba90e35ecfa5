/*
 * Keeps earned and total star labels, glow objects, chest icons, per-chest star count labels and a
 * star progress bar, and binds itself to CodeUpdateManager on Awake.
 */
using UnityEngine;
public class XDataAdventureChestInfoBoard : MonoBehaviour
{
    public UILabel EarnedStarLabel;

    public UILabel TotalStarLabel;

    public GameObject[] GlowObjs;

    public UISprite[] ChestIcons;

    public UILabel[] StarCountLabels;

    public UISprite StarProgressBar;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    public void OnChestButton()
    {

    }

    void Start()
    {

    }
}
