/*
 * Builds shared health-bar resources and computes bar transitions. Start fills a static four-slot
 * sprite table from HpBarAtlas and publishes the atlas texture size to SlicedProgressBar. The
 * static ShowHp therefore depends on at least one instance having started. NewHpBarItem clones
 * ProgressBatItem as an inactive child. ShowHp hands the table and mesh to the item's
 * HPProgressHelper and then starts its change.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using VALRORIO;

public class HPProgressBarContainerWrapper : MonoBehaviour {
    public UIAtlas HpBarAtlas; 
    public GameObject ProgressBatItem;
    /// <summary>
    /// Slots 0 to 3 are filled by the four exact sprite names matched below; a name missing from
    /// the atlas leaves its slot null.
    /// </summary>
    static UISpriteData[] hpBarSpriteData = new UISpriteData[4];
    void Start()
    {
        BuildSpriteDataInfoFromAtlas();
    }

    void BuildSpriteDataInfoFromAtlas()
    {
        foreach (UISpriteData item in HpBarAtlas.spriteList)
        {
            if (item.name.Equals("panel_xuetiao_black"))
            {
                hpBarSpriteData[0] = item;
            }
            else if (item.name.Equals("panel_xuetiao_red"))
            {
                hpBarSpriteData[1] = item;
            }
            else if (item.name.Equals("panel_xuetiao_green"))
            {
                hpBarSpriteData[2] = item;
            }
            else if (item.name.Equals("panel_xuetiao_yellow"))
            {
                hpBarSpriteData[3] = item;
            }
        }

        SlicedProgressBar.atlasWidth = HpBarAtlas.texture.width;
        SlicedProgressBar.atlasHeight = HpBarAtlas.texture.height;
    }

    public GameObject NewHpBarItem()
    {
        GameObject go = (GameObject)GameObject.Instantiate(ProgressBatItem);
        go.SetActive(false);
        go.transform.parent = transform;
        return go;
    }

    public static void ShowHp(Transform camera, int currentHp, int deltaHp, int maxHp, bool isAddHp, GameObject item, bool forceSetPorgress,SlicedProgressBar barMesh, Vector3 center)
    {
        // Recovers the HP before the change: healing subtracts deltaHp and damage adds it.
        // Example: currentHp 60, deltaHp 20, maxHp 100 with damage gives from = 80, so the bar
        // goes from 0.8 to 0.6. A maxHp of 0 yields non-finite fractions from the float division.
        int from = isAddHp ? (int)currentHp - (int)deltaHp : (int)currentHp + (int)deltaHp;
        HPProgressHelper helper = item.GetComponent<HPProgressHelper>();
        helper.SetCameraTrans(camera, hpBarSpriteData,barMesh);
        helper.ChangeHpValueTo((float)from / (float)maxHp, (float)currentHp / (float)maxHp, forceSetPorgress);
    }
    private void Awake()
    {
        var progressBarWrapper = GetComponent<XDataHPProgressBarContainerWrapper>();
        if (progressBarWrapper != null)
        {
            enabled = progressBarWrapper.enabled;
            ProgressBatItem = progressBarWrapper.ProgressBatItem;
            HpBarAtlas = progressBarWrapper.HpBarAtlas;
        }
    }


}
