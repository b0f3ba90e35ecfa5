/*
 * References for the warrior return frame: two warrior grids, a gold label, two description
 * objects for the no-soldier cases, a second title, an item template and a main description. Awake
 * binds to CodeUpdateManager.
 */
using UnityEngine;

public class XDataCrusadeWarriorReturnFrameWrapper : MonoBehaviour
{
    public UIGrid BackWarriorsGrid;
    public UIGrid ToGoldWarriorsGrid;
    public UILabel GoldNum;
    public GameObject NoReturnSoldiersDesc;
    public GameObject NosoldSoldiersDesc;
    public GameObject SecondTitle;
    public GameObject TempWarriorItem;
    public UILabel MainDesc;
    // Use this for initialization
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
    void Start()
    {

    }
}
