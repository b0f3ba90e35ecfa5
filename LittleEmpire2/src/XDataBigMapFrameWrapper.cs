/*
 * Holds the big map's buttons, previous-map button, arrow, hero, backpack and task indicators, and
 * two cloud tweeners; Awake binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataBigMapFrameWrapper : MonoBehaviour
{
    public GameObject[] Buttons;
    public GameObject PreMapButton;

    public GameObject ArrowObj;

    public GameObject GoIndictorHero;
    public GameObject GoIndictorBackpack;
    public GameObject GoIndictorTask;

    public UITweener LeftCloud;
    public UITweener RightCloud;


    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
