/*
 * Toggles the buttons of a building action menu. HideAllBtn turns all seven off, and each Show
 * method turns exactly one back on, so a caller builds a menu by hiding everything first and then
 * showing only the actions that apply. The Show methods never hide anything, so without HideAllBtn
 * first, buttons from an earlier menu stay visible.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using rpc;
using config;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.DataSystem;

public class BuildingMenuSelectFrameWrapper : MonoBehaviour
{
    public GameObject TransformBtn;
    public GameObject UpgradeBtn;
    public GameObject SellBtn;
    public GameObject OtherBtn;
    public GameObject ProduceBtn;
    public GameObject SpeedUpUpgradeBtn;
    public GameObject SpeedUpProduceBtn;

    void Start()
    {

    }
    void Update()
    {
    }


    void HideAllBtn()
    {
        TransformBtn.SetActive(false);
        UpgradeBtn.SetActive(false);
        SellBtn.SetActive(false);
        OtherBtn.SetActive(false);
        ProduceBtn.SetActive(false);
        SpeedUpUpgradeBtn.SetActive(false);
        SpeedUpProduceBtn.SetActive(false);
    }

    void ShowTransformBtn()
    {
        TransformBtn.SetActive(true);
    }

    void ShowUpgradeBtn()
    {
        UpgradeBtn.SetActive(true);
    }

    void ShowSellBtn()
    {
        SellBtn.SetActive(true);
    }

    void ShowOtherBtn()
    {
        OtherBtn.SetActive(true);
    }

    void ShowProduceBtn()
    {
        ProduceBtn.SetActive(true);
    }

    void ShowSpeedUpUpgradeBtn()
    {
        SpeedUpUpgradeBtn.SetActive(true);
    }

    void ShowSpeedUpProduceBtn()
    {
        SpeedUpProduceBtn.SetActive(true);
    }



}
