using UnityEngine;

namespace LittleEmpire2.GameLogic.LogicObjs
{
    /// <summary>
    /// Throws a dying character up into the air: it rises, spins and falls back under gravity
    /// to where it stood.
    /// </summary>
    public class ThrowToAir : MonoBehaviour
    {
        public float upSpeed = 6f;
        public float gravity = -20f;
        public float spinSpeed = 360f;

        private float speed;
        private float groundY;

        void Start()
        {
            speed = upSpeed;
            groundY = transform.position.y;
        }

        void Update()
        {
            speed += gravity * Time.deltaTime;
            Vector3 position = transform.position;
            position.y += speed * Time.deltaTime;
            if (position.y <= groundY)
            {
                position.y = groundY;
                transform.position = position;
                Destroy(this);
                return;
            }
            transform.position = position;
            transform.Rotate(0, 0, spinSpeed * Time.deltaTime);
        }
    }
}
