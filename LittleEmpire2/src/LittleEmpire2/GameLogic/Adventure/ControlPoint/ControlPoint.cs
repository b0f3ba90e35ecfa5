/*
 * Draws a small cyan cube gizmo at this object's position in the scene view.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.Adventure.ControlPoint
{
    public class ControlPoint : MonoBehaviour
    {
        void OnDrawGizmos()
        {
            Gizmos.color = Color.cyan;
            Gizmos.DrawCube(this.transform.position, new Vector3(0.05f, 0.05f, 0.05f));
        }
    }
}
