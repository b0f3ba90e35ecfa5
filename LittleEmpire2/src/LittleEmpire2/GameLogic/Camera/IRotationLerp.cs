/*
 * Returns the Quaternion rotation for a given float progress value.
 */
namespace LittleEmpire2.GameLogic.Camera
{
    using UnityEngine;

    public interface IRotationLerp
    {
        Quaternion GetRotation(float progress);
    }
}
