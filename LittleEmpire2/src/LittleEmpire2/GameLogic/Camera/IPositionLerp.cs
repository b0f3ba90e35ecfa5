/*
 * Returns the Vector3 position for a given float progress value.
 */
namespace LittleEmpire2.GameLogic.Camera
{
    using UnityEngine;

    public interface IPositionLerp
    {
        Vector3 GetPosition(float progress);
    }
}
