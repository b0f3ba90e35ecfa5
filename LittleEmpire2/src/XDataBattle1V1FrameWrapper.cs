/*
 * Gathers the left and right names, models and grids of a one-on-one battle frame, plus its PK,
 * back, rule, buff and death animation objects. Awake binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataBattle1V1FrameWrapper : MonoBehaviour
{
    public UILabel LeftNameLabel;
    public UILabel RightNameLabel;

    public GameObject DeadAnime;

    public GameObject LeftModel;
    public GameObject RightModel;

    public GameObject PKButton;
    public GameObject BackObj;

    public GameObject LeftGrid;
    public GameObject RightGrid;

    public GameObject HeroItem;

    public GameObject RuleObj;

    public GameObject BuffIcon;
    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
