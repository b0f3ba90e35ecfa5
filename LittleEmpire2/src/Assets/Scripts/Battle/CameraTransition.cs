/*
 * Drives a camera through a scripted flight, one Update call per frame until it returns true.
 * After a one-second wait, the camera moves in a straight line from where it stood to phase0. It
 * then follows the curve MathUtil.Bezier2 gives for phase0, two control points and phase1,
 * pitching downward as it goes. Finally it moves straight to the target while its look point
 * slides to where the target's forward ray meets height 0. The constructor precomputes every
 * waypoint and direction, and the stages must run in order because Process1 records lookAtPhase1
 * for Process2.
 */
using Math = System.Math;
using UnityEngine;
using LittleEmpire2.Base.Util;

namespace Assets.Scripts.Battle
{
    class CameraTransition
    {
        private Vector3 start;
        private Vector3 phase0;
        private Vector3 phase1Control0;
        private Vector3 phase1Control1;
        private Vector3 phase1;
        private Vector3 end;

        private Vector3 lookAtEnd;
        private Vector3 forwardStart;
        private Vector3 forwardPhase0;
        private Vector3 lookAtPhase1;
        private Vector3 forwardEnd;

        private float duration0;
        private float duration1;
        private float duration2;
        private int phase;
        private float t;

        public CameraTransition(Transform transform, float y, Vector3 phase0, Vector3 control0, Vector3 control1, Vector3 target, Vector3 targetForward)
        {
            // Shifts both control points along z by -control1.z, so phase1Control1 lands at z = 0,
            // the same z as phase1; with control1.z = 12, a control0.z of 5 becomes -7.
            float offset = -control1.z;
            
            start = transform.position;

            this.phase0 = phase0;
            phase1Control0 = new Vector3(control0.x, y, control0.z + offset);
            phase1Control1 = new Vector3(control1.x, y, control1.z + offset);
            // phase1 sits 2 units short of the target in x and halfway between y and target.y;
            // with y = 20 and target.y = 8 its height is 14.
            phase1 = new Vector3(target.x - 2, y + (target.y - y) * 0.5f, 0);
            end = target;

            forwardStart = transform.forward;
            // Heading at the start of the curve stage: the curve's direction at 1% of its length,
            // tilted down with horizontal weight 2.
            forwardPhase0 = CalForward(phase0, MathUtil.Bezier2(phase0, phase1Control0, phase1Control1, phase1, 0.01f), 2);
            forwardEnd = targetForward;
           
            // Point where a ray from end along forwardEnd reaches height 0; with end.y = 10 and
            // forwardEnd.y = -0.5 the scale is 20. forwardEnd.y must not be zero.
            lookAtEnd = end + forwardEnd * (1f / forwardEnd.y * -(end.y));

            phase = -1;
            t = 0;

            duration0 = 0.8f;
            duration1 = 4.2f;
            duration2 = 1.0f;
        }

        /// <summary>
        /// Caps each step at 0.05 s, so a 0.2 s frame advances the transition by only 0.05 s and it
        /// slows on hitches instead of jumping.
        /// </summary>
        public static float GetMoveTime()
        {
            return Math.Min(0.05f, Time.deltaTime);
        }

        public bool Update(Transform transform)
        {
            t += GetMoveTime();

            float duration = 0;
            switch (phase)
            {
                // Phase -1 is a one-second wait, counted in capped time, before any movement.
                case -1: if (t >= 1) { phase = 0; t = 0; } return false;
                case 0: duration = duration0; break;
                case 1: duration = duration1; break;
                case 2: duration = duration2; break;
            }

            // Phase 3 has no duration, so once finished nothing moves and Update keeps returning
            // true.
            if (duration > 0)
            {
                float rate = t / duration;

                // On overshoot the rate is clamped so each stage ends exactly on its end pose, and
                // t restarts for the next stage.
                if (rate > 1)
                {
                    rate = 1;
                    t = 0;
                }
                switch (phase)
                {
                    case 0: Process0(transform, rate); if (rate >= 1) phase = 1; break;
                    case 1: Process1(transform, rate); if (rate >= 1) phase = 2; break;
                    case 2: Process2(transform, rate); if (rate >= 1) phase = 3; break;
                }
            }

            return phase == 3;
        }

        private void Process0(Transform transform, float rate)
        {
            SmoothSetPosition(transform, start * (1 - rate) + phase0 * rate);
            SmoothSetForward(transform, forwardStart * (1 - rate) + forwardPhase0 * rate);
        }

        private void Process1(Transform transform, float rate)
        {
            Vector3 position = MathUtil.Bezier2(phase0, phase1Control0, phase1Control1, phase1, rate);
            SmoothSetPosition(transform, position);
            if (rate <= 0.99f)
            {
                Vector3 position2 = MathUtil.Bezier2(phase0, phase1Control0, phase1Control1, phase1, (rate + 0.01f));
                // Horizontal weight falls from 2 at rate 0 to 1.2 at rate 1 (1.6 at 0.5), so the
                // camera tilts further down along the curve.
                Vector3 forward = CalForward(position, position2, (2 - rate * 0.8f)); // 1.2 - 2

                // Keeps the camera from turning toward negative z.
                if (forward.z < 0) forward.z = 0;
                SmoothSetForward(transform, forward);
            }
            else
            {
                // Near the end the heading is frozen and the height-0 point in view is recorded.
                // The last call of this stage always has rate 1, so the point is set before
                // Process2 reads it.
                lookAtPhase1 = transform.position + transform.forward * (1f / transform.forward.y * -transform.position.y);
            }
        }

        private void Process2(Transform transform, float rate)
        {
            SmoothSetPosition(transform, phase1 * (1 - rate) + end * rate);

            // The look point moves 1.4 times faster than the position, reaches lookAtEnd at rate
            // about 0.71, and then holds.
            float lookRate = rate * 1.4f;
            if (lookRate > 1) lookRate = 1;
            transform.LookAt(lookAtPhase1 * (1 - lookRate) + lookAtEnd * lookRate);
        }

        private void SmoothSetPosition(Transform transform, Vector3 position)
        {
            transform.position = position;
        }


        private void SmoothSetForward(Transform transform, Vector3 forward)
        {
            transform.forward = forward;
        }


        /// <summary>
        /// Horizontal direction from from to to, scaled by horizonScale, plus one unit down, then
        /// normalized. A scale of 2 along x gives about (0.894, -0.447, 0). If both points share x
        /// and z, the result points straight down.
        /// </summary>
        private Vector3 CalForward(Vector3 from, Vector3 to, float horizonScale)
        {
            Vector3 center = to - from;
            center.y = 0;

            Vector3 forward = center.normalized * horizonScale + new Vector3(0, -1, 0);
            forward = forward.normalized;

            return forward;
        }
    }
}
