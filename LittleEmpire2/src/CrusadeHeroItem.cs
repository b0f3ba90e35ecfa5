/*
 * Fills a hero portrait. RefreshHero looks up the warrior config by gid for the icon, picks the
 * frame, background and decoration sprites by upgrade grade, and sets the stars, level, health and
 * energy bars and death mask. Awake copies widget references from an XDataCrusadeHeroItem when one
 * is present and makes sure each progress bar object carries a ProgressBarView.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Utils;

public class CrusadeHeroItem : MonoBehaviour
{
    public UISprite Icon;
    public UISprite IconBackGoundTex;
    public UISprite IconBackGound;
    public UISprite IconDecoration;
    public UILabel Level;
    public UISprite StarSprite;

    public ProgressBarView hpProgress;
    public ProgressBarView energyProgress;
    public GameObject Mask;

    void Start()
    {
    }

    public void RefreshHero(int gid, int lv, float hpRate, float enRate, bool isDead, int upgrade, int star = 0)
    {
        // Icon, the three background sprites and hpProgress are used without null checks.
        // StarSprite, Level, Mask and energyProgress are optional.
        config.PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(gid);
        Icon.spriteName = conf.icon;
        IconBackGound.spriteName = UIUtils.GetSpriteFrameNameByHeroGrade(upgrade);
        IconBackGoundTex.spriteName = UIUtils.GetSpriteBackgroundNameByHeroGrade(upgrade);
        IconDecoration.spriteName = UIUtils.GetFrameDecorationByHeroGrade(upgrade);
        if (null != StarSprite)
        {
            StarSprite.spriteName = UIUtils.GetStarSpriteByHeroStar(star);
        }

        if (Level != null)
        {
            // Level is zero-based here, so lv 0 is shown as "Lv.1".
            Level.text = "Lv." + (lv + 1).ToString();
        }
        // A dead hero shows empty bars whatever rates were passed in.
        if (isDead)
        {
            if(null != Mask)
            {
                Mask.SetActive(true);
            }
            hpProgress.SetProgress(0, 0);
            if (energyProgress != null)
            {
                energyProgress.SetProgress(0, 0);
            }
        }
        else
        {
            if(null != Mask)
            {
                Mask.SetActive(false);
            }
            // Rates above one are clamped, so 1.25 draws a full bar. Lower values pass through
            // unchanged.
            hpProgress.SetProgress(hpRate > 1f ? 1f : hpRate, 0);
            if (energyProgress != null)
            {
                energyProgress.SetProgress(enRate > 1f ? 1f : enRate, 0);
            }
        }
    }

    void Awake()
    {
        XDataCrusadeHeroItem xDate = GetComponent<XDataCrusadeHeroItem>();
        if (xDate != null)
        {
            this.enabled = xDate.enabled;
            this.Icon = xDate.Icon;
            this.IconBackGoundTex = xDate.IconBackGoundTex;
            this.IconBackGound = xDate.IconBackGound;
            this.IconDecoration = xDate.IconDecoration;
            this.Level = xDate.Level;
            if (xDate.hpProgress != null)
            {
                // Uses the ProgressBarView already on that object, or adds one when it is missing.
                this.hpProgress = xDate.hpProgress.gameObject.GetComponent<ProgressBarView>();
                if(this.hpProgress == null)
                {
                     this.hpProgress = xDate.hpProgress.gameObject.AddComponent<ProgressBarView>();
                }
            }
            if (xDate.energyProgress != null)
            {
                this.energyProgress = xDate.energyProgress.gameObject.GetComponent<ProgressBarView>();
                if(this.energyProgress == null)
                {
                    this.energyProgress = xDate.energyProgress.gameObject.AddComponent<ProgressBarView>();
                }
            }
            this.Mask = xDate.Mask;
            this.StarSprite = xDate.StarSprite;
        }
    }
}
