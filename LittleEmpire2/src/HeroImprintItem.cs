/*
 * Shows one soul-fragment entry: the recruitable hero's name, icon, quality frame, type and stars,
 * plus fragments owned against the recruit cost. Awake copies inspector references from an
 * XDataHeroImprintItem on the same object. InitFunctionName sets the message name used for
 * recruiting, and InitImprintItem fills the view from live warrior data. A click either sends a
 * message carrying the fragment gid when enough fragments are owned, or opens the adventure list
 * frame for that fragment.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;
using view;

public class HeroImprintItem : MonoBehaviour
{
    public UILabel Name;
    public UISprite Icon;
    public UISprite Quality;
    public UISprite SpTexture;
    public UISprite TypeIcon;
    public UISprite Star;
    public GameObject BreakStar;
    public UILabel numOnBar;
    public ProgressBarView ProgressBar;
    public GameObject CanRecuritText;
    public GameObject SoulToHero;
    public GameObject GoEffect;

	string FunctionName;
	int totalNumber;
	int currentNumber;
	bool canChangeToHero;
	config.PBSoulFragmentConf soulConf;

    void Awake()
    {
        XDataHeroImprintItem data = GetComponent<XDataHeroImprintItem>();
        if (data != null)
        {
            enabled = data.enabled;
            Name = data.Name;
            Icon = data.Icon;
            Quality = data.Quality;
            SpTexture = data.SpTexture;
            TypeIcon = data.TypeIcon;
            Star = data.Star;
            BreakStar = data.BreakStar;
            numOnBar = data.numOnBar;
            CanRecuritText = data.CanRecuritText;
            SoulToHero = data.SoulToHero;
            GoEffect = data.GoEffect;
            if (data.ProgressBar != null)
            {
                // Reuses the ProgressBarView on the referenced bar object or adds one, so
                // ProgressBar is non-null whenever the data names a bar.
                ProgressBar = data.ProgressBar.gameObject.GetComponent<ProgressBarView>();
                if (ProgressBar == null)
                {
                    ProgressBar = data.ProgressBar.gameObject.AddComponent<ProgressBarView>();
                }
            }
        }
    }

    public void InitFunctionName(string function)
    {
        this.FunctionName = function;
    }

	public void InitImprintItem(config.PBSoulFragmentConf soul)
	{
		this.soulConf = soul;

		InitUIbysoulID(soul);
	}
	
	void InitUIbysoulID(config.PBSoulFragmentConf soulConf)
    {
        DataSysWarrior WarriorData = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;

        // A missing soul entry counts as zero owned fragments.
        PBViewSoulFragment soul = WarriorData.GetSoul(soulConf.gid);

        int haveNumber = 0;
        if(soul != null)
        {
            haveNumber = soul.count;
        }
		
		config.PBWarriorItemConf warriorItemConf = App.Game.ConfigureMgr.GetWarriorConf(soulConf.recruitHeroId);

		Name.GetComponent<UILabel>().text = MultilanguageMgr.GetMutiText(warriorItemConf.nameId);
		Name.GetComponent<UILabel>().color = UIUtils.GetTextColorByHeroQuality(warriorItemConf.GetQuality());
		Icon.GetComponent<UISprite>().spriteName = soulConf.icon;

		Quality.spriteName = UIUtils.GetHeroFrameByQuality(warriorItemConf.GetQuality());
		SpTexture.color = UIUtils.GetBackgroundTextureByQuality(warriorItemConf.GetQuality());

		TypeIcon.spriteName = UIUtils.GetHeroNewTypeIcon(warriorItemConf.type);
		Star.spriteName = UIUtils.GetStarSpriteByHeroStar(soulConf.bornStar);

		RichIconView richIcon = BreakStar.GetComponent<RichIconView>();
		// The break-star widget shows one more star than the born star value.
		richIcon.SetStarCount(soulConf.bornStar + 1);

        totalNumber = haveNumber;

        // Recruiting needs at least recruitCost fragments; an equal count qualifies.
        if(haveNumber >= soulConf.recruitCost)
        {
            canChangeToHero = true;
        }
        else
        {
            canChangeToHero = false;
        }

        GoEffect.SetActive(canChangeToHero);

        int max = soulConf.recruitCost;
        // Float division gives the fill ratio, which is clamped to 1 below. 30 of 50 gives 0.6 and
        // the label "30 / 50", while 60 of 50 gives a full bar and an empty label. A zero cost
        // yields infinity or NaN, and both fail the less-than-1 test, so the bar shows full.
        float pro = (float)totalNumber / (float)max;
        // Without a count label, the recruit text, progress bar and SoulToHero object stay as they
        // were; only GoEffect has been updated.
        if (null != numOnBar)
        {
            if (canChangeToHero)
            {
                numOnBar.GetComponent<UILabel>().text = string.Empty;
                if (null != CanRecuritText)
                {
                    CanRecuritText.SetActive(true);
                }
                if (null != ProgressBar)
                {
                    ProgressBar.gameObject.SetActive(true);
                    ProgressBar.SetProgress(pro < 1.0f ? pro : 1.0f);
                }
                SoulToHero.SetActive(true);
            }
            else
            {
                if (null != CanRecuritText)
                {
                    CanRecuritText.SetActive(false);
                }
                numOnBar.GetComponent<UILabel>().text = totalNumber.ToString() + " / " + max.ToString();
                if (null != ProgressBar)
                {
                    ProgressBar.gameObject.SetActive(true);
                    ProgressBar.SetProgress(pro < 1.0f ? pro : 1.0f);
                }
                SoulToHero.SetActive(false);
            }
        }
		currentNumber = totalNumber;
    }

    void OnClick()
    {
        // Clicks do nothing until InitFunctionName has supplied a non-empty message name.
        if (string.IsNullOrEmpty(FunctionName))
        {
            return;
        }
        if(canChangeToHero)
        {
			QuickParamMsg quiMsg = new QuickParamMsg(this.FunctionName);
			quiMsg._int = soulConf.gid;
			App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(quiMsg);
        }
        else
        {
            // The cast requires the frame registered under this ID to be an
            // ArtifactAdventureListFrame. It receives this fragment's config before it is
            // activated.
            ArtifactAdventureListFrame frame = (ArtifactAdventureListFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ArtifactAdventureListFrame);
            frame.SetSoulConfig(soulConf);
            App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactAdventureListFrame);   // Goto the imprint instance
        }
    }

    void Reset()
    {
        // Restores currentNumber to the owned count recorded by the last InitImprintItem.
        currentNumber = totalNumber;
    }
}
