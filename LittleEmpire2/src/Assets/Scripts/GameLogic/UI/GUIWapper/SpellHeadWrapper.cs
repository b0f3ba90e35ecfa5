/*
 * Drives one hero head slot: a portrait with an energy bar, a ready animation and effect, and, for
 * the hero that IsMainCharacter recognizes, per-skill slots with fill overlays, cost markers and
 * ready effects. Awake copies widget references from an XDataSpellHeadWrapper on the same object.
 * SetHero binds a hero and calls Reset to lay out icons. Sync is then called with a skill slot
 * index to refresh bars, fills and effects, and Spell turns a tap into hero.PostTapSpell after
 * cooldown and energy checks. The hero, the big spell picked in SetHero and SelectSkillId are
 * shared by these calls, and a static counter limits guide notifications across all instances.
 */
using System;
using UnityEngine;
using config;
using view;
using VALRORIO;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;

namespace Assets.Scripts.GameLogic.UI.GUIWapper
{
    public class SpellHeadWrapper : MonoBehaviour
    {
        public UISprite icon;
        public UISprite iconFill;
        public UISprite iconQuality;
        public UISprite SpTexture;
        public UISprite IconDecoration;
        public UISprite StarSprite;
        public UISprite lineY;
        public ProgressBarView hpProgress;
        public ProgressBarView cdProgress;
        public UISprite SpSkillIndictorBig;
        public UISprite SpSkillIndictor1;
        public UISprite SpSkillIndictor2;
        public UILabel LabProgressSkill;
        public TweenAlpha HeroSkillReadyIcon;	
        public GameObject LockSkill;
		public GameObject SkillGuideArrow;
        public GameObject GoSkillEffect;

        public SkillItem[] Skills;
        public GameObject[] SkillEffects;
        /// <summary>
        /// Null means the slot is unbound: Reset hides the object, and Sync and Spell return at
        /// once.
        /// </summary>
        Hero hero;
        /// <summary>
        /// Big spell chosen by SetHero's spellIndex. Spell and Sync return early while it is null,
        /// and it gates the non-main tap and the ready animation.
        /// </summary>
        BigSpell bigSpell;
        Spell spell;
        /// <summary>
        /// Skill gid stored by the last main-character skill icon click; Spell checks and posts it.
        /// </summary>
        int skillId;

        /// <summary>
        /// Shared by every instance. It counts the SkillCdOver messages sent by notifySkillOver, is
        /// capped at two, and any SetHero call made while the user level is 0 sets it back to zero.
        /// </summary>
        static int showguideCount = 0;

        bool needShowGuide = false;
        int cdBarWidth;
        public int SelectSkillId
        {
            get { return skillId; }
            set { skillId = value; }
        }

       
        #region frames

        void Awake()
        {
            // Copies every widget reference from the sibling data component when one is present;
            // without it, the serialized fields on this component stay as they are.
            XDataSpellHeadWrapper data = GetComponent<XDataSpellHeadWrapper>();
            if (data != null)
            {
                enabled = data.enabled;
                icon = data.icon;
                lineY = data.lineY;
                iconFill = data.iconFill;
                iconQuality = data.iconQuality;
                SpTexture = data.SpTexture;
                IconDecoration = data.IconDecoration;
                // The bars and skill items are fetched from the referenced objects and added when
                // missing, so later code can rely on ProgressBarView and SkillItem being there.
                if (data.hpProgress != null)
                {
                    hpProgress = data.hpProgress.gameObject.GetComponent<ProgressBarView>();
                    if (hpProgress == null)
                    {
                        hpProgress = data.hpProgress.gameObject.AddComponent<ProgressBarView>();
                    }
                }
                if (data.cdProgress != null)
                {
                    cdProgress = data.cdProgress.gameObject.GetComponent<ProgressBarView>();
                    if (cdProgress == null)
                    {
                        cdProgress = data.cdProgress.gameObject.AddComponent<ProgressBarView>();
                    }
                }
                SpSkillIndictorBig = data.SpSkillIndictorBig;
                SpSkillIndictor1 = data.SpSkillIndictor1;
                SpSkillIndictor2 = data.SpSkillIndictor2;
                LabProgressSkill = data.LabProgressSkill;
                HeroSkillReadyIcon = data.HeroSkillReadyIcon;
                LockSkill = data.LockSkill;
                SkillGuideArrow = data.SkillGuideArrow;
                StarSprite = data.StarSprite;
                GoSkillEffect = data.GoSkillEffect;
                // The array keeps the source array's length; a null source entry stays null here.
                Skills = new SkillItem[data.Skills.Length];
                for (int i = 0; i < data.Skills.Length; i++)
                {
                    if (data.Skills[i] != null)
                    {
                        Skills[i] = data.Skills[i].gameObject.GetComponent<SkillItem>();
                        if (Skills[i] == null)
                        {
                            Skills[i] = data.Skills[i].gameObject.AddComponent<SkillItem>();
                        }
                    }
                }
                SkillEffects = data.SkillEffects;
            }
        }

        void Start()
        {
            // Decoration, HP bar, vertical line and stars start hidden. Only Sync's death branch
            // touches the HP bar again, and only to hide it.
            NGUITools.SetActive(IconDecoration.gameObject, false);
            NGUITools.SetActive(hpProgress.gameObject, false);
            NGUITools.SetActive(lineY.gameObject, false);
            NGUITools.SetActive(StarSprite.gameObject, false);
            if (GoSkillEffect != null)
            {
                GoSkillEffect.SetLayerRecursively(LayerMask.NameToLayer("GUI"));
            }
        }

        void OnDisable()
        {
			ClearEffect();
            // SkillEffects is indexed directly, so the array must be assigned; every per-skill
            // effect is switched off along with the shared one.
            for (int i = 0; i < SkillEffects.Length; i++)
            {
                ClearUserHeroSkillEffect(i);
            }
        }

        /// <summary>
        /// Reset runs before the null check so that a null hero also hides the slot. spellIndex
        /// (default 0) picks the big spell that drives the ready state. A user at level 0 turns on
        /// guide notifications and restarts the shared counter.
        /// </summary>
        public void SetHero(Hero hero,int spellIndex = 0)
        {
            this.hero = hero;
            Reset();
            if (hero == null)
                return;
            bigSpell = hero.GetBigSpell(spellIndex);
            
            LittleEmpire2.GameLogic.DataSystem.DataSysUser dataSysUser = LittleEmpire2.App.Game.DataSysMgr.DataSysUser;
            needShowGuide = dataSysUser.ViewUser.level == 0;
            if (needShowGuide)
            {
                showguideCount = 0;
            }
        }

        bool IsMainCharacter()
        {
            // Compares the hero type with a fixed id; the result chooses between the per-skill
            // layout and the single-spell layout throughout the class.
            return hero.Type == 20000000;
        }

        /// <summary>
        /// Tap handler. In the main-character branch, SelectSkillId must be a skill GlobalType, and
        /// its slot from GetMainCharSkillIndex is 1-based, so a result of 2 checks GetBigSpell(1).
        /// Cooldown is checked before energy, and each failed check shows a toast and posts
        /// nothing.
        /// </summary>
        public void Spell()
        {
            if (hero == null || bigSpell == null || hero.IsDead)
                return;
            if (IsMainCharacter()
                && GlobalTypeExtension.IsSkill((GlobalType)SelectSkillId))
            {
                // A result of 0 or less skips both checks, and the tap is posted without them.
                int index = GetMainCharSkillIndex(SelectSkillId);
                if (index > 0)
                {
                    Spell spell = hero.GetSpell(SelectSkillId);
                    BigSpell bigSpell = hero.GetBigSpell(index - 1);
                    if (spell != null && spell.CDRate < 1.0f)
                    {
                        LittleEmpire2.GameLogic.UI.UICommon.ShowToastInBottom(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2111"));
                        return;
                    }
                    if(bigSpell != null && bigSpell.EnergyRate < 1.0f)
                    {
                        LittleEmpire2.GameLogic.UI.UICommon.ShowToastInBottom(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2112"));
                        return;
                    }
                }
                hero.PostTapSpell(SelectSkillId);
            }
            else
            {
                // For other heroes, the cooldown comes from big spell 0 while the energy comes
                // from the big spell chosen in SetHero; the two differ when spellIndex was not 0.
                BigSpell passiveBigspell = hero.GetBigSpell(0);
                if (passiveBigspell != null && passiveBigspell.CDRate < 1.0f)
                {
                    LittleEmpire2.GameLogic.UI.UICommon.ShowToastInBottom(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2111"));
                    return;
                }
                if (bigSpell.EnergyRate < 1.0f)
                {
                    LittleEmpire2.GameLogic.UI.UICommon.ShowToastInBottom(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2112"));
                    return;
                }
                hero.PostTapSpell(bigSpell.Type);
            }
        }

        /// <summary>
        /// Rebuilds the static parts of the slot from configuration. It also clears the shared
        /// effect, restores scale 1, empties the energy bar and hides the lock.
        /// </summary>
        public void Reset()
        {
            if (hero == null)
            {
                gameObject.SetActive(false);
                return;
            }

            gameObject.SetActive(true);
            ClearEffect();
            PBWarriorItemConf conf = LittleEmpire2.App.Game.ConfigureMgr.GetWarriorConf(hero.Config.type);
            icon.color = new Color(0.5f,0.5f,0.5f,1.0f);
            icon.spriteName = conf.icon;
            icon.SetSpriteInGray(false);
            iconQuality.spriteName = UIUtils.GetHeroFrameByQuality(conf.GetQuality());
            if (SpTexture != null)
            {
                SpTexture.color = UIUtils.GetTextColorByHeroQuality(conf.GetQuality());
            }
            IconDecoration.spriteName = UIUtils.GetFrameDecorationByHeroGrade(hero.Config.upgrade);
            StarSprite.spriteName = UIUtils.GetStarSpriteByHeroStar(hero.Star);
            SetYCD(0);
            gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			LockSkill.SetActive(false);

            if (IsMainCharacter())
            {
                // Cost markers are placed along the bar in proportion to cost over maximum energy,
                // e.g. a 200 px bar, cost 30 and maximum energy 60 put the marker at 100 px.
                int cdSkillBarWidth = cdProgress.GetComponent<UISprite>().width;
                PBViewHero user = LittleEmpire2.App.Game.DataSysMgr.DataSysUser.GetMaiCharHero();
                // The main character's portrait comes from the user's hero view and replaces the
                // warrior config icon set above.
                icon.spriteName = user.GetHeroIconName();
                for (int i = 0; i < Skills.Length; i++)
                {
                    // Slot i shows big spell i; a missing spell shows the back sprite instead of
                    // the icon and fill.
                    BigSpell bigSpell = hero.GetBigSpell(i);
                    if (bigSpell != null)
                    {
                        PBSkillConf conf2 = LittleEmpire2.App.Game.ConfigureMgr.GetSkillConf(bigSpell.Type);
                        Skills[i].Icon.spriteName = conf2 == null ? string.Empty : conf2.icon;
                        Skills[i].Icon.SetSpriteInGray(false);
                        Skills[i].Icon.enabled = true;
                        Skills[i].IconFill.enabled = true;
                        // A fill of 1 means fully covered, which matches SetSkillFillAmount's 1 -
                        // CDRate for a cooldown rate of 0.
                        Skills[i].IconFill.fillAmount = 1.0f;
                        Skills[i].IconBack.enabled = false;

                        // Divides by hero.MaxEnergy, so the position does not depend on the
                        // current energy.
                        float width = cdSkillBarWidth* bigSpell.config.energyCost / hero.MaxEnergy;

                        if (i == 0)
                        {
                            // Only the markers for slots 0, 1 and 2 are moved to their cost
                            // position here, and each is left hidden.
                            SpSkillIndictorBig.gameObject.SetActive(false);
                            SpSkillIndictorBig.transform.localPosition = new Vector3(width, SpSkillIndictorBig.transform.localPosition.y, 0);

                        }
                        if (i == 1)
                        {
                            SpSkillIndictor1.gameObject.SetActive(false);
                            SpSkillIndictor1.transform.localPosition = new Vector3(width, SpSkillIndictor1.transform.localPosition.y, 0);

                        }
                        if (i == 2)
                        {
                            SpSkillIndictor2.gameObject.SetActive(false);
                            SpSkillIndictor2.transform.localPosition = new Vector3(width, SpSkillIndictor2.transform.localPosition.y, 0);
                        }


                    }
                    else
                    {
                        Skills[i].Icon.enabled = false;
                        Skills[i].IconFill.enabled = false;
                        Skills[i].IconBack.enabled = true;
                    }
                    Skills[i].Lock.gameObject.SetActive(false);
                }

                LabProgressSkill.text = string.Empty;

                //主角技能的Icon点击事件
                UIEventListener.Get(Skills[0].Icon.gameObject).onClick = delegate(GameObject go)
                {
                    // Slot 0 maps to skill position 1 because GetMainCharSkillId is 1-based. The
                    // handlers are assigned with =, so a repeated Reset replaces them rather than
                    // stacking them; these lines need at least three Skills entries.
                    SelectSkillId = GetMainCharSkillId(1);
                };


                UIEventListener.Get(Skills[1].Icon.gameObject).onClick = delegate(GameObject go)
                {
                    SelectSkillId = GetMainCharSkillId(2);
                };


                UIEventListener.Get(Skills[2].Icon.gameObject).onClick = delegate(GameObject go)
                {
                    SelectSkillId = GetMainCharSkillId(3);
                };
            }
        }

        /// <summary>
        /// Refreshes one slot. For the main character, index selects the skill slot and must be
        /// valid in both Skills and SkillEffects. showHintArrow allows the guide arrow to be
        /// toggled.
        /// </summary>
        public void Sync(bool showHintArrow, int index)
        {
            if (hero == null || bigSpell == null)
                return;
            TweenAlpha readyIconTween = HeroSkillReadyIcon;
            if (hero.IsDead)
            {
                // The death styling runs on every call while either bar's object is still active.
                if (hpProgress.gameObject.activeSelf || cdProgress.gameObject.activeSelf)
                {

                    SetYCD(0);
                    iconFill.fillAmount = 0;
                    icon.SetSpriteInGray(true);


                    readyIconTween.value = 0;
                    readyIconTween.enabled = false;
                    gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    hpProgress.gameObject.SetActive(false);

					if(showHintArrow)
						SkillGuideArrow.SetActive(false);

                     if (IsMainCharacter())
                     {

                         SkillItem item = Skills[index];
                         if (item != null)
                         {            
                              item.Icon.SetSpriteInGray(true);

                              ClearUserHeroSkillEffect(index);
                         }
                     }

                }

                 // The shared effect is cleared on every call while the hero is dead.
                 ClearEffect();
            }
            else
            {
                // The bar shows the hero's overall energy, not the cooldown of one spell.
                SetYCD(hero.EnergyRate);

                if (IsMainCharacter())//主角
                {
                    // The slot index is 0-based while skill positions are 1-based, hence index +
                    // 1.
                    Spell spell = hero.GetSpell(GetMainCharSkillId(index + 1));
                    if (spell != null)
                    {
                        SetSkillFillAmount(spell.CDRate, index);
                        BigSpell bigSpell = hero.GetBigSpell(index);
                        // The label updates only on frames divisible by 30, e.g. 30, 60 and 90.
                        if (Time.frameCount%30 == 0)
                        {
                            LabProgressSkill.text = string.Format("{0}/{1}", hero.Energy.ToString("F0"),
                                hero.MaxEnergy.ToString("F0"));
                        }

                        // Ready means cooldown and energy are both full and the status is past
                        // Lock; all three must hold before the effect shows.
                        if (bigSpell != null && spell.CDRate >= 1.0000f
                            && bigSpell.EnergyRate >= 1.0000f
                            && bigSpell.Status > Game.Protocol.BigSpell.Status.Lock)
                        {

                            // The effect starts only when it is inactive, so notifySkillOver fires
                            // once each time the skill becomes ready, not once per call.
                            if (!SkillEffects[index].gameObject.activeSelf)
                            {
                                ShowUserHeroSkillEffect(index);

                                if (showHintArrow)
                                {
                                    if (index == 0)
                                    {
                                        notifySkillOver();
                                    }
                                }
                            }
                        }
                        else
                        {
                            ClearUserHeroSkillEffect(index);

                            if (showHintArrow)
                            {
                                if (index == 0)
                                {
                                    SkillGuideArrow.SetActive(false);
                                }
                            }

                        }
                    }
                }
                else
                {
                    BigSpell passiveSkill = hero.GetBigSpell(0);//被动技能，第一个
                    if (passiveSkill != null)
                    {
                        // The fill covers the unready share; e.g. a CDRate of 0.25 leaves 0.75 of
                        // the icon covered.
                        iconFill.fillAmount = 1.0f - passiveSkill.CDRate;
                    }
                }

                // Uses the big spell chosen in SetHero, whereas the fill above uses big spell 0.
                if (bigSpell.CDRate >= 1.0000f
                    && bigSpell.Status > Game.Protocol.BigSpell.Status.Lock
                    &&!IsMainCharacter())// 被动技能的Icon显示
                {
                    // The tween's enabled flag serves as the "already ready" marker. The pop to
                    // 1.1 scale and the notification therefore happen once per ready period, while
                    // ShowEffect repeats on every ready call.
                    if (!readyIconTween.enabled)
                    {
                        readyIconTween.value = 0;
                        readyIconTween.enabled = true;
                        gameObject.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);


                        if (showHintArrow)
                        {
                            notifySkillOver();
                        }
                    }
                    ShowEffect();
                }
                else if (readyIconTween.enabled)
                {
                    // Leaving the ready state rewinds the tween, restores scale 1 and clears the
                    // effect.
                    readyIconTween.value = 0;
                    readyIconTween.enabled = false;
                    gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    ClearEffect();

					if(showHintArrow)
						SkillGuideArrow.SetActive(false);
                }
            }

        }


        /// <summary>
        /// Sends SkillCdOver up the hierarchy with the current count, so while the guide is on only
        /// messages 0 and 1 are sent, shared across all slots through the static counter. The arrow
        /// is shown whether or not the guide is on.
        /// </summary>
        void notifySkillOver()
        {
            // 新手引导中发送信号
            if (needShowGuide && showguideCount < 2)
            {
                SendMessageUpwards("SkillCdOver", showguideCount);
                showguideCount++;
            }

            SkillGuideArrow.SetActive(true);
        }

        #endregion

        #region set

        /// <summary>
        /// The fill is the remaining cooldown, e.g. a process of 0.4 leaves 0.6 covered; for other
        /// heroes nothing changes.
        /// </summary>
        void SetSkillFillAmount(float process, int index)
        {
            if( IsMainCharacter()
                && Skills!=null)
                Skills[index].IconFill.fillAmount = 1 - process;
        }

        void SetYCD(float process)
        {

            cdProgress.SetProgress(process,0);
        }
        #endregion

        #region effect
        void ShowEffect()
        {
            if (GoSkillEffect != null)
            {
                GoSkillEffect.SetActive(true);
        }
        }
        void ClearEffect()
        {
            if (GoSkillEffect != null)
            {
                GoSkillEffect.SetActive(false);
            }
        }
        #endregion
        #region SkillEffect


        /// <summary>
        /// Only an inactive effect is touched, so repeated calls do not restart it. The layer is
        /// set before activation, so the effect and its children start on the GUI layer.
        /// </summary>
        void ShowUserHeroSkillEffect(int index)
        {
            if (SkillEffects != null )
            {
                if(!SkillEffects[index].activeSelf)
                {
                    SkillEffects[index].SetActive(false);
                    SkillEffects[index].SetLayerRecursively(LayerMask.NameToLayer("GUI"));
                    SkillEffects[index].SetActive(true);
                }
            }
        }

        void ClearUserHeroSkillEffect(int index)
        {
            if (SkillEffects != null)
            {
                SkillEffects[index].SetActive(false);
            }
        }

        #endregion
        #region Zhujue


        /// <summary>
        /// position is 1-based: the click handlers pass 1 to 3, and Sync passes its slot index + 1.
        /// </summary>
        int GetMainCharSkillId(int index)
        {
            PBViewHero user = LittleEmpire2.App.Game.DataSysMgr.DataSysUser.GetMaiCharHero();

            return user.GetSkillGid(index);

        }
        /// <summary>
        /// Inverse of GetMainCharSkillId; Spell treats any result above 0 as a slot that was found.
        /// </summary>
        int GetMainCharSkillIndex(int skillId)
        {
            LittleEmpire2.GameLogic.DataSystem.DataSysUser dataSysUser = LittleEmpire2.App.Game.DataSysMgr.DataSysUser;
            return dataSysUser.GetMainCharSkillIndexBySkillGid(skillId);
        }

        #endregion
    }
}
