/*
 * Each frame turns every listed transform to face away from the main camera within the camera's
 * y–z plane, ignoring their x offset, using the camera's up as up.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.Adventure
{
    public class Billboards : MonoBehaviour
    {
        public Transform[] Transforms;

        UnityEngine.Camera mainCamera;

        void Start()
        {
            mainCamera = UnityEngine.Camera.main;
        }

        void Update()
        {
            foreach (var t in Transforms)
            {
                Vector3 cameraProjPosition = t.position;
                cameraProjPosition.x = mainCamera.transform.position.x;
                Vector3 cameraToFaceDirection = cameraProjPosition - mainCamera.transform.position;

                t.LookAt(t.position + cameraToFaceDirection, mainCamera.transform.up);
            }
        }
    }
}
