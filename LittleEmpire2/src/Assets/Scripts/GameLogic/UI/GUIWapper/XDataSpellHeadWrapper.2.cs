/*
 * Serves as a data holder for one spell head: Unity fills its public UI references, progress
 * views, tween and arrays from the inspector, and Awake registers the GameObject. Nothing in the
 * class reads these fields.
 */
namespace Assets.Scripts.GameLogic.UI.GUIWapper
{
    using UnityEngine;

    public class XDataSpellHeadWrapper : MonoBehaviour
    {
        /// <summary>
        /// Awake runs before any Start, so the registration happens as soon as the active object is
        /// loaded or instantiated. It passes the runtime class name, so a subclass would register
        /// under its own name.
        /// </summary>
        private void Awake()
        {
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
        }

        public UILabel LabProgressSkill;
        public UISprite lineY;
        public UnityEngine.GameObject LockSkill;
        public UnityEngine.GameObject SkillGuideArrow;
        public UnityEngine.GameObject GoSkillEffect;
        public UISprite icon;
        public UISprite iconFill;
        public UISprite iconQuality;
        public UISprite SpTexture;
        public UISprite IconDecoration;
        public XDataProgressBarView hpProgress;
        public XDataProgressBarView cdProgress;
        public UISprite SpSkillIndictorBig;
        public UISprite SpSkillIndictor1;
        public UISprite SpSkillIndictor2;
        public TweenAlpha HeroSkillReadyIcon;
        public UISprite StarSprite;
        public XDataSkillItem[] Skills;
        public GameObject[] SkillEffects;
    }
}
