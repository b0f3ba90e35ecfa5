/*
 * Shows one gem or gem fragment with the user's owned count over a given count. RefreshItem keeps
 * the gid and, depending on whether it is a gem, reads icon and quality from the gem config
 * directly or through the fragment's gemGid. It then finds the owned count in the user's gem or
 * fragment list. CanSynThisGemByGemFragment uses that stored gid, so it reflects the last
 * RefreshItem. A click passes the gid upward as AddStackItem.
 */
using UnityEngine;
using view;
using LittleEmpire2;
using config;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI.Utils;

public class GemSynItem : MonoBehaviour
{
    public UISprite Icon;
    public UISprite BackTex;
    public UISprite BackGround;
    public UILabel Num;
    //指引
    public GameObject GuideObject;

    private int gid;

    public void RefreshItem(int gid, int count)
    {
        this.gid = gid;

        DataSysUser userDataSys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        bool IsGem = GlobalTypeExtension.IsGem((GlobalType)gid);
        if (IsGem)
        {
            PBGemConf gemConfig = App.Game.ConfigureMgr.GetGemConf(gid);
            Icon.spriteName = gemConfig.icon;
            BackGround.spriteName = UIUtils.GetSpriteNameByQuality(gemConfig.quality);
            BackTex.spriteName = UIUtils.GetBackgroundNameByQuality(gemConfig.quality);
            int index = userDataSys.ViewUser.gem.FindIndex(p => p.gid == gid);

            // A missing entry counts as owned 0; with 3 owned and count 10 the label reads 3/10.
            if (index == -1)
            {
                Num.text = "0/" + count.ToString();
            }
            else
            {
                Num.text = userDataSys.ViewUser.gem[index].count + "/" + count.ToString();
            }
        }
        else
        {
            PBGemFragmentConf gemFragConfig = App.Game.ConfigureMgr.GetGemFragmentConf(gid);
            PBGemConf gemConfig = App.Game.ConfigureMgr.GetGemConf(gemFragConfig.gemGid);

            Icon.spriteName = gemConfig.icon;
            BackGround.spriteName = UIUtils.GetSpriteNameByQuality(gemConfig.quality);
            BackTex.spriteName = UIUtils.GetBackgroundNameByQuality(gemConfig.quality);
            int index = userDataSys.ViewUser.gemFragment.FindIndex(p => p.gid == gid);

            if (index == -1)
            {
                Num.text = "0/" + count.ToString();
            }
            else
            {
                Num.text = userDataSys.ViewUser.gemFragment[index].count + "/" + count.ToString();
            }
        }
    }

    public bool CanSynThisGemByGemFragment()
    {
        //可以拿宝石碎片合成
        bool isGem = GlobalTypeExtension.IsGem((GlobalType)gid);
        if (!isGem) // 碎片不能合成宝石
        {
            return false;
        }
        PBGemFragmentConf gemFragmentConf = App.Game.ConfigureMgr.GetGemFragmentConfByGemID(gid);
        if (gemFragmentConf == null)
        {
            return false;
        }
        DataSysUser userDataSys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        PBGemConf gemConfig = App.Game.ConfigureMgr.GetGemConf(gid);
        // Looks up fragments by the fragment gid, not the gem gid: with needCount 10, owning 12
        // returns true and owning 9 returns false.
        int index = userDataSys.ViewUser.gemFragment.FindIndex(p => p.gid == gemFragmentConf.gid);
        if (index == -1 || userDataSys.ViewUser.gemFragment[index].count < gemFragmentConf.needCount)
        {
            return false;
        }


        return true;
    }

    public void ShowSynGuide()
    {
        GuideObject.SetActive(true);
        // Cancelling the pending hide first means repeated calls restart the one second timer
        // instead of hiding early.
        CancelInvoke("HideSynGuide");
        Invoke("HideSynGuide", 1);
    }

    private void HideSynGuide()
    {
        GuideObject.SetActive(false);
    }

    //走合成这面
    void OnClick()
    {
        // SendMessageUpwards calls AddStackItem with the stored gid on this object and its
        // ancestors.
        SendMessageUpwards("AddStackItem", gid);
    }

    void Awake()
    {
        // When a sibling XDataGemSynItem exists, its enabled flag and widget references replace
        // this component's.
        XDataGemSynItem comp = GetComponent<XDataGemSynItem>();
        if (comp != null)
        {
            this.enabled = comp.enabled;
            Icon = comp.Icon;
            BackTex = comp.BackTex;
            BackGround = comp.BackGround;
            Num = comp.Num;
            GuideObject = comp.GuideObject;
        }
    }
}
