/*
 * Moves a spawned weapon visual, a projectile or an electric arc, along a flight path for a battle
 * WeaponAction. Initiate spawns the prefab under this object, picks a path updater from the skill
 * config, subscribes to the action's restart and finish events and may turn the shooter toward the
 * target. Update moves non-electric weapons each frame. Finishing shows an end effect and disables
 * the component, and OnDisable then releases the prefab, unsubscribes and returns this component
 * to WeaponsPool.
 */
namespace LittleEmpire2.GameLogic.LogicObjs
{
    using Assets.Scripts.GameLogic.LogicObjs.Weapon;
    using config;
    using VALRORIO.Actions;
    using LittleEmpire2.GameLogic.GameState;
    using System;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class WeaponComp : MonoBehaviour
    {
        private int spellType;
        private bool isElectric;
        private WeaponUpdator positionUpdator;
        private PBSkillConf skillConf;
        private WeaponAction weapon;
        private GameObject prefab;

        public void Initiate(WeaponAction act, string resName)
        {
            // isElectric and positionUpdator are reset first, because only the electric branch
            // sets the flag and the fallback below relies on a null updater.
            this.isElectric = false;
            this.prefab = App.Game.LogicSceneMgr.SpawnBattlePrefab(resName);
            this.prefab.transform.parent = base.transform;
            this.prefab.transform.localPosition = Vector3.zero;
            this.prefab.transform.localRotation = Quaternion.identity;
            this.weapon = act;
            this.spellType = this.weapon.SpellConfig.type;
            this.positionUpdator = null;
            // Spell type 0 skips the config lookup and flies a gravity path. Otherwise pathType
            // picks the updater, and linking, an unknown type, a missing config or an exception in
            // the switch fall back to a straight path.
            if (this.spellType != 0)
            {
                this.skillConf = App.Game.ConfigureMgr.GetSkillConf(this.spellType);
                if (this.skillConf != null)
                {
                    try
                    {
                        switch (((WeaponFlyPathType) this.skillConf.pathType))
                        {
                            case WeaponFlyPathType.straight:
                                this.positionUpdator = new StraightWeapon();
                                break;

                            case WeaponFlyPathType.gravity:
                                this.positionUpdator = new GravityWeapon();
                                break;

                            case WeaponFlyPathType.skyFall:
                                this.positionUpdator = new SkyFallWeapon();
                                break;

                            case WeaponFlyPathType.electricArc:
                                this.positionUpdator = new ElectricArcWeapon();
                                this.isElectric = true;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                this.positionUpdator = new GravityWeapon();
            }
            if (this.positionUpdator == null)
            {
                this.positionUpdator = new StraightWeapon();
            }
            this.positionUpdator.Initiate(this.weapon);
            // OnDisable removes these handlers with new delegates for the same method and target,
            // which delegate removal matches by equality.
            this.weapon.OnRestart += new WarAction.RunHandler(this.OnRestart);
            this.weapon.OnFinish += new WarAction.RunHandler(this.OnFinished);
            // The config is looked up again so that spell type 0 also gets skillConf for the
            // turning check and the end effects.
            this.skillConf = App.Game.ConfigureMgr.GetSkillConf(this.spellType);
            // Only tracing weapons whose skill sets actTurning turn their shooter toward the
            // target, with 16 as RotateToFace's second argument.
            if ((this.skillConf != null) && (this.skillConf.actTurning != 0) && (this.weapon is TraceWeaponAction))
            {
                LogicObj shooter = App.Game.LogicSceneMgr.GetLogicObjectByWarrior(this.weapon.Source);
                if (null != shooter)
                {
                    WarriorComp comp = shooter.GetComp(LogicObj.CharacComps.WarriorComp) as WarriorComp;
                    if (null != comp)
                    {
                        comp.RotateToFace(this.positionUpdator.GetTargetPosition(), 16f);
                    }
                }
            }
            this.UpdatePositionAndRotation();
            if (this.isElectric)
            {
                ElectricArcPlayer component = this.prefab.GetComponent<ElectricArcPlayer>();
                if (null != component)
                {
                    component.LaunchElectricArc(this.positionUpdator.GetTargetPosition());
                    component.enabled = true;
                }
            }
        }

        public void UpdatePositionAndRotation()
        {
            if ((null != base.transform) && (this.positionUpdator != null))
            {
                base.transform.position = this.positionUpdator.UpdatePosition();
                base.transform.LookAt(base.transform.position + this.positionUpdator.GetDirection());
            }
        }

        private void Update()
        {
            if (!this.isElectric)
            {
                this.UpdatePositionAndRotation();
            }
        }

        /// <summary>
        /// Runs when OnFinished disables the component, among other cases. Clearing weapon makes
        /// this cleanup happen once per Initiate.
        /// </summary>
        private void OnDisable()
        {
            if (this.weapon != null)
            {
                this.RecyclePrefab();
                this.weapon.OnFinish -= new WarAction.RunHandler(this.OnFinished);
                this.weapon.OnRestart -= new WarAction.RunHandler(this.OnRestart);
                this.weapon = null;
                WeaponsPool.Instance.Recycle(this);
            }
        }

        private void OnFinished()
        {
            this.CheckFinishEffect(false);
            base.enabled = false;
        }

        private void OnRestart()
        {
            // The path is re-initiated. An electric weapon then launches a new arc from the fly
            // effect at the current position; any other weapon shows an end effect there.
            this.positionUpdator.InitiateInternal(true);
            if (this.isElectric)
            {
                GameObject prefab = App.Game.LogicSceneMgr.SpawnBattlePrefab(this.skillConf.flyEffect, this.positionUpdator.UpdatePosition(), 2f);
                ElectricArcPlayer component = prefab.GetComponent<ElectricArcPlayer>();
                if (null != component)
                {
                    component.LaunchElectricArc(this.positionUpdator.GetTargetPosition());
                }
            }
            else
            {
                this.CheckFinishEffect(true);
            }
        }

        private void CheckFinishEffect(bool fromRestart)
        {
            // End effects are skipped while the battle is being skipped, when there is no skill
            // config, or when attackDelay is non-zero. A finish places the effect at the target
            // position and a restart places it at the current position.
            if ((!Battle3DState.IsSkippingBattle && (this.skillConf != null)) && (this.skillConf.attackDelay == 0f))
            {
                Vector3 endPos;
                if (fromRestart)
                {
                    endPos = this.positionUpdator.UpdatePosition();
                }
                else
                {
                    endPos = this.positionUpdator.GetTargetPosition();
                }
                EffectComp.CreateSkillEndEffect(this.weapon, this.spellType, endPos);
            }
        }

        /// <summary>
        /// Detaches the prefab first. Electric arcs go to PoolDeleter.Active with 2, and all others
        /// go to the effect manager's smooth removal. Clearing the field makes repeat calls do
        /// nothing.
        /// </summary>
        private void RecyclePrefab()
        {
            if (!(this.prefab == null))
            {
                this.prefab.transform.parent = null;
                if (this.isElectric)
                {
                    PoolDeleter.Active(this.prefab, 2f);
                }
                else
                {
                    App.Game.EffectMgr.RemoveEffectSmooth(this.prefab);
                }
                this.prefab = null;
            }
        }

        /// <summary>
        /// These values match the skill config's pathType. Linking has no updater of its own and
        /// falls back to straight.
        /// </summary>
        public enum WeaponFlyPathType
        {
            straight = 1,
            gravity = 2,
            skyFall = 3,
            electricArc = 4,
            linking = 5
        }
    }
}
