/*
 * Fills one page of the big adventure map with up to seven instance buttons, marks which are
 * locked, and points an arrow at the newest playable one. InitUI reads the first locked index from
 * the adventure data system and fetches each instance config by its global index. Awake pulls the
 * serialized references from a companion XData component, so it must run before InitUI uses them.
 * ShowCloudAnime restarts the two cloud tweens from their beginning, and RefreshIndictor toggles
 * the task, backpack and hero badges.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using D = LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic;

public class BigMapFrameWrapper : MonoBehaviour
{
    public GameObject[] Buttons;
    public GameObject PreMapButton;
    public GameObject ArrowObj;
    public GameObject GoIndictorHero;
    public GameObject GoIndictorBackpack;
    public GameObject GoIndictorTask;

    public UITweener LeftCloud;
    public UITweener RightCloud;

    /// <summary>
    /// Buttons must hold at least this many entries, since InitUI indexes Buttons[0] to Buttons[6].
    /// </summary>
    readonly int kInstPerMap = 7;

    public void InitUI( int idx )
    {
        DataSysAdventure dsAdv = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ADVENTURE) as DataSysAdventure;
        int lockIndex = dsAdv.GetFirstLockedInstanceIndex();

        D.InstanceConfigManager insConfMgr = LittleEmpire2.App.Game.ConfigureMgr.InstanceConfMgr;
        Transform arrowTargetTran = null;
        // Page idx covers global indices idx*7 to idx*7+6; for example, page 2 shows instances 14
        // to 20.
        int startInstIdx = idx * kInstPerMap;
        for (int i = 0; i < kInstPerMap; ++i)
        {
            D.InstanceConfig insConfig = insConfMgr.GetInstanceConfigByIndex((startInstIdx + i));
            // A missing config hides that slot, which is how a partly filled last page ends early.
            if (insConfig == null)
            {
                Buttons[i].SetActive(false);
            }
            else
            {
                Buttons[i].SetActive(true);
                // An instance is passed as locked when its index is at or beyond the first locked
                // index.
                Buttons[i].GetComponent<BigMapLevelButton>().InitUI((startInstIdx + i), insConfig, (((startInstIdx + i) >= lockIndex)));
                // The arrow targets the instance just before the first locked one; if that
                // instance is on another page, no target is found and the arrow is hidden.
                if( (startInstIdx + i) == (lockIndex - 1) )
                {
                    arrowTargetTran = Buttons[i].transform;
                }
            }
        }
        if( arrowTargetTran != null )
        {
            ArrowObj.SetActive(true);
            TweenPosition tp = ArrowObj.GetComponent<TweenPosition>();
            if( tp != null )
            {
                // The arrow bobs between 120 and 140 units above the target button, in the
                // button's local space.
                tp.from = new Vector3(0f, 120f, 0f) + arrowTargetTran.localPosition;
                tp.to = new Vector3(0f, 140f, 0f) + arrowTargetTran.localPosition;
            }
        }
        else
        {
            ArrowObj.SetActive(false);
        }

        if( idx == 0 )
        {
            // The first page has no previous map to go back to.
            PreMapButton.SetActive(false);
        }
        else
        {
            PreMapButton.SetActive(true);
        }

        RefreshIndictor();
    }

    public void ShowCloudAnime()
    {
        LeftCloud.ResetToBeginning();
        RightCloud.ResetToBeginning();
        LeftCloud.enabled = true;
        RightCloud.enabled = true;
        LeftCloud.gameObject.SetActive(true);
        RightCloud.gameObject.SetActive(true);
    }

    private void RefreshIndictor()
    {
        this.GoIndictorTask.SetActive(GameLogicUtil.HaveTaskIndictor());
        this.GoIndictorBackpack.SetActive(GameLogicUtil.HaveBackPackIndictor());
        this.GoIndictorHero.SetActive(GameLogicUtil.HaveHeroIndicatorOn());
    }

    void Awake()
    {
        XDataBigMapFrameWrapper baseType = GetComponent<XDataBigMapFrameWrapper>();
        if(baseType !=null)
        {
            this.enabled = baseType.enabled;
            this.Buttons = baseType.Buttons;
            this.PreMapButton = baseType.PreMapButton;
            this.ArrowObj = baseType.ArrowObj;
            this.LeftCloud = baseType.LeftCloud;
            this.RightCloud = baseType.RightCloud;
            this.GoIndictorHero = baseType.GoIndictorHero;
            this.GoIndictorBackpack = baseType.GoIndictorBackpack;
            this.GoIndictorTask = baseType.GoIndictorTask;
        }
    }
}
