/*
 * Holds label and sprite references for a soldier icon, copied in Awake from a sibling
 * XDataSoldierIconItem when present; Start and Update are empty.
 */
using config;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;

public class SoldierIconItem : MonoBehaviour
{
    public UILabel SName;
    public UILabel SLevel;
    public UILabel SCount;
    public UISprite SIcon;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void Awake()
    {
        XDataSoldierIconItem navigation = base.GetComponent<XDataSoldierIconItem>();
        if (navigation != null)
        {
            this.enabled = navigation.enabled;
            this.SName = navigation.SName;
            this.SLevel = navigation.SLevel;
            this.SCount = navigation.SCount;
            this.SIcon = navigation.SIcon;
        }
    }
}
