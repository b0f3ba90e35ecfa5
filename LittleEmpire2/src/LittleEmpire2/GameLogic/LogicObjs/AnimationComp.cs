/*
 * Drives a character model's legacy Animation, which is found once the model's resource loads;
 * until then, clip calls do nothing or return false. CrossFadeAnimation is the gate that the other
 * clip methods go through. Update runs each frame to take back the sideways shake and to start the
 * pending loop clip once the first clip has ended.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// Plays a battle character's clips on the Animation of its model: the clip by name with a
    /// cross fade, a clip then a looped one, the skill's attack clip, and the death. The speed
    /// follows the warrior's state time scale.
    /// </summary>
    public class AnimationComp : LogicObjComp
    {
        public override int ID { get { return LogicObj.CharacComps.AnimationComp; } }

        public string currentAnimation = string.Empty;

        private EffectComp effectComp;
        private float walkSpeedScale = 1;
        private float speed = 1;
        private bool dead;
        private string loopAfter;
        private Animation animationPlayer;

        public void Initiate(EffectComp effectComp, float walkSpeedScale)
        {
            this.effectComp = effectComp;
            this.walkSpeedScale = walkSpeedScale;
        }

        protected override void OnResLoaded(GameObject go)
        {
            animationPlayer = go.GetComponentInChildren<Animation>();
        }

        public bool IsPlaying
        {
            get { return animationPlayer != null && animationPlayer.isPlaying; }
        }

        public bool IsDeadPlayOver
        {
            get { return dead && !IsPlaying; }
        }

        /// <summary>
        /// Tells whether the model holds the clip; a dead character plays nothing more.
        /// </summary>
        public bool CrossFadeAnimation(string name, bool restart, float fadeLength)
        {
            // After death only the dead and fly clips may start, so later orders cannot replace
            // the death clip.
            if (dead && name != "dead" && name != "fly") return false;
            // A repeated request for the running clip reports success without restarting it.
            if (!restart && name == currentAnimation && IsPlaying) return true;
            if (animationPlayer == null || animationPlayer.GetClip(name) == null) return false;
            currentAnimation = name;
            // Any newly started clip cancels a pending loop.
            loopAfter = null;
            animationPlayer.CrossFade(name, fadeLength);
            return true;
        }

        public void PlayAnimation(string name)
        {
            CrossFadeAnimation(name, true, 0);
        }

        public void PlayQueuedAnimation(string name)
        {
            if (animationPlayer == null) return;
            animationPlayer.PlayQueued(name);
            currentAnimation = name;
        }

        public void PlayDoubleAnimationWithSecoundLooped(string first, string second)
        {
            // loopAfter is set after the cross fade because CrossFadeAnimation clears it.
            if (CrossFadeAnimation(first, true, 0.1f)) loopAfter = second;
        }

        public void LaunchSkill(int attackId, int spellType, int spellLevel, Vector3 targetPosition)
        {
            // attackId counts from zero while the clip names count from one: attackId 0 plays
            // attack1, and 2 plays attack3.
            CrossFadeAnimation("attack" + (attackId + 1), true, 0.1f);
            if (effectComp != null) effectComp.LaunchNormalAttackStartEffects(spellType, attackId);
        }

        public void SetDead()
        {
            dead = true;
        }

        public void ForcePlayDead()
        {
            dead = true;
            // Clearing currentAnimation keeps the repeat check from skipping the dead clip;
            // SetDead alone only blocks other clips.
            currentAnimation = string.Empty;
            CrossFadeAnimation("dead", true, 0);
        }

        public float GetAnimationDuration()
        {
            if (animationPlayer == null) return 0;
            AnimationClip clip = animationPlayer.GetClip(currentAnimation);
            // Length in real seconds: a 2 s clip at speed 0.5 lasts 4 s. A speed of zero or less
            // counts as 1.
            return clip != null ? clip.length / (speed > 0 ? speed : 1) : 0;
        }

        /// <summary>
        /// Walking clips go faster by the character's walk speed scale.
        /// </summary>
        public void UpdateSpeed(float speed)
        {
            this.speed = speed;
            if (animationPlayer == null) return;
            // The scale is chosen by the current clip at call time but is applied to every state:
            // speed 1.2 with walkSpeedScale 1.5 gives 1.8.
            float scale = currentAnimation == "walk" || currentAnimation == "run" ? walkSpeedScale : 1;
            foreach (AnimationState state in animationPlayer)
            {
                state.speed = speed * scale;
            }
        }

        /// <summary>
        /// Gives the model a short jolt sideways, of the given strength.
        /// </summary>
        public void Shake(int strength)
        {
            if (OwnerGo == null) return;
            Vector3 position = OwnerGo.transform.localPosition;
            position.x += 0.05f * strength;
            OwnerGo.transform.localPosition = position;
            // Update takes this offset back on the next frame, so strength 2 moves the model 0.1
            // along local x for one frame.
            shakeBack = 0.05f * strength;
        }

        private float shakeBack;

        private void Update()
        {
            if (shakeBack != 0 && OwnerGo != null)
            {
                Vector3 position = OwnerGo.transform.localPosition;
                position.x -= shakeBack;
                OwnerGo.transform.localPosition = position;
                shakeBack = 0;
            }
            if (loopAfter != null && !IsPlaying)
            {
                // On success CrossFadeAnimation clears loopAfter, so this runs once. If it fails,
                // for example on a missing clip, it retries each frame while nothing plays.
                string next = loopAfter;
                CrossFadeAnimation(next, true, 0.1f);
                if (animationPlayer != null && animationPlayer.GetClip(next) != null) animationPlayer.wrapMode = WrapMode.Loop;
            }
        }
    }
}
