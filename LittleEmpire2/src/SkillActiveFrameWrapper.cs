/*
 * Shows a skill's item icon, level-up description and learning cost against the player's
 * skill-book count. Awake takes the UI references from the XData component, and InitUI fills them
 * for a given gid.
 */
using UnityEngine;
using config;
using view;
using LittleEmpire2;
using LittleEmpire2.GameLogic.Conf.Extension;
using userconfigs;

public class SkillActiveFrameWrapper : MonoBehaviour
{
    public GameObject SkillItem;
    public UILabel Cost;
    public UILabel Name;
    public UILabel Desc;

    private int gid;

    // Use this for initialization
    void Start()
    {

    }

    public void InitUI(int gid)
    {
        this.gid = gid;

        SkillItem.GetComponent<LotteryItem>().RefreshItemByGid(gid, 1, 0, -1);
        PBSkillConf skillConf = App.Game.ConfigureMgr.GetSkillConf(gid);

        Desc.text = PBSkillConfExtension.GetLvUpDescription(skillConf, 0);

        int level = (int)App.Game.DataSysMgr.DataSysUser.GetSkillBookCount();
        // The label reads owned over required: 3 books for a cost of 5 shows "3/5" in red, while 5
        // or more shows in green.
        Cost.text = level + "/" + skillConf.learnCost;
        if (level >= skillConf.learnCost)
        {
            Cost.color = Color.green;
        }
        else
        {
            Cost.color = Color.red;
        }
    }

    void Awake()
    {
        XDataSkillActiveFrameWrapper wrapper = this.GetComponent<XDataSkillActiveFrameWrapper>() as XDataSkillActiveFrameWrapper;
        if (wrapper != null)
        {
            base.enabled = wrapper.enabled;

            SkillItem = wrapper.SkillItem;
            
            Cost = wrapper.Cost;

            Name = wrapper.Name;

            Desc = wrapper.Desc;
        }
    }
}
