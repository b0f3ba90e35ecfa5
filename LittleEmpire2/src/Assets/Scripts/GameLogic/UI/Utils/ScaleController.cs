/*
 * Drives a pulsing scale factor for a held press. Each Update call, given the frame's elapsed time
 * and press state, moves scale from minScale up to maxScale and back down, and speed rises toward
 * maxSpeed. The first press grows from 1 and runs one cycle, then waits delay seconds before
 * cycling without pause. Releasing shows 1 again, and Reset restores first-press behaviour once
 * delay has run out. Callers read Scale after each Update.
 */
using UnityEngine;

namespace Assets.Scripts.GameLogic.UI.Utils
{
    class ScaleController
    {
        readonly float minScale;
        readonly float maxScale;
        readonly float initialSpeed;
        readonly float maxSpeed;
        readonly float delay;
        readonly float accelerateDelay;
        readonly float accelerate;

        enum State
        {
            Waiting,
            ScaleUp,
            ScaleDown,
        }

        State state;
        float time;
        /// <summary>
        /// 缩放的体积，大于1时为增大体积，小于1时为减小体积
        /// </summary>
        float scale;
        /// <summary>
        /// 缩放速度
        /// </summary>
        float speed;
        bool firstPress;
        bool previousIsPress;

        /// <param name="minScale">体积最小时，为此倍数的原体积</param>
        /// <param name="maxScale">体积最大时，为此倍数的原体积</param>
        public ScaleController(float minScale, float maxScale, float initialScaleTime,float minScaleTime = 0, 
            float scaleDelay = 0, float accelerateDelay = 0,float accelerateDuration = 0)
        {
            this.minScale = minScale;
            this.maxScale = maxScale;
            // Speed that covers min to max and back in the given time: with min 0.8, max 1.2 and
            // 0.4 s, 0.4 * 2 / 0.4 gives 2 scale units per second.
            initialSpeed = (maxScale - minScale) * 2 / initialScaleTime;
            if (minScaleTime > 0)
            {
                maxSpeed = (maxScale - minScale) * 2 / minScaleTime;
            }
            else
            {
                maxSpeed = initialSpeed;
            }
            this.delay = scaleDelay;
            this.accelerateDelay = accelerateDelay;
            // Without a positive accelerateDuration, accelerate stays 0 and speed never changes.
            // Otherwise speed climbs from initialSpeed toward maxSpeed over that many seconds of
            // scaling.
            if (accelerateDuration > 0) accelerate = (maxSpeed - initialSpeed) / accelerateDuration;
            Reset();

        }
        /// <summary>
        /// 返回缩放大小，大于1时为增大体积，小于1时为减小体积
        /// </summary>
        public float Scale { get { return scale; } }

        /// <summary>
        /// Returns true when a shrink reaches minScale, and on the release frame after a press if a
        /// cycle was running or time is still pending.
        /// </summary>
        public bool Update(float timeElapsed, bool isPress)
        {
            bool repressed = false;
            if (isPress)
            {
                time += timeElapsed;
                switch (state)
                {
                    case State.Waiting:
                        // On the first press, the minScale set by ScaleUp is overwritten with 1,
                        // so the first cycle grows from the normal size. Time is zeroed so that
                        // accelerateDelay counts from here.
                        if (firstPress)
                        {
                            ScaleUp();
                            speed = initialSpeed;
                            scale = 1;
                            time = 0;
                        }
                        else if (time > delay)
                        {
                            // Later presses wait until time passes delay, then start the cycle at
                            // minScale.
                            ScaleUp();
                        }
                        break;
                    case State.ScaleUp:
                        scale += timeElapsed * speed;
                        // Growing speeds up only after accelerateDelay seconds; shrinking below
                        // speeds up without this wait.
                        if (time > accelerateDelay && speed < maxSpeed)
                        {
                            speed += timeElapsed * accelerate;
                        }
                        // ScaleDown snaps scale to exactly maxScale, so any overshoot from a large
                        // timeElapsed is dropped.
                        if (scale >= maxScale)
                        {
                            ScaleDown();
                        }
                        break;
                    case State.ScaleDown:
                        scale -= timeElapsed * speed;
                        if (speed < maxSpeed)
                        {
                            speed += timeElapsed * accelerate;
                        }
                        if (scale <= minScale)
                        {
                            repressed = true;
                            // After the first cycle the controller pauses for delay seconds,
                            // counted from 0. Later cycles restart at minScale with no pause, and
                            // time keeps running, so acceleration carries on.
                            if (firstPress)
                            {
                                firstPress = false;
                                state = State.Waiting;
                                time = 0;
                            }
                            else
                            {
                                ScaleUp();
                            }
                        }
                        break;
                }
            }
            else
            {
                // Releasing during a cycle stops it and sets time to delay, which then counts down
                // while the press stays released.
                bool wasScaling = state != State.Waiting;
                if (wasScaling)
                {
                    state = State.Waiting;
                    time = delay;
                }
                if (time > 0 || wasScaling)
                {
                    if (previousIsPress)
                    {
                        repressed = true;
                    }
                    // Still in the first-press phase, release resets at once. Otherwise scale
                    // shows 1 while the countdown runs, and Reset comes only after delay seconds
                    // without a press, so a quick re-press keeps firstPress false.
                    if (firstPress)
                    {
                        Reset();
                    }
                    else
                    {
                        scale = 1;
                        speed = initialSpeed;
                        time -= timeElapsed;
                        if (time < 0) Reset();
                    }
                }
            }
            this.previousIsPress = isPress;
            return repressed;
        }

        public void Reset()
        {
            firstPress = true;
            state = State.Waiting;
            scale = 1;
            time = 0;
            speed = initialSpeed;
        }

        private void ScaleUp()
        {
            state = State.ScaleUp;
            scale = minScale;
        }

        private void ScaleDown()
        {
            state = State.ScaleDown;
            scale = maxScale;
        }
    }
}
