/*
 * Holds two UILabels and three GameObjects set in the inspector, and registers its GameObject with
 * the CodeUpdateManager singleton in Awake.
 */
using UnityEngine;

public class XDataStarChestBoardFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    public UILabel TitleLabel;
    public GameObject ConfirmBtnObj;
    public UILabel ConfirmBtnLabel;
    public GameObject ItemObj;
    public GameObject RewardGrid;
}
