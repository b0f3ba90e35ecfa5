using UnityEngine;

namespace LittleEmpire2.Base.Util
{
    public static class MathUtil
    {
        /// <summary>
        /// The point at t (0 to 1) on the cubic Bezier curve from p0 to p3 with the control points
        /// p1 and p2.
        /// </summary>
        public static Vector3 Bezier2(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
        {
            float u = 1f - t;
            return u * u * u * p0 + 3f * u * u * t * p1 + 3f * u * t * t * p2 + t * t * t * p3;
        }

        /// <summary>
        /// The value kept between min and max.
        /// </summary>
        public static float ConstrainValue(float min, float value, float max)
        {
            return value < min ? min : (value > max ? max : value);
        }
    }
}
