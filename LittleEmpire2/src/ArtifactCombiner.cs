/*
 * Builds a synthesis view: a central artifact icon ringed by one piece per synthesis material,
 * laid out on a circle. InitiateByData picks a builder by model. Each builder destroys the earlier
 * pieces, reads the artifact config, spawns pieces from the Fragment or ArtifactItem prefab, and
 * counts in alreadyHaveComponents how many slots are satisfied. CanSynthesis compares that count
 * with totalComponents. SynthesisArtifact starts FragmentMoveToCenter, which recounts from the
 * pieces' MoveToCenter results and blocks clicks by disabling the collider; after moveToCenterTime
 * seconds, MoveComplete re-enables the collider and opens an info view for artifactGid.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem;
using config;
using view;


 public class ArtifactCombiner : MonoBehaviour
{
    public UISprite MainArtifact;
    public UISprite MainBorder;
    public UISprite BackGround;
    public UILabel ArtifactName;
    public GameObject Fragment;
    public GameObject ArtifactItem;
    public BoxCollider collider;
    public GameObject GoToInstanceButton;
    public GameObject ArtBorder;

    /// <summary>
    /// Circle layout values: pieces sit Radius units from the centre, starting at StartAngel
    /// degrees. AngleInterval and TotalNum are overwritten by every builder from its piece count.
    /// </summary>
    private float Radius = 150;
    private float StartAngel=0;
    private float AngleInterval = 60;
    private int TotalNum = 6;
    /// <summary>
    /// pie converts degrees to radians, as deg * pie / 180, in the position formulas.
    /// </summary>
    private float pie = 3.14f;
    /// <summary>
    /// Seconds used both for the pieces' move tween and for the delayed MoveComplete call.
    /// </summary>
    private float moveToCenterTime = 1;

    /// <summary>
    /// totalComponents is the slot count of the last build, and alreadyHaveComponents is how many
    /// of those slots counted as satisfied; CanSynthesis compares the two.
    /// </summary>
    private int totalComponents = 0;
    private int alreadyHaveComponents = 0;
    /// <summary>
    /// Pieces spawned by the last build; every builder destroys and clears them before spawning new
    /// ones.
    /// </summary>
    private List<GameObject> combineComponents = new List<GameObject>();

    private int artifactGid;

    /// <summary>
    /// Model 0 builds from fragmentList with InitCombiner, and models 1 and 2 build from
    /// artOrfragmentList with InitCombinerForFragment. Any other model leaves the combiner with no
    /// pieces but still records artifactGid.
    /// </summary>
    public void InitiateByData(CombinerInfinitInitItem combineItemData)
    {
        foreach (GameObject obj in combineComponents)
        {
            Destroy(obj);
        }
        combineComponents.Clear();

        this.artifactGid = combineItemData.artifactGid;
        switch (combineItemData.model)
        {
            case 0:
                InitCombiner(combineItemData.artifactGid, combineItemData.fragmentList);
                break;
            case 1:
            case 2:
                InitCombinerForFragment(combineItemData.artifactGid, combineItemData.artOrfragmentList);
                break;
            default:break;
        }
        // Cycles the active state. The object always ends active, and if it was already active its
        // components receive OnDisable and then OnEnable.
        gameObject.SetActive(false);
        gameObject.SetActive(true);
    }

    public void InitCombiner(int artifactGid,List<view.PBViewArtifactFragment> fragmentList)
    {
        foreach (GameObject obj in combineComponents)
        {
            Destroy(obj);
        }
        combineComponents.Clear();
        GoToInstanceButton.SetActive(false);

        isFragmentModel = true;
        this.artifactGid = artifactGid;

        // Keys owned fragments by gid; when a gid repeats, the first entry is kept.
        Dictionary<int, view.PBViewArtifactFragment> fragmentDic = new Dictionary<int, view.PBViewArtifactFragment>();
        foreach (view.PBViewArtifactFragment debri in fragmentList)
        {
            if (fragmentDic.ContainsKey(debri.gid)) continue;
            fragmentDic.Add(debri.gid, debri);
        }


        List<PBArtifactSynthesisConf> List = new List<PBArtifactSynthesisConf>();
        List<PBScrollConf.PBScrollConfSynthesisConf> ScrollList = new List<PBScrollConf.PBScrollConfSynthesisConf>();

        PBArtifactConf ArtifactConf = App.Game.ConfigureMgr.GetArtifactConf(artifactGid);
        MainArtifact.spriteName = ArtifactConf.icon;
        MainBorder.spriteName = UIUtils.GetUserPlayerFrameByQuality(ArtifactConf.quality);
        BackGround.spriteName = "ui_common_item_bg_flash";
        BackGround.color = UIUtils.GetBackgroundTextureByQuality(ArtifactConf.quality);
        ArtifactName.text = MultilanguageMgr.GetMutiText(ArtifactConf.nameId);

       
            // synConf replaces the empty list, so totalComponents follows the config entry count;
            // a scroll's pieces come from its scroll config's synthesis entries instead.
            List = ArtifactConf.synConf;
            if (((GlobalType)artifactGid).IsScroll())
                ScrollList = App.Game.ConfigureMgr.GetScrollConf(artifactGid).synthesisMaterialMap;
       

        totalComponents = ((GlobalType)artifactGid).IsScroll() ? ScrollList.Count : List.Count;
        TotalNum = totalComponents;
        // Even spacing, so 6 slots sit 60 degrees apart. With zero slots the loop below does not
        // run, so the interval is never used.
        AngleInterval = 360.0f / TotalNum;
        alreadyHaveComponents = 0;
        for (int i = 0; i < totalComponents; i++)
        {
            GameObject obj = Instantiate(Fragment) as GameObject;
            obj.name = "NewguideFragmentPiece" + i.ToString();
            obj.SetActive(true);
            obj.transform.parent = transform;
            obj.transform.localScale = Vector3.one;
            // Places slot i clockwise from the top. With Radius 150 and AngleInterval 60, slot 0
            // sits at (0, 150) and slot 1 near (130, 75).
            obj.transform.localPosition = new Vector3(
                Radius * Mathf.Sin((StartAngel + i * AngleInterval) * pie / 180),
                Radius * Mathf.Cos((StartAngel + i * AngleInterval) * pie / 180),
                0);

            LootFragmentItem item = obj.GetComponent<LootFragmentItem>();
            item.Index = i;

            int gid;
            if (((GlobalType)artifactGid).IsScroll())
            {
                gid = ScrollList[i].gid;
                item.SetNeededTotalNum(ScrollList[i].count);
            }
            else
            {
                gid = List[i].gid;
                item.SetNeededTotalNum(List[i].count);
            }

            // Here any owned entry for the gid counts the slot as satisfied, whatever its count is
            // compared with the needed count.
            if (fragmentDic.ContainsKey(gid))
            {
                item.RefreshFragment(fragmentDic[gid]);
                alreadyHaveComponents++;
            }
            else
            {
                item.RefreshFragment(gid, 0);
            }


            combineComponents.Add(obj);
        }
    }

    /// <summary>
    /// Set true by InitCombiner and InitCombinerForFragment and false by InitCombinerForArt.
    /// </summary>
    private bool isFragmentModel = true;

    public void InitCombinerForFragment(int artifactGid, List<ProtoBuf.IExtensible> fragmentList)
    {
        foreach (GameObject obj in combineComponents)
        {
            Destroy(obj);
        }
        combineComponents.Clear();

        isFragmentModel = true;
        this.artifactGid = artifactGid;

        // Unlike InitCombiner, a duplicate gid here makes Add throw; an element that is not a
        // PBViewArtifactFragment (an artifact or scroll of the mixed list) is skipped.
        Dictionary<int, view.PBViewArtifactFragment> fragmentDic = new Dictionary<int, view.PBViewArtifactFragment>();
        foreach (ProtoBuf.IExtensible debri in fragmentList)
        {
            view.PBViewArtifactFragment tmp = (debri as view.PBViewArtifactFragment);
            if (tmp == null) continue;
            fragmentDic.Add(tmp.gid, tmp);
        }

        PBArtifactConf ArtifactConf = App.Game.ConfigureMgr.GetArtifactConf(artifactGid);
        MainArtifact.spriteName = ArtifactConf.icon;
        MainBorder.spriteName = UIUtils.GetUserPlayerFrameByQuality(ArtifactConf.quality);
        BackGround.spriteName = "ui_common_item_bg_flash";
        BackGround.color = UIUtils.GetBackgroundTextureByQuality(ArtifactConf.quality);

        ArtifactName.text = MultilanguageMgr.GetMutiText(ArtifactConf.nameId);

        totalComponents = ArtifactConf.synConf.Count;
        // The instance button appears only when the artifact has no synthesis entries; ArtBorder
        // shows only for type 3 artifacts.
        GoToInstanceButton.SetActive(totalComponents == 0);
        ArtBorder.SetActive(ArtifactConf.type == 3);

        DataSysUser DataUser = (App.Game.DataSysMgr.DataSysUser);
        bool isFragmentCanOwn = false;
        // isFragmentCanOwn becomes true as soon as one needed gid is found among the owned
        // fragments.
        foreach (var v in ArtifactConf.synConf)
        {
            if (fragmentDic.ContainsKey(v.gid))
            {
                isFragmentCanOwn = true;
                break;
            }
        }
        

        TotalNum = totalComponents;
        AngleInterval = 360.0f / TotalNum;
        alreadyHaveComponents = 0;
        for (int i = 0; i < totalComponents; i++)
        {
            GameObject obj = Instantiate(Fragment) as GameObject;
            obj.name = "NewguideFragmentPiece" + i.ToString();
            obj.SetActive(true);
            obj.transform.parent = transform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = new Vector3(
                Radius * Mathf.Sin((StartAngel + i * AngleInterval) * pie / 180),
                Radius * Mathf.Cos((StartAngel + i * AngleInterval) * pie / 180),
                0);

            LootFragmentItem item = obj.GetComponent<LootFragmentItem>();
            // A piece can be looted if any needed fragment is owned or showLevel does not exceed
            // the user's level. For example, showLevel 10 with level 8 and no fragments gives
            // false, while level 10 gives true.
            item.CanLoot = (isFragmentCanOwn || !(ArtifactConf.showLevel > DataUser.ViewUser.level));

            item.Index = i;
            item.SetNeededTotalNum(ArtifactConf.synConf[i].count);
            int gid = ArtifactConf.synConf[i].gid;
            // A slot counts as satisfied only when the owned count reaches the needed count. For
            // example, needing 3 with 1 owned shows 1 and is not counted.
            if (fragmentDic.ContainsKey(gid) && fragmentDic[gid].count >= ArtifactConf.synConf[i].count)
            {
                item.RefreshFragment(fragmentDic[gid]);
                alreadyHaveComponents++;
            }
            else if (fragmentDic.ContainsKey(gid))
            {
                item.RefreshFragment(gid, fragmentDic[gid].count);
            }
            else
            {
                item.RefreshFragment(gid, 0);
            }


            combineComponents.Add(obj);
        }
    }

    public void InitCombinerForArt(int artifactGid, List<ProtoBuf.IExtensible> artifactList)
    {
        foreach (GameObject obj in combineComponents)
        {
            Destroy(obj);
        }
        combineComponents.Clear();
        GoToInstanceButton.SetActive(false);

        isFragmentModel = false;
        this.artifactGid = artifactGid;

        // Gets one entry for each input element, taken through an as cast.
        List<view.PBViewHeroArtifact> artifacts = new List<view.PBViewHeroArtifact>();
        foreach (ProtoBuf.IExtensible artifact in artifactList)
        {
            view.PBViewHeroArtifact tmp = (artifact as view.PBViewHeroArtifact);
            artifacts.Add(tmp);
        }

        PBArtifactConf ArtifactConf = App.Game.ConfigureMgr.GetArtifactConf(artifactGid);
        MainArtifact.spriteName = ArtifactConf.icon;
        MainBorder.spriteName = UIUtils.GetUserPlayerFrameByQuality(ArtifactConf.quality);
        BackGround.spriteName = "ui_common_item_bg_flash";
        BackGround.color = UIUtils.GetBackgroundTextureByQuality(ArtifactConf.quality);

        totalComponents = ArtifactConf.synConf.Count;

        DataSysUser DataUser = (DataSysUser)(App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER));

        // Locked when the artifact is not in chartArtGid, its showLevel is above the user's level,
        // and no scroll fragment exists for it. The icon is greyed, the name becomes text_1069
        // with showLevel + 1, and the method returns before alreadyHaveComponents is reset or any
        // piece is built.
        if (!DataUser.ViewUser.chartArtGid.Contains(ArtifactConf.gid) && ArtifactConf.showLevel > DataUser.ViewUser.level&&!GameLogicUtil.HaveScrollFragmentForArtifact(ArtifactConf))
        {
            MainArtifact.color = new Color(0.5f, 0.5f, 0.5f);
            ArtifactName.text = string.Format(MultilanguageMgr.GetMutiText("text_1069"), (ArtifactConf.showLevel + 1).ToString());
            return;
        }
        else
        {
            MainArtifact.color = Color.white;
            ArtifactName.text = MultilanguageMgr.GetMutiText(ArtifactConf.nameId);
        }

        TotalNum = totalComponents;
        AngleInterval = 360.0f / TotalNum;
        alreadyHaveComponents = 0;

        // Copies of each gid still available. A gid's entry is filled on first sight with how many
        // owned artifacts share it, then drops by one per slot that uses a copy. So if synConf
        // names gid 5 in two slots and one copy is owned, only the first slot is filled.
        Dictionary<int, int> synthesised = new Dictionary<int, int>();
        for (int i = 0; i < totalComponents; i++)
        {
            GameObject obj = Instantiate(ArtifactItem) as GameObject;
            obj.name = "NewguideFragmentPiece" + i.ToString();
            obj.SetActive(true);
            obj.transform.parent = transform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = new Vector3(
                Radius * Mathf.Sin((StartAngel + i * AngleInterval) * pie / 180),
                Radius * Mathf.Cos((StartAngel + i * AngleInterval) * pie / 180),
                0);

            ArtSynItem item = obj.GetComponent<ArtSynItem>();
            item.Index = i;

            item.SetNeededTotalNum(ArtifactConf.synConf[i].count);
            int gid = ArtifactConf.synConf[i].gid;
            view.PBViewHeroArtifact act = artifacts.Find(artifact => artifact.gid == gid);
            if (act != null && !synthesised.ContainsKey(act.gid))
            {
                synthesised.Add(act.gid, artifacts.FindAll(artifact => artifact.gid == act.gid).Count);
            }
            // When act is non-null its gid is already in synthesised, so this indexer finds it.
            if (act != null && synthesised[act.gid] > 0)
            {
                synthesised[act.gid] -= 1;
                item.RefreshFragment(act);
                alreadyHaveComponents++;
            }
            else
            {
                item.RefreshFragment(gid, 0);
            }
            combineComponents.Add(obj);
        }
    }

    /// <summary>
    /// Recounts alreadyHaveComponents from each piece's MoveToCenter result, trying
    /// LootFragmentItem first and ArtSynItem otherwise.
    /// </summary>
    public void FragmentMoveToCenter()
    {
        alreadyHaveComponents = 0;
        foreach (GameObject obj in combineComponents)
        {
            LootFragmentItem item = obj.GetComponent<LootFragmentItem>();
            if(null != item) 
            {
                if (item.MoveToCenter(moveToCenterTime))
                    alreadyHaveComponents++;
            }
            else
            {
                ArtSynItem artitem = obj.GetComponent<ArtSynItem>();
                if (null != artitem && artitem.MoveToCenter(moveToCenterTime))
                    alreadyHaveComponents++;
            }
            
        }

        // Clicks are ignored while the pieces move; MoveComplete turns the collider back on.
        collider.enabled = false;

        // Invoke looks the method up by name, so renaming MoveComplete breaks this call without
        // any compile error.
        Invoke("MoveComplete", moveToCenterTime);
    }

    public void RefreshFragmentsElements()
    {
        foreach (GameObject obj in combineComponents)
        {
            // A piece without LootFragmentItem is taken to carry ArtSynItem.
            if (null != obj.GetComponent<LootFragmentItem>()) obj.GetComponent<LootFragmentItem>().RefreshFragmentData();
            else obj.GetComponent<ArtSynItem>().RefreshFragmentData();
        }
    }

    void MoveComplete()
    {
        collider.enabled = true;
        ShowArtifactInfo();
    }

    public bool CanSynthesis()
    {
        // True when every slot is counted; with zero slots it is true at once.
        return alreadyHaveComponents >= totalComponents;
    }

    public void SynthesisArtifact(int gid)
    {
        // Ignores synthesis results for any artifact other than the one shown.
        if (artifactGid == gid)
        {
            FragmentMoveToCenter();
        }
    }

    void OnClick()
    {
        UIUtils.OnIconClickShowTips(artifactGid);
    }

    void ShowArtifactInfo()
    {
        // Returns when neither an artifact config nor a scroll config exists for the gid.
        if (App.Game.ConfigureMgr.GetArtifactConf(artifactGid) == null&& App.Game.ConfigureMgr.GetScrollConf(artifactGid) == null)
        {
            return;
        }
        PBArtifactConf ArtifactConf = App.Game.ConfigureMgr.GetArtifactConf(artifactGid);
        // For scroll gids, the || stops before ArtifactConf.type is read, so a missing artifact
        // config is not dereferenced here. Scrolls and type 1 artifacts open ScrollShowInfoFrame
        // through its static ScrollView; all others show tips.
        if (((GlobalType)artifactGid).IsScroll()||ArtifactConf.type==1)
        {
            ScrollShowInfoFrame.ScrollView = new view.PBViewHeroArtifact() { gid = this.artifactGid, userId = 0 };
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.ScrollShowInfoFrame);
            return;
        }
        else
        {
            UIUtils.OnIconClickShowTips(artifactGid);
        }
        

    }

    public void ShowInstanceGuide()
    {
        // The config is handed to the frame before the frame is activated.
        PBArtifactConf artifactConf = App.Game.ConfigureMgr.GetArtifactConf(artifactGid);
        ArtifactAdventureListFrame frame = (ArtifactAdventureListFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ArtifactAdventureListFrame);
        frame.SetArtifactConfig(artifactConf);
        App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactAdventureListFrame);
    }

    #region Prefab_Serialize
    /// <summary>
    /// When an XDataArtifactCombiner is attached, its references replace the serialized fields and
    /// its enabled flag is copied.
    /// </summary>
    private void Awake()
    {

        XDataArtifactCombiner XData = GetComponent<XDataArtifactCombiner>();
        if (XData != null)
        {
            enabled = XData.enabled;  
            MainArtifact = XData.MainArtifact; 
            MainBorder = XData.MainBorder; 
            BackGround = XData.BackGround; 
            ArtifactName = XData.ArtifactName; 
            Fragment = XData.Fragment; 
            ArtifactItem = XData.ArtifactItem; 
            collider = XData.collider; 
            GoToInstanceButton = XData.GoToInstanceButton; 
            ArtBorder = XData.ArtBorder; 
        } 
    }
    #endregion 

    /// <summary>
    /// Input for InitiateByData: model chooses which list is read, and index is not read anywhere
    /// in this class.
    /// </summary>
    public class CombinerInfinitInitItem
    {
        public int model;
        public int index;
        public int artifactGid;
        public List<view.PBViewArtifactFragment> fragmentList;
        public List<ProtoBuf.IExtensible> artOrfragmentList;
    }
}
