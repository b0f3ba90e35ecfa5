/*
 * A choose-number label, plus hero and soul grids with their templates, for a hero altar choose
 * frame; Awake registers with CodeUpdateManager.
 */
using UnityEngine;

public class XDataHeroAltarChooseFrameWrapper : MonoBehaviour
{
    public UILabel LabelChooseNumber;

    public UIGrid GridHero;

    public UIGrid GridSoul;

    public GameObject GOHero;

    public GameObject GOSoul;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
}
