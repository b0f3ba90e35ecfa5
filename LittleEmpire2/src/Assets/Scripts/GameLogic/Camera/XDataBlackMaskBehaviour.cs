/*
 * Exposes one UISprite as a serialized field and, when Awake runs, binds its GameObject to the
 * CodeUpdateManager singleton under the class name.
 */
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;
using view;

namespace Assets.Scripts.GameLogic.Camera
{
    public class XDataBlackMaskBehaviour : MonoBehaviour
    {
        public UISprite sprite;
        void Awake()
        {
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
        }

        // Use this for initialization
        void Start ()
        {
        }
    }
}
