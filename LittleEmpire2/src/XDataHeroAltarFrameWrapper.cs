/*
 * Holds the same inspector references as HeroAltarFrameWrapper. When both are on one object, that
 * component's Awake copies these fields and this component's enabled flag into itself.
 */
using UnityEngine;

public class XDataHeroAltarFrameWrapper : MonoBehaviour
{
	public UILabel  LabelHeroResetCost;
	public UILabel  LabelEquipResetCost;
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

	public GameObject[] closeButtons;
	public UIButton[] EquipSlotButtons;
	public EquipDecomposeItem[] EquipDecomposeItems;

    public GameObject  Tab1;
	public GameObject  Tab2;
	public GameObject  Tab3;
	public GameObject  Tab4;

	public GameObject FormationSynthGrid;
	public GameObject FormationSynthItem;
	public UILabel RefreshFormationMojo;

}
