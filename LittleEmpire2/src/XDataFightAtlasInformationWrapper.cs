/*
 * Holds widgets for a formation atlas information panel: name, level, progress and cost labels, a
 * progress bar, three icon objects, three tables with two prefabs, synthesis and upgrade buttons,
 * an upgrade object, a synthesis effect and a tip label. Awake registers the game object with
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataFightAtlasInformationWrapper : MonoBehaviour
{
    public UILabel LabFormationName;

    public UILabel LabLevel;

    public UIProgressBar SliderCtl;

    public UILabel LabProgress;

    public UILabel LabCost;

    public GameObject GoIcon;

    public GameObject GoIconFrag;

    public GameObject GoIconUp;

    public UITable TabCtl;

    public UITable TabFormationAttrCtl;

    public UITable TabFormationHeroCtl;

    public GameObject GoPrefabFormationAttr;

    public GameObject GoPrefabForamtionHero;

    public UIButton BtnSynthesis;

    public UIButton BtnUpgrade;

    public GameObject GoUpgrade;

    public GameObject GoEffectSynthesis;

    public UILabel LabTip;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
}
