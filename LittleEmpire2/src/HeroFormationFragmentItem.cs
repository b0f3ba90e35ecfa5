/*
 * Row component for a formation fragment. Setting FormationConf stores the config and calls
 * Refresh, and Awake copies only the enabled flag from an XDataHeroFormationFragmentItem
 * component.
 */
using UnityEngine;

using config;
using log4net;

using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.LogicFrame;

public class HeroFormationFragmentItem : MonoBehaviour
{
    private PBFormationConf mFormationConf;
    public PBFormationConf FormationConf { 
        get { return mFormationConf;}
        set{
            mFormationConf = value;
            Refresh();
        }
    }

    private void Awake() {
        var xData = this.gameObject.GetComponent<XDataHeroFormationFragmentItem>();
        if (xData != null) {
            this.enabled = xData.enabled;
        }
    }

    private void Refresh() {
    }
}
