/*
 * Holds the widget references that SpellHeadWrapper.Awake copies into itself, including its
 * enabled state; for the bars and skill items, the matching components are fetched or added on the
 * referenced objects.
 */
using UnityEngine;
using config;

namespace Assets.Scripts.GameLogic.UI.GUIWapper
{
    [CustomCs(typeof(SpellHeadWrapper))]
    public class XDataSpellHeadWrapper : MonoBehaviour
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
        

        /// <summary>
        /// Entries may be null; the copy made in SpellHeadWrapper keeps the same length.
        /// </summary>
        public SkillItem[] Skills;
        public GameObject[] SkillEffects;
    }

}
