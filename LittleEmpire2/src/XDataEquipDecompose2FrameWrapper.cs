/*
 * References for an equipment decompose frame: the equip icon layers, slot button and decompose
 * item arrays, a select button, cost and name labels, and a particle effect. Awake binds it to
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataEquipDecompose2FrameWrapper : MonoBehaviour
{
    public XDataItemIcon EquipIcon;
    public XDataItemBackground EquipBg;
    public XDataItemFrame EquipFrame;
    public UISprite EquipDecoSprite;

    public UIButton[] EquipSlotButtons;
    public XDataEquipDecomposeItem[] EquipDecomposeItems;

    public GameObject SelectBtnObj;

    public UILabel CostLabel;
    public UILabel EquipNameLabel;

    public ParticleSystem DecomposeEffect;


    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }

    void Start()
    {
    }
}
