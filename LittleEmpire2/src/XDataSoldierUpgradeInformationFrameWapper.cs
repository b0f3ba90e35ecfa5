/*
 * Holds sixteen GameObject references, including paired fields such as Attack and Attack2, and one
 * UILabel, all assigned in the inspector. Awake registers its GameObject with CodeUpdateManager;
 * nothing here reads the fields.
 */
using UnityEngine;

public class XDataSoldierUpgradeInformationFrameWapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public GameObject Attack;
    public GameObject Attack2;
    public GameObject Defense;
    public GameObject Defense2;
    public GameObject FQ;
    public GameObject FQ2;
    public GameObject HJ;
    public GameObject HJ2;
    public GameObject Hp;
    public GameObject Hp2;
    public GameObject Icon;
    public GameObject Level;
    public GameObject Name;
    public GameObject SoldierRoot;
    public GameObject SpendGold;
    public GameObject SpendTime;
    public UILabel Title;
}
