/*
 * Float constants and static helpers for battle math: angle conversion, clamping, rounding, vector
 * length and reinterpreting float bits. No member holds state.
 */
using System;
namespace VALRORIO.Utils
{
    internal static class BattleMath
    {

        /// <summary>
        /// Single-precision multiples and fractions of pi: ThreePI is 3 * PI, PIOver1d25 equals PI
        /// / 1.25 and PIOver2d5 equals PI / 2.5.
        /// </summary>
        public const float ThreePI = 9.424778f;
        public const float TwoPI = 6.2831855f;
        public const float PI = 3.1415927f;
        public const float PIOver1d25 = 2.5132742f;
        public const float PIOver1d5 = 2.0943952f;
        public const float PIOver2 = 1.5707964f;
        public const float PIOver2d5 = 1.2566371f;
        public const float PIOver3 = 1.0471975f;
        public const float PIOver4 = 0.7853982f;
        public const float PIOver5 = 0.62831855f;
        public const float PIOver6 = 0.5235989f;
        public const float PIOver8 = 0.3926991f;
        /// <summary>
        /// DEG_TO_RAD is PI / 180, and RAD_TO_DEG is its inverse, 180 / PI.
        /// </summary>
        public const float DEG_TO_RAD = 0.017453292f;
        public const float RAD_TO_DEG = 57.295776f;

        public static float RadToDeg(float rad)
        {
            return RAD_TO_DEG * rad;
        }

        public static float DegToRad(float deg)
        {
            return DEG_TO_RAD * deg;
        }

        /// <summary>
        /// Clamps the magnitude and keeps the sign: with limit 5, 7 gives 5, -7 gives -5 and 3
        /// stays 3.
        /// </summary>
        public static float ConstrainAbs(float num, float absConstrain)
        {
            if (Math.Abs(num) > absConstrain)
            {
                if (num > 0)
                    num = absConstrain;
                else
                    num = -absConstrain;
            }
            return num;
        }

        /// <summary>
        /// max must greater than min
        /// </summary>
        /// <param name="num">original value</param>
        /// <param name="min">limit min</param>
        /// <param name="max">limit max</param>
        /// <returns>limited value</returns>
        public static int Constrain(int num, int min, int max)
        {
            // Min is applied before max, so if min exceeds max the result is max.
            if (num < min)
            {
                num = min;
            }
            if (num > max)
            {
                num = max;
            }

            return num;
        }

        /// <summary>
        /// max must greater than min
        /// </summary>
        /// <param name="num">original value</param>
        /// <param name="min">limit min</param>
        /// <param name="max">limit max</param>
        /// <returns>limited value</returns>
        public static float Constrain(float num, float min, float max)
        {
            if (num < min)
            {
                num = min;
            }
            if (num > max)
            {
                num = max;
            }

            return num;
        }

        /// <summary>
        /// Rounds half away from zero through a scaled long: 2.5 gives (250 + 50) / 100 = 3 and
        /// -2.5 gives (-250 - 50) / 100 = -3. Long division truncates toward zero, which keeps the
        /// negative branch symmetric. Zero and NaN skip both branches and give 0.
        /// </summary>
        public static int SafeRound(float value)
        {
            long val = 0;
            if (value > 0)
            {
                val = ((long)(value * 100f + 50f)) / 100L;
            }
            else if (value < 0)
            {
                val = ((long)(value * 100f - 50f)) / 100L;
            }
            return (int)val;
        }

        public static int LengthInt(long x, long y)
        {
            // Squares in long arithmetic, then truncates the double square root: 3,4 gives 5 and
            // 1,1 gives 1.
            return (int)Math.Sqrt((double)(x * x + y * y));
        }
        public static float Length(float x, float y)
        {
            return (float)Math.Sqrt((double)(x * x + y * y));
        }
        /// <summary>
        /// Skips the square root; squared lengths order distances the same way.
        /// </summary>
        public static float LengthSquare(float x, float y)
        {
            return (float)(x * x + y * y);
        }
        public static int FloatToIntBits(float value)
        {
            // Reinterprets the IEEE 754 bits through bytes in platform order, so 1.0f gives
            // 1065353216; IntBitsToFloat uses the same order and round-trips it.
            return BitConverter.ToInt32(BitConverter.GetBytes(value), 0);
        }
        public static float IntBitsToFloat(int value)
        {
            return BitConverter.ToSingle(BitConverter.GetBytes(value), 0);
        }


    }
}
