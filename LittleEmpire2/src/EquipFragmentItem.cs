/*
 * Shows one gem fragment entry with its icon, name, description, quality stars and a progress bar
 * of owned versus needed count. InitItem looks up the fragment config and, through its gemGid, the
 * gem config, then keeps the view in PbGemFragment. It then fills the icon block, stars and bar
 * and wires three click handlers. The bar and plus handlers forward PbGemFragment upward as GUI
 * messages, and the icon handler opens tips for its gid, so InitItem must run before any click
 * arrives. Awake can replace every serialized reference from a sibling XDataEquipFragmentItem, so
 * InitItem relies on running after Awake.
 */
using UnityEngine;
using view;
using config;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;

public class EquipFragmentItem : MonoBehaviour
{
    public UISprite SpriteIcon;
    public UISprite SpriteIconFrame;
    public UISprite SpriteIconFrameBg;
    public UISprite SpriteBar;
    public UILabel LabelNumber;
    public UILabel LabelDescription;
    public UILabel LabelName;

    public UILabel level;
    public GameObject Star;
    public GameObject StarParent;
    /// <summary>
    /// Horizontal spacing factor applied to the star offsets in AddStar; it is static, so changing
    /// it affects every instance.
    /// </summary>
    public static float starDisRate = 0.8f;

    public GameObject GOClickBar;
    public GameObject GOClickPlus;

    public PBViewGemFragment PbGemFragment;

    public void InitItem(PBViewGemFragment pbView)
    {
        PBGemFragmentConf pbConfig = App.Game.ConfigureMgr.GetGemFragmentConf(pbView.gid);
        PBGemConf gemConfig = App.Game.ConfigureMgr.GetGemConf(pbConfig.gemGid);

        PbGemFragment = pbView;

        // SetIconFrame is given a reward view whose type is the fragment gid, so the icon block is
        // resolved from that gid rather than from the gem config.
        PBViewReward rewardView = new PBViewReward() { type = pbView.gid };
        UIUtils.SetIconFrame(rewardView, SpriteIconFrame, SpriteIconFrameBg, SpriteIcon, LabelName, null, LabelDescription,null,null,null);

        RefreshStar(gemConfig.quality);
        SetCountBar(pbView, pbConfig);

        // Assigning onClick replaces any earlier handler, so calling InitItem again on a reused
        // row does not stack handlers.
        UIEventListener.Get(GOClickBar).onClick = OnFragmentBarClick;
        UIEventListener.Get(GOClickPlus).onClick = OnPlusClick;
        UIEventListener.Get(SpriteIcon.gameObject).onClick = OnFragmentIconClick;
    }

    private void OnFragmentIconClick(GameObject go)
    {
        UIUtils.OnIconClickShowTips(PbGemFragment.gid, 0);
    }

    void  OnPlusClick(GameObject go)
    {
        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new LittleEmpire2.GameLogic.UI.GUISendUpwardsMsg(go, "DropListClick", PbGemFragment));
    }
    private void OnFragmentBarClick(GameObject go)
    {
        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new LittleEmpire2.GameLogic.UI.GUISendUpwardsMsg(go, "FragmentBarClick", PbGemFragment));
    }

    /// <summary>
    /// 设置数量的bar条
    /// </summary>
    /// <param name="pbView"></param>
    void SetCountBar(PBViewGemFragment pbView,PBGemFragmentConf pbConfig)
    {
        int count = pbView.count;
        int needCount = pbConfig.needCount;

        UITweener[] tweeners = SpriteBar.gameObject.GetComponents<UITweener>();
        if (tweeners != null)
        {
            //动态修改参数后禁掉行为,再要播放的时候再打开并且播放,避免自动播放
            foreach (UITweener tweeener in tweeners)
            {
                // Tweeners run only when the owned count is strictly above needCount; at exactly
                // needCount the label below still switches to the text_76 string but nothing
                // animates.
                tweeener.enabled = count > needCount;
                if (tweeener.enabled)
                {
                    tweeener.ResetToBeginning();
                    tweeener.PlayForward();
                }
            }
        }

        if (count >= needCount)
        {
            LabelNumber.text = MultilanguageMgr.GetMutiText("text_76");
        }
        else
        {
            LabelNumber.text = count.ToString() + "/" + needCount.ToString();
        }

        // Bar width is the owned fraction of a 188 wide bar, rounded and capped: 3 of 10 gives
        // 56.4, so 56; 12 of 10 gives 225.6, which rounds to 226 and is capped to 188.
        int width = (int)Mathf.Round((float)count / needCount * 188);
        if (width > 188)
        {
            width = 188;
        }

        SpriteBar.width = width;
    }

    void RefreshStar(int Quality)
    {
        // Old stars are removed first, so a quality outside 1 to 5 leaves the row with no stars;
        // quality n from 1 to 4 shows n+1 stars, and 5 shows five, as 4 does.
        NGUITools.DestroyChildren(StarParent.transform);
        switch (Quality)
        {
            case 1:
                AddStar(new Vector3(-10, 0, 0));
                AddStar(new Vector3(10, 0, 0));
                break;
            case 2:
                AddStar(new Vector3(-20, 0, 0));
                AddStar(new Vector3(0, 0, 0));
                AddStar(new Vector3(20, 0, 0));
                break;
            case 3:
                AddStar(new Vector3(-30, 0, 0));
                AddStar(new Vector3(-10, 0, 0));
                AddStar(new Vector3(10, 0, 0));
                AddStar(new Vector3(30, 0, 0));
                break;
            case 4:
            case 5:
                AddStar(new Vector3(-40, 0, 0));
                AddStar(new Vector3(-20, 0, 0));
                AddStar(new Vector3(0, 0, 0));
                AddStar(new Vector3(20, 0, 0));
                AddStar(new Vector3(40, 0, 0));
                break;
        }
    }

    void AddStar(Vector3 pos)
    {
        GameObject obj = Instantiate(Star) as GameObject;
        obj.SetActive(true);
        obj.transform.parent = StarParent.transform;
        obj.transform.localScale = Vector3.one;
        // Only x is scaled by starDisRate, so the quality 1 offsets of -10 and 10 land at -8 and
        // 8.
        obj.transform.localPosition = new Vector3(pos.x * starDisRate, pos.y, pos.z);
    }
     void Awake()
    {
        // The enabled flag is copied too, so the sibling's state decides whether this component
        // runs.
        XDataEquipFragmentItem comp = GetComponent<XDataEquipFragmentItem>();
        if (comp != null)
        {
            this.enabled = comp.enabled;
            SpriteIcon = comp.SpriteIcon;
            SpriteIconFrame = comp.SpriteIconFrame;
            SpriteIconFrameBg = comp.SpriteIconFrameBg;
            SpriteBar = comp.SpriteBar;
            LabelNumber = comp.LabelNumber;
            LabelDescription = comp.LabelDescription;
            LabelName = comp.LabelName;
            level = comp.level;
            Star = comp.Star;
            StarParent = comp.StarParent;
            GOClickBar = comp.GOClickBar;
            GOClickPlus = comp.GOClickPlus;
            PbGemFragment = comp.PbGemFragment;
        }
    }
}
