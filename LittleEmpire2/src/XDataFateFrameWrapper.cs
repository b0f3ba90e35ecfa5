/*
 * Holds star, attribute, cost, count and tip labels, an attribute table with its item template, a
 * fates object with fate item objects, the OrgTransform array and a TempStar object for a fate
 * frame; Awake binds the game object to CodeUpdateManager.
 */
using UnityEngine;

public class XDataFateFrameWrapper : MonoBehaviour
{
    public UILabel StarNum;

    public UILabel FateAttrLabel;

    public UILabel FateAttrValueLabel;

    public UILabel CostStarLabel;

    public UILabel CostGoldLabel;

    public UILabel ActivedFateCount;

    public UITable AttriTable;

    public GameObject AttrItem;

    public GameObject Fates;

    public GameObject[] FateItems;

    public Transform[] OrgTransform;

    public GameObject TempStar;

    public UILabel TipLabel;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
