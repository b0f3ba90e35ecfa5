/*
 * Collects references for a hero altar frame: two reset cost labels, six hero slot objects, reset
 * and effect objects, arrays of close buttons, equip slot buttons and decompose items, four tab
 * objects and a formation synthesis grid. Awake passes the GameObject to CodeUpdateManager.bind
 * under the class name.
 */
using UnityEngine;

public class XDataHeroAltarFrameWrapper : MonoBehaviour
{
    public UILabel LabelHeroResetCost;
    public UILabel LabelEquipResetCost;
    /// <summary>
    /// GOHero0 through GOHero5 are six separate fields, not an array, so each is assigned in the
    /// prefab and read on its own.
    /// </summary>
    public GameObject GOHero0;
    public GameObject GOHero1;
    public GameObject GOHero2;
    public GameObject GOHero3;
    public GameObject GOHero4;
    public GameObject GOHero5;
    public GameObject GOHeroReset;
    public GameObject GOEquipReset;
    public GameObject effect;
    public GameObject effectXianJi;
    /// <summary>
    /// The lengths of these arrays come from the serialized prefab, and nothing here makes
    /// closeButtons, EquipSlotButtons and EquipDecomposeItems match in size.
    /// </summary>
    public GameObject[] closeButtons;
    public UIButton[] EquipSlotButtons;
    public XDataEquipDecomposeItem[] EquipDecomposeItems;
    public GameObject Tab1;
    public GameObject Tab2;
    public GameObject Tab3;
    public GameObject Tab4;
    public GameObject FormationSynthGrid;
    public GameObject FormationSynthItem;
    public UILabel RefreshFormationMojo;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
