/*
 * One opponent row in a loot target list. InitItem fills the labels and the hero slots from a
 * PBViewPVPOpponent and wires the buttons, and only robot opponents get the one-shot loot button.
 * A normal loot goes through OnLootClick, then a confirmation dialog answered in OnConfirmBattle
 * if needed, then DoLoot, which saves the carried heroes and enters a loot battle on the next
 * frame. A one-shot loot sends a request and opens the rewards frame on success.
 */
using UnityEngine;
using view;
using System.Linq;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.Operation;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.SkillPlayer;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;
using rpc;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI.Utils;
using static LittleEmpire2.MultilanguageMgr;

public class LootListItem : MonoBehaviour
{
    public GameObject BtnLoot;
    public GameObject BtnLootOnce;
    public UILabel LabelLv;
    public UILabel LabelName;
    public UILabel LabelProbablity;
    public UILabel LabelPower;
    
    /// <summary>
    /// InitItem expects a non-null slot at every index below the opponent's hero count.
    /// </summary>
    public LotteryItem[] Opponents;
    private PBViewPVPOpponent player;
	
	void Awake()
    {
		XDataLootListItem mXData = GetComponent<XDataLootListItem>();
		if(mXData != null)
		{
			this.enabled = mXData.enabled;
			this.BtnLoot = mXData.BtnLoot ;
			this.BtnLootOnce = mXData.BtnLootOnce ;
			this.LabelLv = mXData.LabelLv ;
			this.LabelName = mXData.LabelName ;
			this.LabelProbablity = mXData.LabelProbablity ;
			this.LabelPower = mXData.LabelPower ;
            
            this.Opponents = new LotteryItem[mXData.Opponents.Length];
            for (int i = 0; i < mXData.Opponents.Length; ++i)
            {
                if (mXData.Opponents[i] != null)
                {
                    // Reuses a LotteryItem already on the referenced object or adds one, so each
                    // non-null slot ends up with the component.
                    this.Opponents[i] = mXData.Opponents[i].gameObject.GetComponent<LotteryItem>();
                    if (this.Opponents[i] == null)
                        this.Opponents[i] = mXData.Opponents[i].gameObject.AddComponent<LotteryItem>();
                }
            }
		}
    }
    
    public void InitItem(PBViewPVPOpponent player)
    {
    	this.player = player;
        LabelProbablity.text = GetProbablityStr(player.grabProb);
        LabelProbablity.color = GetProbablityColor(player.grabProb);
        // Level is shown one above the stored value: stored 9 displays Lv.10.
        LabelLv.text = "Lv." + (player.userSimple.level + 1).ToString();
        LabelName.text = player.userSimple.name;
        LabelPower.text = player.powerRank.ToString();
        
        // Slots past the opponent's hero count keep whatever active state they had, and heroes
        // past the slot count are not shown.
        for (int i = 0; i < this.Opponents.Length; i++)
        {
        	if (i < player.heros.heros.Count)
        	{
        		this.Opponents[i].gameObject.SetActive(true);
        		this.Opponents[i].RefreshItemByGid(player.heros.heros[i].gid, 0, 0);
        		
        		//基础英雄处理
        		if (player.heros.heros[i].gid == 20000000)
        		{
        			this.Opponents[i].Icon.spriteName = UIUtils.GetUserHeroIconName(player.userSimple.sex);
        		}
        		
        		//只保留名称中从"+"开始的加成文字
        		int pos = this.Opponents[i].NameText.text.IndexOf('+');
        		// A name such as "Archer+3" becomes "+3" at font size 18, and a name with no '+'
        		// hides the label.
        		if (-1 != pos)
        		{
        			this.Opponents[i].NameText.text = this.Opponents[i].NameText.text.Substring(pos);
        			this.Opponents[i].NameText.fontSize = 18;
        		}
        		else
        		{
        			this.Opponents[i].NameText.gameObject.SetActive(false);
        		}
        	}
        }
        
        // Assigning onClick replaces the previous handler, so calling InitItem again on a reused
        // row does not stack handlers.
        UIEventListener.Get(BtnLoot).onClick = OnLootClick;
        if (player.userSimple.isRobot)
        {
        	BtnLootOnce.SetActive(true);
        	UIEventListener.Get(BtnLootOnce).onClick = OnLootOnceClick;
        }
        else
        {
        	this.BtnLootOnce.SetActive(false);
        }
    }
    
    /// <summary>
    /// Maps the four grab probabilities to localized texts; any other value falls back to the
    /// literal "Unknown".
    /// </summary>
    string GetProbablityStr(PBViewPVPOpponent.PBGrabProb prob)
    {
        if (prob == PBViewPVPOpponent.PBGrabProb.EASY_TARGET)
        {
            return MultilanguageMgr.GetMutiText("text_635");
        }
        else if (prob == PBViewPVPOpponent.PBGrabProb.GENERAL_TARGET)
        {
            return MultilanguageMgr.GetMutiText("text_636");
        }
        else if (prob == PBViewPVPOpponent.PBGrabProb.DECENT_TARGET)
        {
            return MultilanguageMgr.GetMutiText("text_637");
        }
        else if (prob == PBViewPVPOpponent.PBGrabProb.HARD_TARGET)
        {
        	return MultilanguageMgr.GetMutiText("text_665");
        }
        return "Unknown";
    }
    /// <summary>
    /// Components are 0–255 values divided by 255, e.g. EASY_TARGET is (188, 43, 255); HARD_TARGET
    /// and unknown values both give white.
    /// </summary>
    Color GetProbablityColor(PBViewPVPOpponent.PBGrabProb prob)
    {
        if (prob == PBViewPVPOpponent.PBGrabProb.EASY_TARGET)
        {
            return new Color(188.0f / 255, 43.0f / 255, 255.0f / 255);
        }
        else if (prob == PBViewPVPOpponent.PBGrabProb.GENERAL_TARGET)
        {
            return new Color(40.0f / 255, 169 / 255.0f, 225 / 255.0f);
        }
        else if (prob == PBViewPVPOpponent.PBGrabProb.DECENT_TARGET)
        {
            return new Color(111.0f / 255, 225 / 255.0f, 93 / 255.0f);
        }
        else if (prob == PBViewPVPOpponent.PBGrabProb.HARD_TARGET)
        {
        	return new Color(255.0f / 255, 255.0f / 255, 255.0f / 255);
        }
        return new Color(1.0f, 1.0f, 1.0f);
    }   
    
    public void OnLootClick(GameObject go)
    {
   		// Shows a toast and stops when a battle cannot be entered now.
   		if (!Battle3DState.CanEnterBattle(Battle3DState.EBattleType.eInstance))
		{
			UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1356"), 0f);
			return;
		}
    	// Reads the opponent from the LootListItem on the button's parent, so the button must be a
    	// direct child of a row with this component.
    	GameObject parent = go.transform.parent.gameObject;
    	LootListItem item = parent.GetComponent<LootListItem>();

		// 缓存掠夺数据
		DataSysPlayBackData.LootTarget = item.player;

    	// Real players with war-avoidance seconds above zero get a confirmation dialog first;
    	// robots and players with no time left go straight to DoLoot.
    	if (!item.player.userSimple.isRobot)
        {
            if (DataSysUser.WarAvoidLeftTimeSeconds > 0)
            {
                UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_873"), true, string.Empty, string.Empty,
                                    string.Empty, string.Empty, string.Empty, string.Empty, MultilanguageMgr.GetMutiText("text_13"),
                                    OnConfirmBattle, null, null, false);
                return;
            }
        }

        DoLoot();
    }
    
    public void OnLootOnceClick(GameObject go)
    {
    	DataSysFormantion formationDataSys = (DataSysFormantion)App.Game.DataSysMgr.GetDataSys(12);
        PBViewLayout layout = formationDataSys.LoadFormation(0);
        // Uses the formation in slot 0 and the cached fragment id; the callback acts only on
        // success, so a failed request changes nothing on screen.
        HttpLootListSender.SendLootOnceRequest(player.userSimple.id, layout, DataSysPlayBackData.LootFragmentId, delegate(PBBaseMessage req, PBBaseMessage res)
        {
            PBArenaGrabFightMessage msg = res.arenaGrabFight;

            if (msg.commonResponse.success)
            {
            	LootSweepFrame.Instance.rewards = msg.response.grabRewards;

            	// Frame 291 opens after its rewards are set, then frame 290 closes; an open
            	// ArtifactSynthesisFrame is refreshed too.
            	App.Game.GUIFrameMgr.Active(291);
            	App.Game.GUIFrameMgr.DeActive(290 ,false);
 
				if(ArtifactSynthesisFrame.Instance.IsActive)
				{
					ArtifactSynthesisFrame.Instance.RefreshUI();
				}
            }
        });
    }
       
    public void OnConfirmBattle(bool confirm)
    {
        // Closes frame 190 whichever answer was given; only a confirmation goes on to the loot.
        App.Game.GUIFrameMgr.DeActive(190, false);

        if (confirm)
        {
            DoLoot();
        }
    }
    
    private void DoLoot()
    {
    	DataSysWarrior warriorDataSys = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(200);
    	// An empty carried-hero list is first filled with defaults, and the list is then written
    	// to disk before the battle starts.
    	if (warriorDataSys.IsCarriedHerosEmpty())
    	{
    		warriorDataSys.InitializingDefaultCarriedHeros();
    	}
    	warriorDataSys.SaveCarriedHerosToDisk();
		// The frame-stack work and battle entry wait one frame; if frame 155 is active, its stack
		// is cached before the store frame is pushed.
		this.ExecuteNextFrame(delegate
		{
			if (App.Game.GUIFrameMgr.IsActive(155))
			{
				ArtifactSynthesisFrame.Instance.CacheStack();
			}
			App.Game.GUIFrameMgr.SetOneIgnorePopFrameId(142);
			App.Game.GUIFrameMgr.PushStoreFrame();
			
			// Clears the arena mail id to -1 before entering the loot battle.
			Battle3DState.PVPArenaMailId = -1;
        	Battle3DState.EnterBattle(Battle3DState.EBattleType.eLoot, null);
		});
    }
}
