/*
 * Fills a skill description panel from a SkillItemData by looking up the skill's config through
 * its Gid. It sets the icon, localized name, one-based level, level-up description, and the energy
 * and cooldown texts, showing or hiding those two labels by trigger type. Awake first copies the
 * widget references from a sibling XDataHeroSkillDescriptionFrameWrapper when one exists.
 */
using UnityEngine;
using view;
using LittleEmpire2.GameLogic.Conf.Extension;

public class HeroSkillDescriptionFrameWrapper : UnityEngine.MonoBehaviour
{
	public UISprite IconObj;
	public UILabel NameLabel;
	public UILabel LvLabel;
	public UILabel DescLabel;
	public UILabel EngergyLabel;
	public UILabel CDLabel;

	void Start()
	{
	}
	
	void Update()
	{
	}

	private void InitUI(SkillItemData data)
	{
		var conf = LittleEmpire2.App.Game.ConfigureMgr.GetSkillConf(data.Gid);
		IconObj.spriteName = conf.icon;
		NameLabel.text = LittleEmpire2.MultilanguageMgr.GetMutiText(conf.nameId);
		// The view level is zero-based, so a skill at level 0 shows "Lv.1".
		LvLabel.text = "Lv." + (data.ViewSkill.level + 1);

		DescLabel.text = conf.GetLvUpDescription(data.ViewSkill.level);

		// Trigger types other than the three cases leave both labels' active states as they were.
		switch(conf.triggerTypeEnum) {
			case config.PBTriggerType.PBTRIGGER_TYPE_ONLY_CD: {
				EngergyLabel.gameObject.SetActive(false);
				CDLabel.gameObject.SetActive(true);
				// With the energy label hidden, the cooldown label moves to its position so no gap
				// is left.
				CDLabel.transform.localPosition = EngergyLabel.transform.localPosition;
				break;
			}
			case config.PBTriggerType.PBTRIGGER_TYPE_PASSIVE: {
				EngergyLabel.gameObject.SetActive(false);
				CDLabel.gameObject.SetActive(false);
				break;
			}
			case config.PBTriggerType.PBTRIGGER_TYPE_ENERGY: {
				EngergyLabel.gameObject.SetActive(true);
				CDLabel.gameObject.SetActive(true);
				break;
			}
			
		}
		// Both texts are filled whatever their visibility, using the localized format string with
		// the config's energy cost and cooldown.
		EngergyLabel.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1826"), conf.energeCost);
		CDLabel.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1827"), conf.cooldown);
	}

	void Awake()
	{
		// When the XData component is present, its enabled state and widget references replace
		// this component's own before anything reads them.
		var tempComponent = GetComponent<XDataHeroSkillDescriptionFrameWrapper>();
		if (tempComponent != null)
		{
			this.enabled = tempComponent.enabled;
			IconObj = tempComponent.IconObj;
			NameLabel = tempComponent.NameLabel;
			LvLabel = tempComponent.LvLabel;
			DescLabel = tempComponent.DescLabel;
			EngergyLabel = tempComponent.EngergyLabel;
			CDLabel = tempComponent.CDLabel;
		}
	}
}
