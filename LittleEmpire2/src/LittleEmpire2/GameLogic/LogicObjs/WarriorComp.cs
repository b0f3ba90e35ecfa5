/*
 * Turns one battle warrior's logic events into what the player sees and hears: animations, hit
 * effects, sounds, toasts, shader changes and model movement. Initiate sets the Warrior first.
 * OnResLoaded then finds the sibling animation, effect and HP components, subscribes the handlers,
 * and prepares the material, special-effect helpers, facing and scale. Every frame, Update places
 * the model at the logic position plus a knock-back offset, eases rotation and scale toward
 * targets set by RotateTo and ScaleWarriorTo, and ticks the active stone, ice or weak helper. On
 * death it plays a dead or fly animation, fades the model out through a transparent shader, then
 * removes the logic object and unloads collected spell sounds. OnDestoryInternal drops the same
 * subscriptions and frees the material, helpers and sheep model.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Diagnostics;
using VALRORIO;
using VALRORIO.Actions;
using VALRORIO.Configs;
using Debug = UnityEngine.Debug;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.Camera;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using Assets.Scripts.GameLogic.LogicObjs.Weapon;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// Per-warrior view state. The event, fields and handlers below all act on the single Warrior
    /// passed to Initiate.
    /// </summary>
    public class WarriorComp : LogicObjComp
    {
        public override int ID { get { return 205; } }

        /// <summary>
        /// Raised from OnStateChanged the first time the state becomes dead, before flags are
        /// cleared and the death sequence starts; a repeated dead-to-dead change does not raise it
        /// again.
        /// </summary>
        public event System.Action<Warrior> OnWarriorDead;

        /// <summary>
        /// Seconds after death before all attached effects are destroyed. Update counts this with
        /// buffRemoveTimer, independently of the body fade.
        /// </summary>
        private const float buffRemainTimeAfterDead = 1.0f;
        /// <summary>
        /// Knock-back distance along X in world units. Hurting pushes the model this far, and
        /// Update walks it back at twice this per second, so a full 0.15 push takes 0.5 s to undo.
        /// </summary>
        private const float hitBackDistance = 0.15f;

        private Transform trans;

        /// <summary>
        /// Captured in OnResLoaded. Update reads IsFreezing from it without a null check.
        /// </summary>
        private Battle3DState battleState;
        private AnimationComp aniComp;
        private EffectComp effectComp;
        private HPComp hpComp;

        /// <summary>
        /// Instance material of the first skinned mesh renderer. The stone, ice and weak helpers
        /// all act on it, the death fade changes its shader and colour, and OnDestoryInternal
        /// destroys it.
        /// </summary>
        private Material material;
        private Shader originalShader;
        private Shader transparentShader;

        /// <summary>
        /// Set on entering the dead state in normal play; switches Update into the death sequence.
        /// </summary>
        private bool dead = false;
        /// <summary>
        /// True once the dead animation has finished and the transparent shader is on; a faint
        /// effect switches back to the original shader and clears it.
        /// </summary>
        private bool isTransparent = false;
        /// <summary>
        /// Fade alpha that starts at 1 and drops by 2 per second, so the fade lasts about half a
        /// second.
        /// </summary>
        private float dyingAlpha = 0.0f;
        private float spEffectProcess = 0.0f;
        /// <summary>
        /// Together with buffRemoved, makes the one-second effect cleanup after death run only
        /// once.
        /// </summary>
        private float buffRemoveTimer = 0.0f;
        private bool buffRemoved = false;

        // 顿挫效果
        private float currentRotateProgress = 1.0f;
        /// <summary>
        /// Rotation and scale eases share a scheme: a progress of 1 or more means idle, the
        /// starters reset it to 0, and Update advances it. Scale gains deltaTime per second, so a
        /// scale change takes about one second.
        /// </summary>
        private float currentScaleProgress = 1.0f;
        /// <summary>
        /// Rotation progress added per second. The default 4 gives a quarter-second turn; turning
        /// toward movement uses 6.
        /// </summary>
        private float rotateSpeed = 4.0f;
        /// <summary>
        /// The stone, ice or weak helper Update is ticking, or null. It is compared by reference
        /// with stoneSpecial to freeze animation speed. A new flag replaces it, and it is cleared
        /// when its Update returns true.
        /// </summary>
        private SpecialEffect specialEffect = null;
        private StoneSpecialEffect stoneSpecial = null;
        private IceSpecialEffect iceSpecial = null;
        private WeakSpecialEffect weakSpecial = null;
        /// <summary>
        /// Start and end scale of the current scale ease.
        /// </summary>
        private Vector3 fromScale;
        private Vector3 toScale;
        /// <summary>
        /// Start and end rotation of the current rotation ease.
        /// </summary>
        private Quaternion fromQuater;
        private Quaternion toQuater;
        /// <summary>
        /// Scale after facing, mirroring and enlargement in OnResLoaded. ScaleWarriorTo multiplies
        /// this value, so 1.2 and 1.0 are relative to it rather than to the current scale.
        /// </summary>
        private Vector3 baseLocalScale;
        /// <summary>
        /// Filled only when a hero dies and no living hero of its type remains; DestoryWarrior
        /// reads it after the logic object is destroyed.
        /// </summary>
        HashSet<int> spellTypesForSoundUnload = new HashSet<int>(); // 需要unload的法术特效声音

        int[] cantRunHero = { 20000001, 20000003, 20000004, 20000005, 20000008, 20000009, 20000011, 20000013, 20000014, 20000019, 20000023 };

        private Warrior warrior;
        /// <summary>
        /// True while the sheep model stands in for the warrior. State changes then play sheep idle
        /// and walk, and hurting skips the hurt animation and knock-back.
        /// </summary>
        private bool isSheep = false;
        /// <summary>
        /// Created on the first transformation under trans, then only hidden and shown again;
        /// destroyed in OnDestoryInternal.
        /// </summary>
        private GameObject sheep;
        private Animation sheepAnimation;
        /// <summary>
        /// Recomputed on each handled HP change: true when the source was spelling or the hit was
        /// critical. Only the last change before death decides whether the fly animation is tried.
        /// </summary>
        private bool bigSpellHurt;
        /// <summary>
        /// Set by flag show type 8; while true, the moving state plays run instead of walk.
        /// </summary>
        private bool isSpeedUp = false;

        /// <summary>
        /// Visual X displacement added to the logic X each fighting frame.
        /// </summary>
        private float offsetX;
        private float targetOffsetX;
        /// <summary>
        /// Remaining share of the knock-back still to apply: 1 means none applied, 0 means the
        /// target is reached. Values from 0 down to -0.2 act as a 0.2 s hold before walking back.
        /// </summary>
        private float backRate;

        private bool fly = true;
        /// <summary>
        /// Death flight velocity. Update applies it only on frames where the warrior isn't
        /// fighting, and only while flyTimeLeft is positive.
        /// </summary>
        private Vector3 flyVelocity;
        private float flyTimeLeft;

        private int warriorGid;

        /// <summary>
        /// Returns the first moveActRate entry of the warrior type's config, or 1 when the config
        /// is missing or the list is empty.
        /// </summary>
        public static float GetWalkSpeedScale(int warriorType)
        {
            var conf = App.Game.ConfigureMgr.GetWarriorConf(warriorType);

            if (conf != null && conf.moveActRate.Count > 0)
            {
                return conf.moveActRate[0];
            }

            return 1.0f;
        }

        /// <summary>
        /// Must run before OnResLoaded, which reads warrior. Also empties the set of spell types
        /// whose sounds get unloaded.
        /// </summary>
        public void Initiate(Warrior war)
        {
            warrior = war;
            warriorGid = warrior.Config.type;
            spellTypesForSoundUnload.Clear();
        }

        /// <summary>
        /// Called from OnResLoaded. Walls subscribe only to HP changes and the effect component's
        /// flag handlers; every other handler is for non-wall warriors. Delegates run in
        /// subscription order, so for non-walls this class's flag handlers run before the effect
        /// component's.
        /// </summary>
        private void AddListener()
        {
            warrior.OnDeltaHp += OnDeltaHp;

            if (!warrior.IsWall)
            {
                warrior.OnStartAction += OnStartAction;
                warrior.OnAddEffect += OnAddEffect;
                warrior.OnRemoveEffect += OnRemoveEffect;
                warrior.OnFlagOn += OnFlagOn;
                warrior.OnFlagOff += OnFlagOff;
                warrior.OnStateChanged += OnStateChanged;
                warrior.BigSpellFailed += OnBigSpellFailed;
                warrior.OnMiss += OnMiss;
                warrior.SpellInterrupted += SpellInterrupted;
            }

            warrior.OnFlagOn += effectComp.OnFlagOn;
            warrior.OnFlagOff += effectComp.OnFlagOff;
        }

        /// <summary>
        /// Removes exactly the subscriptions AddListener made, using the same wall check. Then it
        /// destroys the material instance, cleans each helper and destroys the sheep, nulling each
        /// reference.
        /// </summary>
        protected override void OnDestoryInternal()
        {
            warrior.OnDeltaHp -= OnDeltaHp;

            if (!warrior.IsWall)
            {
                warrior.OnStartAction -= OnStartAction;
                warrior.OnAddEffect -= OnAddEffect;
                warrior.OnRemoveEffect -= OnRemoveEffect;
                warrior.OnFlagOn -= OnFlagOn;
                warrior.OnFlagOff -= OnFlagOff;
                warrior.OnStateChanged -= OnStateChanged;
                warrior.BigSpellFailed -= OnBigSpellFailed;
                warrior.OnMiss -= OnMiss;
                warrior.SpellInterrupted -= SpellInterrupted;
            }

            warrior.OnFlagOn -= effectComp.OnFlagOn;
            warrior.OnFlagOff -= effectComp.OnFlagOff;

            if (material != null)
            {
                UnityEngine.Object.Destroy(material);
                material = null;
            }

            if (iceSpecial != null)
            {
                iceSpecial.Clean();
                iceSpecial = null;
            }

            if (stoneSpecial != null)
            {
                stoneSpecial.Clean();
                stoneSpecial = null;
            }

            if (weakSpecial != null)
            {
                weakSpecial.Clean();
                weakSpecial = null;
            }

            if (sheep != null)
            {
                UnityEngine.Object.Destroy(sheep);
                sheep = null;
                sheepAnimation = null;
            }
        }

        /// <summary>
        /// Removes the logic object by Guid through the scene manager, then unloads the sounds of
        /// each collected spell type. Reached at the end of the fade in Update, or directly on
        /// death while skipping battle.
        /// </summary>
        private void DestoryWarrior()
        {
            App.Game.LogicSceneMgr.DestroyLogicObj(Owner.Guid);
            foreach (var spell in spellTypesForSoundUnload)
            {
                UnloadSpellSound(spell);
            }
        }

        /// <summary>
        /// Unloads the configured hit and start sounds of one skill, each only when its name is
        /// non-empty.
        /// </summary>
        private void UnloadSpellSound(int spellType)
        {
            var spell = App.Game.ConfigureMgr.GetSkillConf(spellType);

            if (!string.IsNullOrEmpty(spell.hitSound))
            {
                App.SoundMgr.UnloadSound(spell.hitSound);
            }

            if (!string.IsNullOrEmpty(spell.starSound))
            {
                App.SoundMgr.UnloadSound(spell.starSound);
            }
        }

        /// <summary>
        /// Runs once the model is loaded. It finds the sibling components, subscribes the handlers,
        /// and for non-walls prepares the material, helpers, facing and base scale.
        /// </summary>
        protected override void OnResLoaded(GameObject go)
        {
            base.OnResLoaded(go);
            trans = go.transform;

            // Sibling components are found by numeric id, and the casts give null on a type
            // mismatch. Update does nothing while aniComp is null.
            aniComp = Owner.GetComp(204) as AnimationComp;
            effectComp = Owner.GetComp(203) as EffectComp;
            hpComp = Owner.GetComp(206) as HPComp;

            // Null when the active state isn't a Battle3DState.
            battleState = App.Game.GameStateMgr.ActiveState as Battle3DState;

            // Subscribes before the wall return below, so walls still react to HP changes.
            AddListener();

            // Walls are hidden and skip the rest of the setup. The handlers that use the material
            // are not subscribed for walls.
            if (warrior.IsWall)
            {
                go.SetActive(false);
                return;
            }

            // Reading .material gives this renderer its own copy, so shader and colour changes
            // affect only this warrior.
            SkinnedMeshRenderer meshRenderer = go.GetComponentInChildren<SkinnedMeshRenderer>();
            material = meshRenderer.material;
            originalShader = material.shader;
            // Used only for the death fade; OnAddEffect and AllFlagsOff switch back to
            // originalShader.
            transparentShader = Shader.Find("Transparent/Diffuse");

            // All three helpers receive the same material instance.
            stoneSpecial = new StoneSpecialEffect(material);
            iceSpecial = new IceSpecialEffect(material);
            weakSpecial = new WeakSpecialEffect(material);

            var warriorConfig = App.Game.ConfigureMgr.GetWarriorConf(warrior.Config.type);

            baseLocalScale = trans.localScale;

            // Left-side warriors face +90 degrees about Y and the others -90. Right-side models
            // with mirror 1 get X set to minus the Y scale, so a scale of 2 becomes (-2, 2, 2).
            trans.localRotation = Quaternion.identity;

            if (warrior.IsShowingLeft)
            {
                trans.rotation = Quaternion.Euler(0, 90, 0);
            }
            else
            {
                trans.rotation = Quaternion.Euler(0, -90, 0);

                if (warriorConfig.mirror == 1)
                {
                    var scale = trans.localScale.y;
                    trans.localScale = new Vector3(-scale, scale, scale);
                }
            }

            // The 1.3 enlargement keeps the mirror sign: (-2, 2, 2) becomes (-2.6, 2.6, 2.6).
            if (warrior.HasSpell(40000223))
            {
                trans.localScale = trans.localScale * 1.3f;
            }

            // Captured again after mirroring and enlargement, so later flag scaling keeps both.
            baseLocalScale = trans.localScale;
        }

        /// <summary>
        /// Per-frame step in this order: position and knock-back, animation speed, rotation ease,
        /// scale ease, then either the death sequence or the active helper.
        /// </summary>
        private void Update()
        {
            // Idling warriors get no per-frame work at all, including easing and the death fade.
            if (warrior.IsIdling)
            {
                return;
            }

            if (null == aniComp)
            {
                return;
            }

            // Freezing halts position, knock-back and flight movement. Animation speed, easing and
            // the death sequence below still run.
            if (!battleState.IsFreezing)
            {
                if (warrior.IsFighting)
                {
                    if (warrior.IsMoving)
                    {
                        var directionX = warrior.WorldMovingDirectionX;
                        var directionZ = warrior.WorldMovingDirectionZ;

                        // Turns at speed 6 only for a non-zero direction, because a zero vector
                        // gives LookRotation nothing to face.
                        if (directionX != 0 || directionZ != 0)
                        {
                            RotateTo(new Vector3(directionX, 0, directionZ), 6f);
                        }
                    }
                    // Y is forced to 0 every fighting frame.
                    trans.position = new Vector3(warrior.WorldX + offsetX, 0, warrior.WorldZ);

                    // Push phase over 0.1 s. backRate drops by deltaTime/0.1, about 0.167 per
                    // frame at 60 fps. offsetX = (1 - backRate) * targetOffsetX then moves from 0
                    // to, for example, -0.15.
                    if (backRate > 0)
                    {
                        backRate -= Time.deltaTime / 0.1f;

                        if (backRate <= 0)
                            backRate = 0;

                        offsetX = (1 - backRate) * targetOffsetX;
                    }
                    else if (backRate > 0 - 0.2f)
                    {
                        // Hold phase: backRate runs from 0 to -0.2 at one per second, keeping the
                        // pushed offset for 0.2 s.
                        backRate -= Time.deltaTime;
                    }
                    else if (offsetX != 0)
                    {
                        // Return phase. In the waiting state, a warrior showing idle, not stoned,
                        // not fainted and with positive time scale switches to walk facing
                        // forward. stay then asks for idle once the offset reaches zero.
                        var stay = false;
                        switch (warrior.WarriorState)
                        {
                            case Warrior.State.waiting:
                                {
                                    if (aniComp.currentAnimation == "idle" && specialEffect != stoneSpecial && warrior.StateTimeScale > 0 && !warrior.IsFaint)
                                    {
                                        aniComp.CrossFadeAnimation("walk", false, 0.2f);
                                        FaceForward();
                                    }

                                    stay = true;
                                }
                                break;
                        }

                        // Walks back only while walk is the current animation, moving against the
                        // push at 0.3 units per second.
                        if (aniComp.currentAnimation == "walk")
                        {
                            var originalX = offsetX;

                            var hitTime = warrior.IsShowingLeft ? hitBackDistance : -hitBackDistance;
                            offsetX += hitTime * Time.deltaTime * 2;

                            // The sign test catches the frame that crosses zero. For example,
                            // -0.002 followed by +0.003 gives a negative product, so offsetX snaps
                            // to 0 instead of overshooting.
                            if ((originalX * offsetX) <= 0)
                            {
                                offsetX = 0;

                                if (stay)
                                {
                                    aniComp.CrossFadeAnimation("idle", false, 0.2f);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Moves by the flight velocity and decays it by a factor of (1 - 2*deltaTime),
                    // about 3.3% per frame at 60 fps, until flyTimeLeft (the fly animation length)
                    // runs out.
                    if (flyTimeLeft > 0)
                    {
                        flyTimeLeft -= Time.deltaTime;
                        trans.position += flyVelocity * Time.deltaTime;

                        flyVelocity *= (1 - Time.deltaTime * 2);
                    }
                }
            }

            // Animation speed is 1 for win and lose and 0 for the stone state. For dead it is 0
            // while freezing, else 1. Otherwise it is 0 while the stone helper is active, else the
            // logic time scale.
            switch (warrior.WarriorState)
            {
                case Warrior.State.win:
                case Warrior.State.lose:
                    aniComp.UpdateSpeed(1.0f);
                    break;
                case Warrior.State.stone:
                    aniComp.UpdateSpeed(0.0f);
                    break;
                case Warrior.State.dead:
                    aniComp.UpdateSpeed(battleState.IsFreezing ? 0 : 1);
                    break;
                default:
                    if (specialEffect == stoneSpecial)
                    {
                        aniComp.UpdateSpeed(0.0f);
                    }
                    else
                    {
                        aniComp.UpdateSpeed(warrior.StateTimeScale);
                    }
                    break;
            }

            if (currentRotateProgress < 1.0f)
            {
                // Progress is advanced before Slerp reads it, so the first frame already turns
                // part way. Overshooting 1 is harmless because Quaternion.Slerp clamps its
                // parameter.
                trans.rotation = Quaternion.Slerp(fromQuater, toQuater, currentRotateProgress += rotateSpeed * Time.deltaTime);
            }

            if (currentScaleProgress < 1.0f)
            {
                // Vector3.Slerp clamps its parameter and blends both direction and length of the
                // two scale vectors.
                trans.localScale = Vector3.Slerp(fromScale, toScale, currentScaleProgress += Time.deltaTime);
            }

            // The dead animation is forced until it ends. Then the HP bar is hidden, the
            // transparent shader goes on and effects are destroyed, after which the fade begins.
            if (dead)
            {
                if (!isTransparent)
                {
                    aniComp.ForcePlayDead();

                    if (aniComp.IsDeadPlayOver)
                    {
                        if (hpComp != null)
                        {
                            hpComp.HideHPProgressBarImmediately();
                        }

                        material.shader = transparentShader;
                        isTransparent = true;
                        dyingAlpha = 1.0f;
                        effectComp.DestroyAllEffectEffects();
                    }
                }
                else
                {
                    // From alpha 1 this reaches zero in about 0.5 s; the colour is also forced to
                    // white. Once alpha goes negative, the object is destroyed.
                    dyingAlpha -= Time.deltaTime * 2;

                    if (dyingAlpha >= 0)
                    {
                        material.color = new Color(1.0f, 1.0f, 1.0f, dyingAlpha);
                    }
                    else
                    {
                        DestoryWarrior();
                    }
                }

                // Runs alongside the fade. buffRemoveTimer was reset to 0 when dead was set, so
                // effects go one second after death even if the dead animation is still playing.
                if (!buffRemoved)
                {
                    buffRemoveTimer += Time.deltaTime;

                    if (buffRemoveTimer > buffRemainTimeAfterDead)
                    {
                        effectComp.DestroyAllEffectEffects();
                        buffRemoved = true;
                    }
                }
            }
            else if (specialEffect != null && specialEffect.Update())
            {
                // The helper reports completion through its Update return value. A dead warrior's
                // helper is no longer ticked.
                specialEffect = null;
            }
        }

        /// <summary>
        /// Handles weapon actions only. Unless skipping battle, a pooled weapon is fetched for
        /// actions with a non-zero duration, and skill linking is checked for every weapon action.
        /// </summary>
        private void OnStartAction(WarAction action)
        {
            if (action is WeaponAction)
            {
                if (Battle3DState.IsSkippingBattle)
                    return;

                if (action.Duration != 0.0f)
                {
                    WeaponsPool.Instance.Fetch(action as WeaponAction);
                }

                LogicObjFactory.CheckSkillLinking((action as WeaponAction));
            }
        }

        /// <summary>
        /// Shows a miss marker on the HP bar when the HP component exists.
        /// </summary>
        public void OnMiss(Warrior self, Bullet bullet)
        {
            if (hpComp != null)
            {
                hpComp.ShowMiss();
            }
        }

        /// <summary>
        /// Ignores the spell type and cancels delayed and already launched start effects.
        /// </summary>
        private void SpellInterrupted(int spellType)
        {
            CancelStartEffects();
        }

        /// <summary>
        /// Shows the flag's configured text, then acts on effectSpecialShow. Values 2, 3 and 4 make
        /// the stone, ice or weak helper active and start it. 5 eases to 1.2 times base scale, 6
        /// becomes a sheep, 7 prepares skill linking and 8 enables run. Other values only show the
        /// text.
        /// </summary>
        private void OnFlagOn(int flag)
        {
            if (Battle3DState.IsSkippingBattle)
            {
                return;
            }

            if (warrior.IsWall)
            {
                return;
            }

            var flagEffect = App.Game.ConfigureMgr.GetFlagEffectConf(flag);

            if (flagEffect == null) return;

            if (!string.IsNullOrEmpty(flagEffect.showStringID))
            {
                hpComp.ShowBuff(MultilanguageMgr.GetMutiText(flagEffect.showStringID));
            }

            switch (flagEffect.effectSpecialShow)
            {
                // Assigning here replaces whichever helper was active before.
                case 2:
                    specialEffect = stoneSpecial;
                    specialEffect.FlagOn();
                    break;
                case 3:
                    specialEffect = iceSpecial;
                    specialEffect.FlagOn();
                    break;
                case 4:
                    specialEffect = weakSpecial;
                    specialEffect.FlagOn();
                    break;
                case 5:
                    ScaleWarriorTo(1.2f);
                    break;
                case 6:
                    ChangeToSheep();
                    break;
                case 7:
                    effectComp.PrepareSkillLinking(flagEffect.specialSkillGid);
                    break;
                case 8:
                    isSpeedUp = true;
                    break;
            }

        }

        /// <summary>
        /// Undoes OnFlagOn by the same show types. Unlike OnFlagOn, it also runs while skipping
        /// battle.
        /// </summary>
        private void OnFlagOff(int flag)
        {
            if (warrior.IsWall)
            {
                return;
            }

            var flagEffect = App.Game.ConfigureMgr.GetFlagEffectConf(flag);

            if (flagEffect == null) return;

            switch (flagEffect.effectSpecialShow)
            {
                case 2:
                case 3:
                case 4:
                    // Turns off whichever helper is active. specialEffect stays set until that
                    // helper's Update returns true.
                    if (specialEffect != null)
                    {
                        specialEffect.FlagOff();
                    }
                    break;
                case 5:
                    ScaleWarriorTo(1.0f);
                    break;
                case 6:
                    BackFromSheep();
                    break;
                case 7:
                    effectComp.CloseSkillLinking(flagEffect.specialSkillGid);
                    break;
                case 8:
                    isSpeedUp = false;
                    break;
            }

        }

        /// <summary>
        /// For faint, it restores the original shader if the death fade had switched it, cancels
        /// start effects, and plays hurt followed by looping idle. Heroes then get a popup for the
        /// listed ability types.
        /// </summary>
        private void OnAddEffect(int spellType, AbilityType effectType, float value)
        {
            if (warrior.IsWall)
            {
                return;
            }

            if (Battle3DState.IsSkippingBattle)
            {
                return;
            }

            if (effectType == AbilityType.faint)
            {
                if (isTransparent)
                {
                    material.shader = originalShader;
                    isTransparent = false;
                }

                CancelStartEffects();

                aniComp.PlayDoubleAnimationWithSecoundLooped("hurt", "idle");
            }

            // Only hero values above 1.0 are shown: an attack value of 1.5 pops up, 0.8 does not.
            if (warrior.IsHero && value > 1.0f)
            {
                switch (effectType)
                {
                    case AbilityType.physicalArmor:
                    case AbilityType.magicArmor:
                    case AbilityType.damageFree:
                    case AbilityType.attack:
                    case AbilityType.ap:
                    case AbilityType.realPhysical:
                    case AbilityType.realMagic:
                    case AbilityType.killToHeal:
                    case AbilityType.autoHp:
                    case AbilityType.critical:
                    case AbilityType.miss:
                    case AbilityType.shoot:
                        hpComp.ShowAddEffect(effectType, value);
                        break;
                }
            }
        }

        private void OnRemoveEffect(AbilityType effectType)
        {
        }

        /// <summary>
        /// Does nothing while effectComp is still null.
        /// </summary>
        private void CancelStartEffects()
        {
            if (null != effectComp)
            {
                effectComp.TryCancelDelayEffects();
                effectComp.TryCancelLaunchedStartEffects();
            }
        }

        /// <summary>
        /// Ignored while skipping battle, for spell type 0, or when the warrior is already dead.
        /// Otherwise it picks a hit or heal effect and a hit sound from the skill config.
        /// </summary>
        private void OnDeltaHp(Warrior source, int spellType, float delta, DamageType damageType)
        {
            if (Battle3DState.IsSkippingBattle || warrior == null)
            {
                return;
            }

            if (spellType == 0 || warrior.IsDead)
            {
                return;
            }

            // A zero delta counts as damage for effect and sound choice, though it does not shake
            // the model.
            bool healed = delta > 0;

            // Reset on every handled change, so a heal after a big hit clears it before death.
            bigSpellHurt = false;
            bool gotCritical = false;

            // Damage from a known source shakes the model. gotCritical is true for a critical hit
            // or one that leaves HP at 0 or below.
            if (delta < 0
                && source != null)
            {
                bigSpellHurt = source.IsSpelling || damageType == DamageType.Critical;
                gotCritical = damageType == DamageType.Critical || (warrior.CurrentHp <= 0);
                if (aniComp != null)
                {
                    aniComp.Shake(1);
                }
            }

            var skillConf = App.Game.ConfigureMgr.GetSkillConf(spellType);

            if (skillConf != null)
            {
                // Heals use healEffect and damage uses hitEffect. Skill 40000010 always passes 2
                // as the direction argument; others pass 0 for left-side warriors and 1 otherwise.
                var hitEffect = healed ? skillConf.healEffect : skillConf.hitEffect;
                if (!string.IsNullOrEmpty(hitEffect))
                {
                    if (skillConf.gid == 40000010)
                    {
                        effectComp.AddBeAttackedEffect(hitEffect, skillConf.hitBone, 2, skillConf.hitEffectOffset);
                    }
                    else
                    {
                        effectComp.AddBeAttackedEffect(hitEffect, skillConf.hitBone, warrior.IsShowingLeft ? 0 : 1, skillConf.hitEffectOffset);
                    }
                }
                else if (!healed)
                {
                    // With no configured damage effect, walls spawn a generic hit prefab at height
                    // 0.5 at the source's Z (or their own Z). Other warriors get that effect only
                    // on critical or killing hits.
                    if (warrior.IsWall)
                    {
                        App.Game.LogicSceneMgr.SpawnBattlePrefab("shoujiceshi_melee", new Vector3(trans.position.x, 0.5f, source != null ? source.WorldZ : warrior.WorldZ), 1f);
                    }
                    else if (gotCritical)
                    {
                        effectComp.AddBeAttackedEffect("shoujiceshi_melee", skillConf.hitBone, 2, skillConf.hitEffectOffset);
                    }
                }

                if (!healed)
                {
                    // Hits from a hero play at full volume; all others, including those with no
                    // source, play at 0.4.
                    bool soundAttenuation = !((source != null) && (source.IsHero));
                    float soundVolume =  soundAttenuation ? 0.4f : 1f;

                    if (warrior.IsWall)
                    {
                        // Hitting a wall also calls ShowSkip on the active battle state.
                        App.SoundMgr.Play("atkdoor", false, soundVolume);
                        var state = App.Game.GameStateMgr.ActiveState as Battle3DState;
                        state.ShowSkip();
                    }
                    else if (!string.IsNullOrEmpty(skillConf.hitSound))
                    {
                        App.SoundMgr.Play(skillConf.hitSound, false, soundVolume);
                    }
                }
            }
        }

        /// <summary>
        /// Logs every failure. Outside skipping and playback it shows a toast for failType -2, -3
        /// and -4, with -3 and -4 sharing one text; other values show nothing.
        /// </summary>
        private void OnBigSpellFailed(int spellType, int failType)
        {
            Debug.Log("--> OnBigSpellFailed:" + spellType + " failType:" + failType);
            if (Battle3DState.IsSkippingBattle || Battle3DState.IsPlayingPlayBack)
            {
                return;
            }

            switch (failType)
            {
                case -2:
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2114"), 0f);
                    break;
                case -3:
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2113"), 0f);
                    break;
                case -5:
                    break;
                case -4:
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2113"), 0f);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Ignored before the model is loaded and outside the fighting and result battle phases.
        /// Most branches also do nothing while skipping battle.
        /// </summary>
        private void OnStateChanged(Warrior.State newState, Warrior.State oldState)
        {
            if (!resLoaded)
            {
                return;
            }

            switch (Battle3DState.eState)
            {
                case Battle3DState.EBattleState.eFighting:
                case Battle3DState.EBattleState.eResult:
                    break;
                default:
                    return;
            }

            // Any state except spelling shows the object again if it was hidden.
            if (newState != Warrior.State.spelling && !OwnerGo.activeSelf)
            {
                OwnerGo.SetActive(true);
            }

            switch (newState)
            {
                case Warrior.State.idling:
                    aniComp.CrossFadeAnimation("idle", false, 0.2f);
                    break;
                case Warrior.State.waiting:
                    {
                        if (Battle3DState.IsSkippingBattle)
                        {
                            break;
                        }

                        if (isSheep)
                        {
                            PlaySheepIdle();
                        }
                        else
                        {
                            // Waiting replays idle only when arriving from a different state.
                            if (!newState.Equals(oldState))
                            {
                                aniComp.CrossFadeAnimation("idle", false, 0.2f);
                            }
                        }
                    }
                    break;
                case Warrior.State.moving:
                    {
                        if (Battle3DState.IsSkippingBattle)
                        {
                            break;
                        }

                        if (isSheep)
                        {
                            PlaySheepWalk();
                        }
                        else if (isSpeedUp)
                        {
                            aniComp.CrossFadeAnimation("run", false, 0.2f);
                        }
                        else
                        {
                            aniComp.CrossFadeAnimation("walk", false, 0.2f);
                        }
                    }
                    break;
                case Warrior.State.attacking:
                    {
                        if (Battle3DState.IsSkippingBattle)
                        {
                            break;
                        }

                        // Spells with non-zero kind launch as skills. Kind 0 plays the animation
                        // at AttackId, falling back to the first when AttackId is out of range:
                        // AttackId 3 with two animations plays animations[0].
                        if (warrior.CurrentSpell.config.kind != 0)
                        {
                            LaunchSkill();
                        }
                        else
                        {
                            var skillConf = App.Game.ConfigureMgr.GetSkillConf(warrior.CurrentSpellType);

                            if (skillConf.animations.Count > 0)
                            {
                                aniComp.CrossFadeAnimation(warrior.CurrentSpell.AttackId >= skillConf.animations.Count
                                    ? skillConf.animations[0] : skillConf.animations[warrior.CurrentSpell.AttackId], true, 0.2f);
                            }

                            effectComp.LaunchNormalAttackStartEffects(warrior.CurrentSpellType, warrior.CurrentSpell.AttackId);

                            // Faces forward when the first traced target is a wall; otherwise
                            // turns toward the attack point.
                            if (warrior.FirstTraceTarget != null)
                            {
                                if (warrior.FirstTraceTarget.IsWall)
                                {
                                    FaceForward();
                                }
                                else
                                {
                                    FaceTarget();
                                }
                            }
                        }
                    }
                    break;
                case Warrior.State.spelling:
                    {
                        if (Battle3DState.IsSkippingBattle)
                        {
                            break;
                        }

                        // Left-side spells cast while the battle manager is freezing add the owner
                        // to the freezing layer for AttackDoTime.
                        if (warrior.IsShowingLeft && warrior.BattleManager.IsFreezing)
                        {
                            BattleObserveCamAI.AddToFreezingLayer(this.Owner, warrior.CurrentSpell.AttackDoTime);
                        }

                        // A spell that interrupts an attack first cancels the attack's launched
                        // start effects.
                        if (oldState == Warrior.State.attacking)
                        {
                            effectComp.TryCancelLaunchedStartEffects();
                        }

                        LaunchSkill();
                    }
                    break;
                case Warrior.State.hitback:
                case Warrior.State.hurting:
                    {
                        if (Battle3DState.IsSkippingBattle)
                        {
                            break;
                        }

                        // backRate is taken from the current offset so a repeated hit continues
                        // smoothly. With target -0.15 and offsetX -0.075, backRate is 0.5, and
                        // Update resumes at offsetX = (1 - 0.5) * -0.15 = -0.075.
                        if (!isSheep)
                        {
                            SetHurtAnimation(warrior.StateTotalTime);

                            targetOffsetX = warrior.IsShowingLeft ? -hitBackDistance : hitBackDistance;
                            backRate = (targetOffsetX - offsetX) / targetOffsetX;
                        }

                        effectComp.TryCancelDelayEffects();
                        effectComp.TryCancelLaunchedStartEffects();
                    }
                    break;
                case Warrior.State.dead:
                    {
                        // A dead-to-dead change is ignored, so the event and death sequence start
                        // only once.
                        if (newState.Equals(oldState))
                        {
                            break;
                        }

                        if (this.OnWarriorDead != null)
                        {
                            this.OnWarriorDead(warrior);
                        }

                        // A dead hero's spells are marked for sound unload when the army's GetHero
                        // for this type returns null or a dead hero.
                        if (warrior.IsHero)
                        {
                            var battleManager = (App.Game.GameStateMgr.ActiveState as Battle3DState).GetBattleManager();
                            if (battleManager != null)
                            {
                                var army = warrior.IsShowingLeft ? battleManager.RightArmy : battleManager.LeftArmy;
                                var hero = army.GetHero(warrior.Config.type);
                                if (hero == null || hero.IsDead)
                                {
                                    var spells = warrior.WarriorInfo.GetSpells();
                                    foreach (var s in spells)
                                    {
                                        spellTypesForSoundUnload.Add(s.type);
                                    }
                                }
                            }
                        }

                        // Turns all flags off and cancels start effects before either the skip
                        // path or the animated path.
                        AllFlagsOff();

                        effectComp.TryCancelLaunchedStartEffects();

                        CharacterDataComp cdc = Owner.GetComp(200) as CharacterDataComp;

                        if (null != cdc)
                        {
                            cdc.HideShadow();
                        }

                        // While skipping, the object is destroyed right away, with no dead
                        // animation, fade or flight.
                        if (Battle3DState.IsSkippingBattle)
                        {
                            DestoryWarrior();

                            if (hpComp != null)
                            {
                                hpComp.HideHPProgressBarImmediately();
                            }

                            break;
                        }

                        effectComp.CreateDeadEffect(warrior.Type);

                        if (hpComp != null)
                        {
                            hpComp.HideHPProgressBarImmediately();
                        }

                        var hideInTime = OwnerGo.GetComponent<HideInTime>();
                        if (null != hideInTime)
                        {
                            hideInTime.enabled = false;
                            Destroy(hideInTime);
                        }

                        // Starts Update's death sequence and restarts the one-second effect
                        // cleanup timer.
                        dead = true;
                        buffRemoved = false;
                        buffRemoveTimer = 0.0f;
                        aniComp.SetDead();
                        bool flyHappended = false;

                        // After a big hit the knock-back is cleared and fly is tried. If
                        // CrossFadeAnimation reports it did not play, the dead animation is used
                        // instead.
                        if (bigSpellHurt)
                        {
                            backRate = 0;
                            offsetX = 0;
                            flyHappended = aniComp.CrossFadeAnimation("fly", false, 0.2f);
                        }

                        if (!flyHappended)
                        {
                            aniComp.CrossFadeAnimation("dead", false, 0.2f);
                        }
                        else
                        {
                            // Flight lasts the fly animation's length. X speed is 2.5 to 4.5,
                            // negative for left-side warriors. Z speed is a random -3 to 3 minus
                            // 0.8 times world Z, so at Z 2 it ranges from -4.6 to 1.4.
                            var time = aniComp.GetAnimationDuration();
                            var flyXSpeed = UnityEngine.Random.Range(2.5f, 4.5f);
                            var flyZSpeed = UnityEngine.Random.Range(-3f, 3f) - warrior.WorldZ * 0.8f;      //偏移量

                            flyVelocity = new Vector3(warrior.IsShowingLeft ? -flyXSpeed : flyXSpeed, 0, flyZSpeed);
                            flyTimeLeft = time;
                        }
                    }
                    break;
                case Warrior.State.win:
                    {
                        // When skipping, play starts at once by crossfade; otherwise it is queued
                        // and the win effect plays.
                        OnBattleEnd();

                        if (Battle3DState.IsSkippingBattle)
                        {
                            aniComp.CrossFadeAnimation("play", false, 0.2f);
                        }
                        else
                        {
                            aniComp.PlayQueuedAnimation("play");
                            effectComp.PlayWinEffect();
                        }
                    }
                    break;
                case Warrior.State.lose:
                    {
                        OnBattleEnd();
                        aniComp.CrossFadeAnimation("idle", false, 0.2f);
                    }
                    break;
                case Warrior.State.rushing:
                    {
                        if (Battle3DState.IsSkippingBattle)
                        {
                            break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Turns flags off, puts the model at the logic position without knock-back offset, clears
        /// all effects and shows the object.
        /// </summary>
        private void OnBattleEnd()
        {
            AllFlagsOff();

            if (warrior != null)
            {
                trans.position = new Vector3(warrior.WorldX, 0, warrior.WorldZ);
            }

            effectComp.TryCancelLaunchedStartEffects();
            effectComp.TryCancelDelayEffects();
            effectComp.DestroyAllEffectEffects();

            OwnerGo.SetActive(true);
        }

        /// <summary>
        /// Turns the warrior, hands the attack to the animation component, shows a skill banner for
        /// heroes and plays the start sound.
        /// </summary>
        private void LaunchSkill()
        {
            int attackId = warrior.CurrentSpell.AttackId;

            int spellType = warrior.CurrentSpellType;
            int spellLevel = warrior.CurrentSpell.Level;

            var skillConf = App.Game.ConfigureMgr.GetSkillConf(spellType);

            Vector3 deltaPos = new Vector3(warrior.WorldAttackX, 0, warrior.WorldAttackZ);

            // Skills that turn face the attack point only when it is more than 0.01 from the
            // model's ground position; skills with actTurning 0 face forward.
            if (skillConf.actTurning != 0)
            {
                if (null != trans)
                {
                    Vector3 fromPos = trans.position;
                    fromPos.y = 0;

                    if (Vector3.Distance(fromPos, deltaPos) > 0.01f)
                    {
                        FaceTarget();
                    }
                }
            }
            else
            {
                FaceForward();
            }

            aniComp.LaunchSkill(attackId, spellType, spellLevel, deltaPos);

            // leftRight is 0 for kind 3, 1 for left-side warriors and 2 otherwise. Type 20000000
            // takes its icon from the viewing user's sex instead of the warrior config.
            if (warrior.IsHero)
            {
                SkillNameData info = new SkillNameData();

                var conf = App.Game.ConfigureMgr.GetWarriorConf(warrior.Config.type);

                if (warrior.CurrentSpell.config.kind == 3)
                {
                    info.leftRight = 0;
                }
                else
                {
                    if (warrior.IsShowingLeft)
                    {
                        info.leftRight = 1;
                    }
                    else
                    {
                        info.leftRight = 2;
                    }
                }

                if(warrior.Type == 20000000)
                {
                   info.HeroIcon = UIUtils.GetUserHeroIconName(App.Game.DataSysMgr.DataSysUser.ViewUser.userInfo.sex);
                }
                else
                {
                    info.HeroIcon = conf.icon;
                }

                info.SkillName = MultilanguageMgr.GetMutiText(skillConf.nameId);

                BattleMainFrame.Instance.CallWapperFunction("PushOneSkillNameData", info);
            }

            // 声音
            if (skillConf != null)
            {
                if (!string.IsNullOrEmpty(skillConf.starSound))
                    App.SoundMgr.Play(skillConf.starSound, false);
            }

        }

        /// <summary>
        /// Uses the model's own height for the target, so the turn stays horizontal.
        /// </summary>
        private void FaceTarget()
        {
            if (null != trans)
            {
                RotateToFace(new Vector3(warrior.WorldAttackX, trans.position.y, warrior.WorldAttackZ));
            }
        }

        /// <summary>
        /// Left-side warriors look along +X and the others along -X.
        /// </summary>
        private void FaceForward()
        {
            if (warrior.IsShowingLeft)
            {
                RotateTo(Vector3.right);
            }
            else
            {
                RotateTo(Vector3.left);
            }
        }

        private void SetHurtAnimation(float param)
        {
            aniComp.PlayAnimation("hurt");
        }

        public void RotateToFace(Vector3 facePosition, float speed = 4)
        {
            RotateTo(facePosition - trans.position, speed);
        }

        /// <summary>
        /// Only records the ease; Update performs it. Y is zeroed so only yaw changes, and the ease
        /// lasts 1/speed seconds: speed 4 gives 0.25 s.
        /// </summary>
        public void RotateTo(Vector3 direction, float speed = 4)
        {
            fromQuater = trans.localRotation; // 从角度

            direction.y = 0;
            toQuater = Quaternion.LookRotation(direction);// 到角度

            this.rotateSpeed = speed;

            currentRotateProgress = 0; // 清0
        }

        /// <summary>
        /// The target is relative to baseLocalScale: a base of (2, 2, 2) with size 1.2 gives (2.4,
        /// 2.4, 2.4). No ease starts when the scale already matches.
        /// </summary>
        private void ScaleWarriorTo(float size)
        {
            fromScale = trans.localScale;
            toScale = baseLocalScale * size;

            if (fromScale != toScale)
            {
                currentScaleProgress = 0;
            }
        }

        /// <summary>
        /// Does nothing if already a sheep. The sheep is loaded once, parented under trans at half
        /// scale with idle and walk looping, and later only reactivated. It then plays hurt.
        /// </summary>
        private void ChangeToSheep()
        {
            if (!isSheep)
            {
                isSheep = true;
                if (null == sheep)
                {
                    UnityEngine.Object prefab = App.ResourceMgr.LoadRes("sheep");
                    sheep = Instantiate(prefab) as GameObject;
                    sheep.transform.parent = trans;
                    sheep.transform.localScale = Vector3.one / 2;

                    sheep.transform.localPosition = Vector3.zero;
                    sheep.transform.localRotation = Quaternion.identity;
                    sheepAnimation = sheep.GetComponent<Animation>();
                    sheepAnimation["idle"].wrapMode = WrapMode.Loop;
                    sheepAnimation["walk"].wrapMode = WrapMode.Loop;
                }

                effectComp.PlaySheepEffect();
                // The sheep is a child of trans, so it and its children are activated after the
                // call on trans's children.
                Radical.DeactivateChildren(trans);
                sheep.SetActive(true);
                Radical.ActivateChildren(sheep.transform);
                sheepAnimation.Play("hurt");
            }
        }

        /// <summary>
        /// Runs OnFlagOff for each current flag, then drops the active helper and restores the
        /// original shader. Used at death before the fade and at battle end.
        /// </summary>
        private void AllFlagsOff()
        {
            if (warrior != null)
            {
                var flags = warrior.Flags;
                foreach (var f in flags)
                {
                    OnFlagOff(f);
                }

                specialEffect = null;
                material.shader = originalShader;
            }
        }

        /// <summary>
        /// Does nothing before the sheep exists.
        /// </summary>
        private void PlaySheepWalk()
        {
            if (null != sheepAnimation)
            {
                sheepAnimation.CrossFade("walk", 0.2f);
            }
        }

        /// <summary>
        /// Does nothing before the sheep exists.
        /// </summary>
        private void PlaySheepIdle()
        {
            if (null != sheepAnimation)
            {
                sheepAnimation.CrossFade("idle", 0.2f);
            }
        }

        /// <summary>
        /// Does nothing unless a sheep is showing. It reactivates the warrior's children, hides the
        /// sheep, and falls back to idle if no animation is playing.
        /// </summary>
        private void BackFromSheep()
        {
            if (isSheep)
            {
                isSheep = false;
                Radical.ActivateChildren(trans);
                sheep.SetActive(false);

                if (!aniComp.IsPlaying)
                {
                    aniComp.CrossFadeAnimation("idle", false, 0.2f);
                }
            }
        }

    }
}
