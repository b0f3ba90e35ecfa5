/*
 * References for an expedition main frame: challenge and coin labels, battle item and progress
 * arrays, a button label, a progress icon, a scroll view and a background widget; Awake registers
 * the game object with CodeUpdateManager.
 */
using UnityEngine;

public class XDataExpeditionMainFrameWrapper : MonoBehaviour
{
    public UILabel ChallengeTimes;

    public UILabel CoinCount;

    public GameObject[] BattleItems;

    public UILabel ButtonText;

    public GameObject[] Progress;

    public UISprite ProgressIcon;

    public UIScrollView Scroll;

    public UIWidget Background;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
