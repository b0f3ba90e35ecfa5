/*
 * Shows the event adventure hub for one belong type: three event entries plus a fourth boss slot,
 * each indexed by the same position across the parallel label and object arrays. SetData stores
 * the belong type and runs RefreshUI, which fills names, open times and remaining challenges from
 * config and the event data system, then works out the boss opening time. When the boss countdown
 * is ten minutes or less, a coroutine ticks it down on the shared user data and flips the boss
 * slot to open when it reaches zero. Entry buttons map their index back to an event type and
 * either open the difficulty frame or show the event description.
 */
using LittleEmpire2;
using LittleEmpire2.Base.ResMgr;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.FrameAssistantScript;
using LittleEmpire2.UnityEx;
using rpc;
using UnityEngine;
using System.Collections;
using System.Linq;

public class EventAdventureFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// Type slots run 1 to 3 for each belong type. MaxTypeBase is also the boss slot's index, so
    /// OpenTimeLabels, OpenMarkObjs and EdgeInactiveObjs need at least four entries.
    /// </summary>
    private const int MinTypeBase = 1;
    private const int MaxTypeBase = 3;
    private const float PanelModelScale = 1;
    public UILabel[] NameLabels;
    public UILabel[] ChallengeLabels;
    public UILabel[] OpenTimeLabels;
    public GameObject[] OpenMarkObjs;
    public Transform[] HeroAnchors;
    public GameObject[] EdgeActiveObjs;
    public GameObject[] EdgeInactiveObjs;
    public UILabel TitleLabel;

    private int belongType;
    /// <summary>
    /// Holds one entry per hero anchor, each collecting a mesh and a texture that load separately.
    /// </summary>
    private ResourcePieces[] heroPieceArray = new ResourcePieces[3];


    /// <summary>
    /// 清除所有英雄Mesh和Texture
    /// </summary>
    private void ClearPieceArray()
    {
        heroPieceArray[0] = heroPieceArray[1] = heroPieceArray[2] = null;
    }

    /// <summary>
    /// Creates a slot's piece on first use, so whichever of the two loads finishes first has
    /// somewhere to store its asset.
    /// </summary>
    private ResourcePieces EnsurePieceItemForIndex(int index)
    {
        return heroPieceArray[index] ?? (heroPieceArray[index] = new ResourcePieces());
    }

    /// <summary>
    /// 英雄Mesh资源或Texture资源加载完成
    /// </summary>
    private void OnResourcePieceReady(int index, float scale, float rotateY, bool isOpened)
    {
        ResourcePieces piece = heroPieceArray[index];
        // Runs after each of the two loads. Only when both mesh and texture are present is the
        // model built, parented under the slot's anchor and given the loaded texture on its
        // skinned materials.
        if (piece.IsReady)
        {
            GameObject parentMesh = (GameObject)Instantiate(piece.MeshRes, Vector3.zero, Quaternion.Euler(0, rotateY, 0));
            parentMesh.SetLayerRecursively(LayerMask.NameToLayer("GUI"));
            parentMesh.transform.localScale = Vector3.one * scale * PanelModelScale;
            parentMesh.transform.parent = HeroAnchors[index];
            parentMesh.transform.localPosition = new Vector3(0, 0, -80);
            parentMesh.ModifySkinnedMeshMaterial((Material material) =>
            {
                material.mainTexture = (Texture)piece.TextureRes;
            });
            parentMesh.SetActive(true);
        }
    }

    /// <summary>
    /// 刷新UI界面显示
    /// </summary>
    public void RefreshUI()
    {
        TitleLabel.text = MultilanguageMgr.GetMutiText(belongType == 1 ? "text_739" : "text_882");
        ClearPieceArray();
        // Hero models left under the anchors are removed before the slots are refilled.
        HeroAnchors.ToList().ForEach(e => e.gameObject.RemoveAllChildren());
        DataSysEventAdventure des = (DataSysEventAdventure)App.Game.DataSysMgr.GetDataSys(302);

        for (int i = MinTypeBase; i <= MaxTypeBase; i++)
        {
            // Maps the slot to a global event type: belong type 1 gives types 1 to 3, and belong
            // type 2 gives types 4 to 6.
            int type = i + (belongType - 1) * MaxTypeBase;
            EventInstanceConfig config = App.Game.ConfigureMgr.EventInstanceConfMgr.GetConfig(type, this.belongType);

            if (config != null)
            {
                int idx = i - 1;
                NameLabels[idx].text = MultilanguageMgr.GetMutiText(config.NameID);
                OpenTimeLabels[idx].text = MultilanguageMgr.GetMutiText(config.OpenTimeTextID);

                // An open event shows its mark, active edge and remaining challenges. A closed one
                // shows its opening-time text and the inactive edge.
                bool isOpened = des.IsTypeAvailable(type);
                OpenTimeLabels[idx].gameObject.SetActive(!isOpened);
                OpenMarkObjs[idx].gameObject.SetActive(isOpened);
                EdgeActiveObjs[idx].SetActive(isOpened);
                EdgeInactiveObjs[idx].SetActive(!isOpened);

                ChallengeLabels[idx].gameObject.SetActive(isOpened);
                if (isOpened)
                {
                    DataSysEventAdventure.Data data = des.GetData(type);
                    ChallengeLabels[idx].text = (data.MaxCount - data.PlayCount) + "/" + data.MaxCount;
                }
            }
            else
            {
                //empty
            }
        }
        //BOSS
        DataSysUser user = App.Game.DataSysMgr.DataSysUser;
        int bossIdx = MaxTypeBase;
        int cd = user.BossOpenCD;
        bool isBossOpen = cd <= 0;
        int time = App.Game.ConfigureMgr.Cfg.globalConf.bossOpenTime;
        // A default DateTime starts at midnight, so adding the configured seconds yields a time of
        // day; for example, 72000 seconds gives 20:00.
        System.DateTime datetime = new System.DateTime();
        datetime = datetime.AddSeconds(time);
        // The user offset is folded into 0 to 1439 minutes even when negative. For example, -60
        // becomes 1380, which adds 23 hours, so the 20:00 example above shows 19:00.
        System.DateTime offsetTime = datetime.AddMinutes((user.offsetInMinute % 1440 + 1440) % 1440);
        string timeStr = offsetTime.ToString("HH:mm");
        // Ten minutes or less switches to the live countdown. That countdown also handles a value
        // already at or below zero by opening the slot on its first pass.
        if (cd <= 600)
        {
            StartCoroutine(bossOpenTimeSync());
        }
        else
        {
            OpenTimeLabels[bossIdx].text = string.Format(MultilanguageMgr.GetMutiText("text_2243"), timeStr);
        }
        OpenMarkObjs[bossIdx].gameObject.SetActive(isBossOpen);
        EdgeInactiveObjs[bossIdx].SetActive(!isBossOpen);
        OpenTimeLabels[bossIdx].gameObject.SetActive(!isBossOpen);
    }

    private IEnumerator bossOpenTimeSync()
    {
        DataSysUser user = App.Game.DataSysMgr.DataSysUser;

        while (true)
        {
            // Each pass subtracts the whole seconds since the last sync, at least one, and stores
            // the new sync time on the user data so later passes measure from it. For example, 2.7
            // seconds elapsed removes 2.
            float pastTime = Time.realtimeSinceStartup - user.BossOpenSyncTime;
            user.BossOpenSyncTime = Time.realtimeSinceStartup;
            int showDisCount = (int)pastTime;
            user.BossOpenCD -= showDisCount < 1 ? 1 : showDisCount;
            if (user.BossOpenCD <= 0)
            {
                break;
            }

            System.DateTime date = new System.DateTime();
            // The remaining seconds are shown as minutes and seconds, which covers the ten-minute
            // range this loop starts from.
            date = date.AddSeconds(user.BossOpenCD);
            OpenTimeLabels[MaxTypeBase].text = MultilanguageMgr.GetMutiText("text_1169") + date.ToString("mm:ss");

            yield return new WaitForSeconds(1);
        }
        OpenMarkObjs[MaxTypeBase].gameObject.SetActive(true);
        EdgeInactiveObjs[MaxTypeBase].SetActive(false);
        OpenTimeLabels[MaxTypeBase].gameObject.SetActive(false);
    }


    public void SetData(int belongType)
    {
        this.belongType = belongType;
        RefreshUI();
    }

    /// <summary>
    /// 加载英雄Mesh资源和Texture资源
    /// </summary>
    private void LoadHeroResource(int index, string modelID, string textureID, float scale, float rotateY, bool isOpened)
    {
        App.ResourceMgr.GetAsset(modelID + ".prefab", modelID + ".prefab",
            new ResListener(delegate(Object obj, string str)
            {
                EnsurePieceItemForIndex(index).MeshRes = obj;
                OnResourcePieceReady(index, scale, rotateY, isOpened);
            }), false);

        // textureID must have at least 13 characters or Substring throws. Its first 13 characters
        // form the second name passed to GetAsset.
        string subName = textureID.Substring(0, 13);
        App.ResourceMgr.GetAsset(textureID + ".png", subName + "_tex",
            new ResListener(delegate(Object obj, string str)
            {
                EnsurePieceItemForIndex(index).TextureRes = obj;
                OnResourcePieceReady(index, scale, rotateY, isOpened);
            }), false);
    }

    public void OnEntryButton0()
    {
        OnEntryButton(0);
    }

    public void OnEntryButton1()
    {
        OnEntryButton(1);
    }

    public void OnEntryButton2()
    {
        OnEntryButton(2);
    }

    /// <summary>
    /// 世界BOSS
    /// </summary>
    public void OnWorldBossClick()
    {
        {
            // The boss frame opens only after the refresh response reports success, and its data
            // and First flag are set before activation.
            HttpWorldBossSender.SendPBWorldBossRefreshMessage(
            (rpc.PBBaseMessage req, rpc.PBBaseMessage res) =>
            {
                PBWorldBossRefreshMessage msg = res.worldBossRefresh;
                if (msg.commonResponse.success)
                {
                    WorldBossMainFrame.Instance.WorldData = msg.response;
                    WorldBossMainFrame.Instance.First = true;
                    App.Game.GUIFrameMgr.Active(368);
                }
            });
        }
    }

    public void OnEntryButton(int index)
    {
        // Uses the same mapping as RefreshUI but with a zero-based index, so index 0 under belong
        // type 2 gives type 4.
        int type = index + (belongType - 1) * MaxTypeBase + 1;
        EventInstanceConfig config = App.Game.ConfigureMgr.EventInstanceConfMgr.GetConfig(type, this.belongType);
        DataSysEventAdventure des = (DataSysEventAdventure)App.Game.DataSysMgr.GetDataSys(302);

        // An available type opens the difficulty frame after setting its type and belong type.
        // Otherwise the event description is shown, with literal backslash-n sequences turned into
        // line breaks.
        if (des.IsTypeAvailable(type))
        {
            EventAdventureDifficultyFrame frame = (EventAdventureDifficultyFrame)App.Game.GUIFrameMgr.GetFrame(231);
            frame.Type = type;
            frame.BelongType = this.belongType;
            App.Game.GUIFrameMgr.Active(231);
        }
        else
        {
            DescriptionDialogFrame.Instance.ShowDescriptionDialog(MultilanguageMgr.GetMutiText(config.DescriptionID).Replace("\\n", "\n"), string.Empty);
        }
    }

    void Awake()
    {
        // Serialized references are copied from the XData component when one is present.
        XDataEventAdventureFrameWrapper xData = GetComponent<XDataEventAdventureFrameWrapper>();
        if (xData != null)
        {
            enabled = xData.enabled;
            NameLabels = xData.NameLabels;
            ChallengeLabels = xData.ChallengeLabels;
            OpenTimeLabels = xData.OpenTimeLabels;
            OpenMarkObjs = xData.OpenMarkObjs;
            HeroAnchors = xData.HeroAnchors;
            EdgeActiveObjs = xData.EdgeActiveObjs;
            EdgeInactiveObjs = xData.EdgeInactiveObjs;
            TitleLabel = xData.TitleLabel;
        }
    }
}
