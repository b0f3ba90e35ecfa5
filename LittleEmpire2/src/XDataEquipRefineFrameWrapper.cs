/*
 * Carries Inspector-set references for an equipment refine frame: before, after and cost objects,
 * four buttons, cost sprites and labels, and two effect objects; its only behaviour is registering
 * the game object with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataEquipRefineFrameWrapper : MonoBehaviour
{
    public GameObject GoRefineBefore;

    public GameObject GoRefineAfter;

    public GameObject GoRefineCost;

    public UIButton ButtonInfo;

    public UIButton ButtonRefine;

    public UIButton ButtonChoose;

    public UIButton ButtonCostTip;

    public UISprite Materials;

    public UISprite Coins;

    public UILabel CostEquip;

    public UILabel CostMaterial;

    public UILabel CostCoin;

    public GameObject GoEffectRefining;

    public GameObject GoEffectRefined;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
}
