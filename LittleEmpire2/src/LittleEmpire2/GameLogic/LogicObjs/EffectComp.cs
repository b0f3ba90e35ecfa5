/*
 * EffectComp drives the visual effects of one battle unit. When the unit's resource loads,
 * OnResLoaded reads the warrior config and caches named bones, plus the world offsets of the chest
 * and head bones. Flag calls then spawn or remove effects, which are tracked per flag in
 * effectAliveDic. Skill calls add StartEffectPlayer, DelayEffectPlayer, HideInTime or
 * DelayCameraShakePlayer components to the unit's object, and hit effects are spawned at a chosen
 * point. Link lines between two units are kept per skill id in skillLinkingDic and redrawn in
 * Update. Several methods do nothing until warriorConf is loaded or while the battle is being
 * skipped, and DestroyAllEffectEffects, also run on destroy, empties both dictionaries.
 */
using UnityEngine;
using System.Collections.Generic;
using VALRORIO.Actions;
using VALRORIO.Configs;
using config;
using VALRORIO;
using System;
using LittleEmpire2.GameLogic.GameState;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// Spawns, tracks and removes the visual effects attached to one battle unit.
    /// </summary>
    public class EffectComp : LogicObjComp
    {
        /// <summary>
        /// Component id 203, next to the ids 200 and 206 that this class uses to look up
        /// CharacterDataComp and HPComp.
        /// </summary>
        public override int ID { get { return 203; } }
        /// <summary>
        /// The four bone fields are set only by OnResLoaded when a bone's name matches the config.
        /// They stay null otherwise, and AddEffectToBone then places the effect at the unit's root.
        /// </summary>
        private Transform beAttackedEffectPoint;
        private Transform headEffectPoint;
        private Transform leftHandEffectPoint;
        private Transform rightHandEffectPoint;
        /// <summary>
        /// The two offsets stay zero when the config names no matching bone, so non-following chest
        /// or head effects then use only the config offsets.
        /// </summary>
        private Vector3 beAttackedEffectPointOffset = Vector3.zero;
        private Vector3 headEffectPointOffset = Vector3.zero;
        /// <summary>
        /// Set in OnResLoaded. While it is null, GetHeadEffectY returns its fallback, and OnFlagOn,
        /// LaunchNormalAttackStartEffects and AddBeAttackedEffect do nothing.
        /// </summary>
        PBWarriorItemConf warriorConf;
        /// <summary>
        /// Maps a bone name to its object, so the start-effect methods can mount an effect on the
        /// bone named in a skill's effect detail.
        /// </summary>
        private Dictionary<string, GameObject> boneDic = new Dictionary<string, GameObject>();
        /// <summary>
        /// Effects kept alive per flag, removed together by OnFlagOff or DestroyAllEffectEffects.
        /// </summary>
        private Dictionary<int, List<GameObject>> effectAliveDic = new Dictionary<int, List<GameObject>>();
        /// <summary>
        /// Maps a skill id to its link-line slot. A slot exists from PrepareSkillLinking until
        /// CloseSkillLinking or DestroyAllEffectEffects.
        /// </summary>
        private Dictionary<int, LinkingTransforms> skillLinkingDic = new Dictionary<int, LinkingTransforms>();

        /// <summary>
        /// These are the values AddBeAttackedEffect accepts as rotateType.
        /// </summary>
        public static class BeAttackedEffectRotateType
        {
            public const int NotRotate = 0;
            public const int Rotate180 = 1;
            public const int RandomRotate = 2;
        }

        /// <summary>
        /// These values are read as a flag config's mountType and as the positionType of
        /// AddBeAttackedEffect.
        /// </summary>
        public static class EffectPointType
        {
            public const int BeAttackedPoint = 1;
            public const int Head = 2;
            public const int Foot = 3;
            public const int Hands = 4;
            public const int HandBuffPoint = 5;
        }

        /// <summary>
        /// These are the values of a flag config's effectSpecialShow; in this class only ChuanCi is
        /// acted on, through AddThrowToAirScript.
        /// </summary>
        public static class EffectSpecialShow
        {
            public const int ChuanCi = 1;
            public const int Stone = 2;
            public const int IcedOver = 3;
            public const int Weakness = 4;
            public const int Largen = 5;
            public const int Sheep = 6;
            public const int SkillLinking = 7;
            public const int SpeedUp = 8;
        }

        /// <summary>
        /// These are the values of a flag config's offsetIgnoreType. Any other value matches no
        /// case in OnFlagOn, so chest, head and foot mounts then spawn nothing, while Hands and
        /// HandBuffPoint ignore this field.
        /// </summary>
        private static class OffsetIgnoreType
        {
            public const int Ignore_Null = 0;
            public const int Ignore_XZ = 2;
            public const int Ignore_All = 3;
        }
        

        /// <summary>
        /// Releases pooled effects and link lines when the unit's object is destroyed.
        /// </summary>
        void OnDestroy()
        {
            DestroyAllEffectEffects();
        }

        public float GetHeadEffectY()
        {
            if (warriorConf == null)
            {
                // Fallback head height before any warrior config has loaded.
                return 1.5f;
            }
            // The height is the config height plus the head bone's height above the root. For
            // example, a config value of 0.3 and a bone 1.2 above the root give 1.5.
            return warriorConf.headPositionY + headEffectPointOffset.y;
        }

        /// <summary>
        /// Hands returns only the right-hand bone; HandBuffPoint and unknown types return null.
        /// </summary>
        public Transform GetBoneTransformByType(int effectPointType)
        {
            switch (effectPointType)
            {
                case EffectPointType.BeAttackedPoint: return beAttackedEffectPoint; 
                case EffectPointType.Head: return headEffectPoint;
                case EffectPointType.Hands: return rightHandEffectPoint;
                // Foot maps to the unit's root transform rather than to a bone.
                case EffectPointType.Foot: return OwnerGo.transform;
            }
            return null;
        }

        /// <summary>
        /// Caches bones by name; with duplicate names only the first one found is kept. The stored
        /// offsets are the world-space distance from the model root to the chest and head bones.
        /// </summary>
        protected override void OnResLoaded(GameObject go)
        {
            base.OnResLoaded(go);

            // Without a CharacterDataComp that carries a Warrior, no bones are cached and
            // warriorConf stays null, which keeps the config-driven methods idle.
            CharacterDataComp characterComp = Owner.GetComp(200) as CharacterDataComp;
            if (null != characterComp && characterComp.Warrior != null)
            {
                warriorConf = App.Game.ConfigureMgr.GetWarriorConf(characterComp.Warrior.Config.type);
                if (warriorConf != null)
                {
                    // Passing true includes inactive children, and the result also contains the
                    // root itself, so the root's name is cached too.
                    Transform[] bt = go.GetComponentsInChildren<Transform>(true);
                    foreach (Transform t in bt)
                    {
                        string boneName = t.name;
                        if (boneDic.ContainsKey(boneName))
                        {
                            continue;
                        }
                        boneDic.Add(boneName, t.gameObject);
                        // Because this is an else-if chain, each bone fills at most one slot. If
                        // the config names the same bone for chest and head, only the chest slot
                        // gets it.
                        if (boneName.Equals(warriorConf.attackedPoint))
                        {
                            beAttackedEffectPoint = t;
                            // TransformPoint(Vector3.zero) gives the world position. For example,
                            // a root at (1,0,1) and a chest at (1,1.2,1.1) store (0,1.2,0.1).
                            beAttackedEffectPointOffset = beAttackedEffectPoint.TransformPoint(Vector3.zero) - go.transform.TransformPoint(Vector3.zero);
                        }
                        else if (boneName.Equals(warriorConf.headPoint))
                        {
                            headEffectPoint = t;
                            headEffectPointOffset = headEffectPoint.TransformPoint(Vector3.zero) - go.transform.TransformPoint(Vector3.zero);
                        }
                        else if (boneName.Equals(warriorConf.leftPoint))
                        {
                            leftHandEffectPoint = t;
                        }
                        else if (boneName.Equals(warriorConf.rightPoint))
                        {
                            rightHandEffectPoint = t;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears both dictionaries after their contents are released, so later flag or link calls
        /// start empty.
        /// </summary>
        public void DestroyAllEffectEffects()
        {
            // Each tracked effect is handed back through EffectMgr.RemoveEffect before the
            // dictionary is cleared.
            foreach (List<GameObject> goList in effectAliveDic.Values)
            {
                foreach (GameObject go in goList)
                {
                    App.Game.EffectMgr.RemoveEffect(go);
                }
            }
            effectAliveDic.Clear();

            foreach (LinkingTransforms linking in skillLinkingDic.Values)
            {
                // Destory destroys only each slot's line object; the slots themselves go when the
                // dictionary is cleared below.
                linking.Destory();
            }
            skillLinkingDic.Clear();

            // The shake player is removed only while the unit's object still exists.
            if (OwnerGo != null)
            {
                Radical.RemoveComponent(OwnerGo, typeof(DelayCameraShakePlayer));
            }
        }

        /// <summary>
        /// One set of effects per flag: a flag that is already on is ignored until OnFlagOff
        /// removes it.
        /// </summary>
        public void OnFlagOn(int Flag)
        {
            // During a skipped battle nothing is spawned or recorded, so the same flag can still
            // show effects once the skip ends.
            if (Battle3DState.IsSkippingBattle) { return; }

            // A flag becomes a key here only after AddEffectToBone tracks a spawned effect. A flag
            // with no effect name, a failed spawn or a negative value is therefore not blocked
            // here on later calls.
            if (effectAliveDic.ContainsKey(Flag))
            {
                return;
            }

            if (warriorConf == null)
            {
                return;
            }

            PBFlagEffectConf conf = App.Game.ConfigureMgr.GetFlagEffectConf(Flag);
            if(conf == null)
            {
                return;
            }
            // The Ignore types choose which config offset parts are kept. When not following the
            // bone, the bone's root offset is added so the effect still starts at the bone.
            if (!string.IsNullOrEmpty(conf.effectName))
            {
                switch (conf.mountType)
                {
                    // When following, the config offset is in the bone's local space. When not
                    // following, the root transforms the config offset plus the stored bone
                    // offset. For example, chest (0,0.2,0) plus bone offset (0,1.2,0) lands 1.4
                    // above an unrotated, unscaled root.
                    case EffectPointType.BeAttackedPoint:
                        if (conf.followBone)
                        {
                            switch (conf.offsetIgnoreType)
                            {
                                case OffsetIgnoreType.Ignore_Null:
                                    AddEffectToBone(conf.effectName, beAttackedEffectPoint,
                                        new Vector3(warriorConf.chestPositionX, warriorConf.chestPositionY, warriorConf.chestPositionZ), true, Flag);
                                    break;
                                case OffsetIgnoreType.Ignore_XZ:
                                    AddEffectToBone(conf.effectName, beAttackedEffectPoint,
                                        new Vector3(0, warriorConf.chestPositionY, 0), true, Flag);
                                    break;
                                case OffsetIgnoreType.Ignore_All:
                                    AddEffectToBone(conf.effectName, beAttackedEffectPoint,
                                        Vector3.zero, true, Flag);
                                    break;
                            }
                        }
                        else
                        {
                            switch (conf.offsetIgnoreType)
                            {
                                case OffsetIgnoreType.Ignore_Null:
                                    AddEffectToBone(conf.effectName, OwnerGo.transform,
                                        new Vector3(warriorConf.chestPositionX, warriorConf.chestPositionY, warriorConf.chestPositionZ) + beAttackedEffectPointOffset, false, Flag);
                                    break;
                                case OffsetIgnoreType.Ignore_XZ:
                                    AddEffectToBone(conf.effectName, OwnerGo.transform,
                                        new Vector3(0, warriorConf.chestPositionY, 0) +beAttackedEffectPointOffset, false, Flag);
                                    break;
                                case OffsetIgnoreType.Ignore_All:
                                    AddEffectToBone(conf.effectName, OwnerGo.transform,
                                        beAttackedEffectPointOffset, false, Flag);
                                    break;
                            }
                        }
                        break;
                    case EffectPointType.Head:
                        if (conf.followBone)
                        {
                            switch (conf.offsetIgnoreType)
                            {
                                case OffsetIgnoreType.Ignore_Null:
                                    AddEffectToBone(conf.effectName, headEffectPoint,
                                        new Vector3(warriorConf.headPositionX, warriorConf.headPositionY, warriorConf.headPositionZ), true, Flag);
                                    break;
                                case OffsetIgnoreType.Ignore_XZ:
                                    AddEffectToBone(conf.effectName, headEffectPoint,
                                        new Vector3(0, warriorConf.headPositionY, 0), true, Flag);
                                    break;
                                case OffsetIgnoreType.Ignore_All:
                                    AddEffectToBone(conf.effectName, headEffectPoint,
                                        Vector3.zero, true, Flag);
                                    break;
                            }
                        }
                        else
                        {
                            switch (conf.offsetIgnoreType)
                            {
                                case OffsetIgnoreType.Ignore_Null:
                                    AddEffectToBone(conf.effectName, OwnerGo.transform,
                                        new Vector3(warriorConf.headPositionX, warriorConf.headPositionY, warriorConf.headPositionZ) + headEffectPointOffset, false, Flag);
                                    break;
                                case OffsetIgnoreType.Ignore_XZ:
                                    AddEffectToBone(conf.effectName, OwnerGo.transform,
                                        new Vector3(0, warriorConf.headPositionY, 0) + headEffectPointOffset, false, Flag);
                                    break;
                                case OffsetIgnoreType.Ignore_All:
                                    AddEffectToBone(conf.effectName, OwnerGo.transform,
                                        headEffectPointOffset, false, Flag);
                                    break;
                            }
                        }
                        break;
                    // Both hands get the same effect under one flag, so OnFlagOff removes both
                    // copies together. offsetIgnoreType is not used here, and a missing hand bone
                    // puts that copy at the root.
                    case EffectPointType.Hands:
                        AddEffectToBone(conf.effectName, leftHandEffectPoint,
                            Vector3.zero, conf.followBone, Flag);
                        AddEffectToBone(conf.effectName, rightHandEffectPoint,
                            Vector3.zero, conf.followBone, Flag);
                        break;
                    // When following, this uses world space, so the head-height offset stays
                    // vertical even if the head bone rotates.
                    case EffectPointType.HandBuffPoint:
                        if (conf.followBone)
                        {
                            AddEffectToBone(conf.effectName, headEffectPoint,
                                new Vector3(0, warriorConf.headPositionY, 0), true, Flag, space: Space.World);
                        }
                        else
                        {
                            // Even when followBone is false, this branch passes true, so the
                            // effect follows the root instead of the head bone.
                            AddEffectToBone(conf.effectName, OwnerGo.transform,
                                new Vector3(0, warriorConf.headPositionY, 0) + headEffectPointOffset, true, Flag);
                        }
                        break;
                    // Foot and unknown mount types spawn at the unit's root using the feet
                    // offsets.
                    default:
                        // Every case in this default branch passes true, so foot effects always
                        // follow the unit's root.
                        switch (conf.offsetIgnoreType)
                        {
                            case OffsetIgnoreType.Ignore_Null:
                                AddEffectToBone(conf.effectName, OwnerGo.transform,
                                    new Vector3(warriorConf.feetPositionX, warriorConf.feetPositionY, warriorConf.feetPositionZ), true, Flag);
                                break;
                            case OffsetIgnoreType.Ignore_XZ:
                                AddEffectToBone(conf.effectName, OwnerGo.transform,
                                    new Vector3(0, warriorConf.feetPositionY, 0), true, Flag);
                                break;
                            case OffsetIgnoreType.Ignore_All:
                                AddEffectToBone(conf.effectName, OwnerGo.transform,
                                    Vector3.zero, true, Flag);
                                break;
                        }
                        break;
                }
            }
            // This runs even when the config gives no effect name.
            if (conf.effectSpecialShow == EffectSpecialShow.ChuanCi)
            {
                AddThrowToAirScript();
            }
        }

        public void OnFlagOff(int Flag)
        {
            // A flag that is not on is ignored.
            if (effectAliveDic.ContainsKey(Flag))
            {
                foreach (GameObject go in effectAliveDic[Flag])
                {
                    App.Game.EffectMgr.RemoveEffect(go);
                }
                // Removing the key lets a later OnFlagOn spawn this flag's effects again.
                effectAliveDic.Remove(Flag);
            }
        }

        /// <summary>
        /// attackId indexes effectDetailList; out-of-range ids play nothing.
        /// </summary>
        public void LaunchNormalAttackStartEffects(int spellType, int attackId)
        {
            if (Battle3DState.IsSkippingBattle) { return; }

            if (warriorConf == null)
            {
                return;
            }

            PBSkillConf conf = App.Game.ConfigureMgr.GetSkillConf(spellType);
            if (conf != null)
            {
                if (attackId >= conf.effectDetailList.Count)
                {
                    return;
                }
                PBSkillEffectDetailConf effectConf = conf.effectDetailList[attackId];
                // A new StartEffectPlayer is added on every call; TryCancelLaunchedStartEffects
                // destroys any that are still on the unit.
                StartEffectPlayer startEffect = OwnerGo.AddComponent<StartEffectPlayer>();
                // The search order is: a bone with this exact name, then the "body" aliases, then
                // the hit point, then the unit's root.
                if (boneDic.ContainsKey(effectConf.boneName))
                {
                    startEffect.Execute(Owner, effectConf, boneDic[effectConf.boneName], true, warriorConf.shadowY);
                }
                else if (effectConf.followPoint)
                {
                    if (effectConf.boneName.Equals("body"))
                    {
                        startEffect.Execute(Owner, effectConf, OwnerGo, true, warriorConf.shadowY);
                    }
                    else if (effectConf.boneName.Equals("body_without_rotate"))
                    {
                        startEffect.Execute(Owner, effectConf, OwnerGo, false, warriorConf.shadowY);
                    }
                    else if (null != beAttackedEffectPoint)
                    {
                        startEffect.Execute(Owner, effectConf, beAttackedEffectPoint.gameObject, false, warriorConf.shadowY);
                    }
                    else
                    {
                        startEffect.Execute(Owner, effectConf, OwnerGo, true, warriorConf.shadowY);
                    }
                }
                else
                {
                    startEffect.Execute(Owner, effectConf, OwnerGo, false, warriorConf.shadowY);
                }
            }
        }

        public void LaunchStartEffects(int spellType)
		{
            if (Battle3DState.IsSkippingBattle) { return; }

            // Plays every entry of effectDetailList, each with its own StartEffectPlayer, using
            // the same bone lookup order as LaunchNormalAttackStartEffects.
            PBSkillConf conf = App.Game.ConfigureMgr.GetSkillConf(spellType);
			if ( conf != null )
			{
				foreach( PBSkillEffectDetailConf effectConf in conf.effectDetailList )
				{
					StartEffectPlayer startEffect = OwnerGo.AddComponent<StartEffectPlayer>();
                    if (boneDic.ContainsKey(effectConf.boneName))
                    {
                        startEffect.Execute(Owner, effectConf, boneDic[effectConf.boneName], true, warriorConf.shadowY);
                    }
                    else if (effectConf.followPoint)
                    {
                        if (effectConf.boneName.Equals("body"))
                        {
                            startEffect.Execute(Owner, effectConf, OwnerGo, true, warriorConf.shadowY);
                        }
                        else if(effectConf.boneName.Equals("body_without_rotate"))
                        {
                            startEffect.Execute(Owner, effectConf, OwnerGo, false, warriorConf.shadowY);
                        }
                        else if (null != beAttackedEffectPoint)
                        {
                            startEffect.Execute(Owner, effectConf, beAttackedEffectPoint.gameObject, false, warriorConf.shadowY);
                        }
                        else
                        {
                            startEffect.Execute(Owner, effectConf, OwnerGo, true, warriorConf.shadowY);
                        }
                    }
                    else
                    {
                        startEffect.Execute(Owner, effectConf, OwnerGo, false, warriorConf.shadowY);
                    }
				}
	
				// For these skill gids the HP bar hides at once and the unit hides after the first
				// attack time.
				if( conf.gid == 40000010 || conf.gid == 40000124 || conf.gid == 40000564 )
				{
					HPComp hpComp = Owner.GetComp(206) as HPComp;
					if ( null != hpComp )
					{
						hpComp.HideHPProgressBarImmediately();
					}
					
					// The hide time is the skill's first attackDoTimes entry;
					// TryCancelDelayEffects calls StopDelayEffect on this component.
					HideInTime hideIn = OwnerGo.AddComponent<HideInTime>();
					hideIn.SetHideTime(conf.attackDoTimes[0]);
				}
			}
		}

        public void AddThrowToAirScript()
        {
            // At most one ThrowToAir is added per unit, so repeated ChuanCi flags do not stack it.
            if (null == OwnerGo.GetComponent<ThrowToAir>())
            {
                OwnerGo.AddComponent<ThrowToAir>();
            }
        }

		/// <summary>
		/// Removes start-effect players still pending on this unit and its children.
		/// </summary>
		public void TryCancelLaunchedStartEffects()
		{
            if (Battle3DState.IsSkippingBattle) { return; }

            // This finds players on the unit's object and its active children. Destroy takes
            // effect at the end of the frame.
            StartEffectPlayer[] seps = OwnerGo.GetComponentsInChildren<StartEffectPlayer>();
			foreach( StartEffectPlayer sep in seps )
			{
				UnityEngine.Object.Destroy(sep);
			}
		}

		public void TryCancelDelayEffects()
        {
            if (Battle3DState.IsSkippingBattle) { return; }

            DelayEffectPlayer[] deps = OwnerGo.GetComponentsInChildren<DelayEffectPlayer>();
			foreach( DelayEffectPlayer dep in deps )
			{
				dep.StopDelayEffect();
			}
			
			// HideInTime components, such as those added by LaunchStartEffects, are stopped as
			// well, so a pending hide is also called off.
			HideInTime[] his = OwnerGo.GetComponentsInChildren<HideInTime>();
			foreach( HideInTime hi in his )
			{
				hi.StopDelayEffect();
			}
		}
		
		/// <summary>
		/// Static, so the end effect can be spawned for any weapon without an EffectComp; nothing
		/// is tracked afterwards.
		/// </summary>
		public static void CreateSkillEndEffect ( WeaponAction weapon, int SpellType, Vector3 endPos)
		{
			PBSkillConf conf = App.Game.ConfigureMgr.GetSkillConf(SpellType);
			if( conf != null )
			{
                if ( !string.IsNullOrEmpty(conf.endEffect) )
				{
					Vector3 pos;
					// Tall area skills drop z, so their end effect sits on the z = 0 line.
					if (weapon.SpellConfig != null && weapon.SpellConfig.AffectHeight >= 12f)
					{
						pos = new Vector3(endPos.x, 0f, 0f);
					}
					else
					{
						pos = new Vector3(endPos.x, 0f, endPos.z);
					}
					float time = 5f;
					// The trigger name is parsed case-insensitively; a name missing from the enum
					// throws.
					SpellConfig.TriggerType triggerType = (SpellConfig.TriggerType)Enum.Parse(typeof(SpellConfig.TriggerType), conf.triggerTypeEnum.ToString(), true);
                    if (triggerType == SpellConfig.TriggerType.Buff )
					{
						time = 5f;
					}
					// The end effect always sits at ground height y = 0, and the time above is
					// passed as the third argument.
					App.Game.LogicSceneMgr.SpawnBattlePrefab(conf.endEffect, pos, time);
				}
			}
		}
		
		public void CreateAttackDoTimeEndEffect( Vector3 position, int SpellType , int level)
		{
			PBSkillConf conf = App.Game.ConfigureMgr.GetSkillConf(SpellType);
            float time = conf.attackDoTimes[0];
		}

        public void CreateDeadEffect(int warriorType)
        {
            // Reads the config for the warriorType passed in, which need not be this unit's cached
            // warriorConf.
            PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(warriorType);
            if (conf == null) { return; }
            // For example, effects ["a", "", "b"] with delays [0.5] play "a" after 0.5, skip the
            // empty entry, and play "b" with delay 0.
            for (int i = 0; i < conf.deadEffect.Count; i++)
            {
                if (!string.IsNullOrEmpty(conf.deadEffect[i]))
                {
                    float delayTime = 0f;
                    if (conf.deadEffectDelay.Count > i)
                    {
                        delayTime = conf.deadEffectDelay[i];
                    }
                    DelayEffectPlayer dep = OwnerGo.AddComponent<DelayEffectPlayer>();
                    // Dead effects spawn at the hit point, or at the unit without one. The delay list
                    // may be shorter than the effect list; missing entries default to 0.
                    dep.Execute(null != beAttackedEffectPoint ? beAttackedEffectPoint.position : OwnerGo.transform.position, delayTime, conf.deadEffect[i]);
                }
            }
        }
		
		/// <summary>
		/// Needs at least three shakePowers and one attackDoTimes entry.
		/// </summary>
		public void LaunchCameraShake(int SpellType)
		{
            if (OwnerGo == null)
            {
                return;
            }

            PBSkillConf conf = App.Game.ConfigureMgr.GetSkillConf(SpellType);
			DelayCameraShakePlayer cspShake = OwnerGo.AddComponent<DelayCameraShakePlayer>();
            // Only the first three shakePowers entries are used, as x, y and z.
            Vector3 shake = new Vector3(conf.shakePowers[0], conf.shakePowers[1], conf.shakePowers[2]);
            cspShake.Execute(conf.attackDoTimes[0], conf.shakeDuration, conf.shakeDelay, shake);
		}

		/// <summary>
		/// A null bone falls back to the unit's root. A flag of 0 or more tracks the effect under
		/// that flag; a negative flag returns it to the pool after 2 seconds.
		/// </summary>
		private void AddEffectToBone(string name, Transform bone, Vector3 offset, bool followParent, int flag, Space space = Space.Self)//挂到骨骼
		{
			// An empty name spawns and tracks nothing.
			if (string.IsNullOrEmpty(name))
			{
				return;
			}
            
			Vector3 effectPosition;
			if (null == bone)
			{
                // TransformPoint applies the root's position, rotation and scale. For example, a
                // root at (2,0,3), unrotated with unit scale, and offset (0,1.5,0) give (2,1.5,3).
                effectPosition = OwnerGo.transform.TransformPoint(offset);
			}
			else
			{
                effectPosition = bone.TransformPoint(offset);
			}
			
			GameObject go = App.Game.LogicSceneMgr.SpawnBattlePrefab(name, effectPosition);
			// If the spawn fails, nothing is attached or tracked.
			if (null == go)
			{
				return;
			}
			
			if (followParent)
			{
                if (null == bone)
                {
                    // The effect follows with the same offset and space that placed it, so it
                    // keeps its spawn position relative to the parent.
                    FollowParent.Active(go, OwnerGo.transform, offset, space);
                }
                else
                {
                    FollowParent.Active(go, bone, offset, space);
                }
			}
			
			// Flag 0 is tracked like any other flag. PlayWinEffect and PlaySheepEffect pass -1 for
			// short-lived effects.
			if (flag >= 0)
			{
				if (effectAliveDic.ContainsKey(flag))
				{
					effectAliveDic[flag].Add(go);
				}
				else
				{
					List<GameObject> goList = new List<GameObject>();
					goList.Add(go);
					effectAliveDic.Add(flag, goList);
				}
			}
			else
			{
				PoolDeleter.Active(go, 2f);
			}
		}
		
		public void AddBeAttackedEffect(string name, int positionType, int rotateType, float hitOffset)
		{
            if (warriorConf == null)
            {
                return;
            }
            
            Vector3 bornPos;
            // hitOffset is added to the local z of the chosen offset. For example, chest z 0.1 and
            // hitOffset 0.3 give 0.4 along the bone's z. A requested point that has no bone falls
            // back to the root, using only hitOffset.
            if (positionType == EffectPointType.BeAttackedPoint && null != beAttackedEffectPoint)
            {
                bornPos = beAttackedEffectPoint.TransformPoint(new Vector3(warriorConf.chestPositionX, warriorConf.chestPositionY, warriorConf.chestPositionZ + hitOffset));
            }
            else if (positionType == EffectPointType.Head && null != headEffectPoint)
            {
                bornPos = headEffectPoint.TransformPoint(new Vector3(warriorConf.headPositionX, warriorConf.headPositionY, warriorConf.headPositionZ + hitOffset));
            }
            else
            {
                bornPos = OwnerGo.transform.TransformPoint(new Vector3(0, 0, hitOffset));
            }
			// Hit effects always last 2 seconds.
			GameObject go = App.Game.LogicSceneMgr.SpawnBattlePrefab(name, bornPos, 2f);
			if (null == go)
			{
				return;
			}

			// An unknown rotateType leaves the effect unrotated, as NotRotate does.
			switch (rotateType)
			{
                case BeAttackedEffectRotateType.NotRotate:
				{
					break;
				}
                case BeAttackedEffectRotateType.Rotate180:
				{
					// Rotation is about world up, so a tilted model does not tip the effect.
					go.transform.Rotate(Vector3.up, 180, Space.World);
					break;
				}
                case BeAttackedEffectRotateType.RandomRotate:
				{
					// The integer Range excludes its upper bound, so the turn is a whole number of
					// degrees from 0 to 359.
					go.transform.Rotate(Vector3.up, UnityEngine.Random.Range(0, 360), Space.World);
					break;
				}
			}
		}
		
		public void FreezingInvoke(bool enable)
		{
			if( null != OwnerGo )
			{
				// Freezing is passed to every FreezableBehaviour found on the unit's object and
				// its active children.
				FreezableBehaviour[] froBehaviours = OwnerGo.GetComponentsInChildren<FreezableBehaviour>();
				foreach (FreezableBehaviour fb in froBehaviours)
				{
					fb.Freezing(enable);
				}
			}
		}

        public void PlayWinEffect() 
        {
            CharacterDataComp characterComp = Owner.GetComp(200) as CharacterDataComp;
            if (null != characterComp && characterComp.Warrior != null)
            {
                PBWarriorItemConf conf = App.Game.ConfigureMgr.GetWarriorConf(characterComp.Warrior.Type);
                if (!string.IsNullOrEmpty(conf.playEffect))
                {
                    // The shadow is hidden before the win effect spawns at the root with flag -1,
                    // so the effect is untracked and pooled after 2 seconds.
                    characterComp.HideShadow();
                    AddEffectToBone(conf.playEffect, null, Vector3.zero,
                                    false, -1);
                }
            }
        }

        public void PlaySheepEffect()
        {
            // The sheep effect spawns at the root with flag -1, so OnFlagOff cannot remove it.
            AddEffectToBone("anyingsaman_yaoshu_002", OwnerGo.transform, Vector3.zero, false, -1);
        }
        
        /// <summary>
        /// A slot must be prepared before StartSkillLinking does anything.
        /// </summary>
        public void PrepareSkillLinking(int skillId)
        {
            // Calling this again keeps the existing slot along with any line it holds.
            if (!skillLinkingDic.ContainsKey(skillId))
            {
                skillLinkingDic.Add(skillId, new LinkingTransforms());
            }
        }

        /// <summary>
        /// Ignored while the slot is already drawing a line.
        /// </summary>
        public void StartSkillLinking(int skillId, Warrior sourWarrior, Transform sour, Warrior tarWarrior, Transform tar, LineRenderer line)
        {
            // An unprepared id is ignored. A slot that Update has stopped is idle again, so it can
            // be restarted, and Init then destroys its old line.
            if (skillLinkingDic.ContainsKey(skillId) && !skillLinkingDic[skillId].isWorking)
            {
                skillLinkingDic[skillId].Init(sourWarrior, sour, tarWarrior, tar, line);
            }
        }

        public bool SkillLinkingPrepared(int skillId)
        {
            // Returns true only for a prepared slot that is idle; it returns false both when the
            // slot is missing and when it is drawing.
            if (skillLinkingDic.ContainsKey(skillId) && !skillLinkingDic[skillId].isWorking)
            {
                return true;
            }
            return false;
        }

        public void CloseSkillLinking(int skillId)
        {
            if (skillLinkingDic.ContainsKey(skillId))
            {
                // The line is destroyed before the slot is removed, so a later StartSkillLinking
                // needs PrepareSkillLinking again.
                skillLinkingDic[skillId].Destory();
                skillLinkingDic.Remove(skillId);
            }
        }

        /// <summary>
        /// Each frame, every working link line is redrawn between its two transforms. A line whose
        /// end is gone or whose unit died collapses to the origin and stops working.
        /// </summary>
        void Update()
        {
            if (skillLinkingDic.Count == 0) { return; }
            foreach (LinkingTransforms linking in skillLinkingDic.Values)
            {
                if (!linking.isWorking) { continue; }
                if (null == linking.target || null == linking.source || linking.sourceWarrior.IsDead || linking.targetWarrior.IsDead)
                {
                    // The collapsed line object is kept until Init or Destory destroys it.
                    linking.lineRender.SetPosition(0, Vector3.zero);
                    linking.lineRender.SetPosition(1, Vector3.zero);
                    linking.isWorking = false;
                    continue;
                }
                linking.lineRender.SetPosition(0, linking.source.position);
                linking.lineRender.SetPosition(1, linking.target.position);
            }
        }

        /// <summary>
        /// Holds one link line with its two ends and their warriors. Destory releases the line but
        /// leaves isWorking unchanged.
        /// </summary>
        public class LinkingTransforms
        {
            public Transform source;
            public Transform target;
            public Warrior sourceWarrior;
            public Warrior targetWarrior;
            public LineRenderer lineRender;
            public bool isWorking;

            public LinkingTransforms()
            {
                isWorking = false;
            }

            /// <summary>
            /// Any line held before is destroyed before the new one is adopted.
            /// </summary>
            public void Init(Warrior sourWarrior, Transform sour, Warrior tarWarrior, Transform tar, LineRenderer line)
            {
                // On a fresh slot, lineRender is null, so this Destory does nothing.
                Destory();
                source = sour;
                target = tar;
                sourceWarrior = sourWarrior;
                targetWarrior = tarWarrior;
                lineRender = line;
                isWorking = true;
            }

            public void Destory()
            {
                if (null != lineRender)
                {
                    // This destroys the whole GameObject that carries the LineRenderer, not just
                    // the component.
                    GameObject.Destroy(lineRender.gameObject);
                    lineRender = null;
                }
            }
        }
    }
}
