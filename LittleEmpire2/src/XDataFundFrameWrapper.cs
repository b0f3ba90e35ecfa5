/*
 * A button array and a buy button for a fund frame; Awake registers the game object with
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataFundFrameWrapper : MonoBehaviour
{
    public GameObject[] Btn;

    public GameObject BuyBtn;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
