/*
 * Exposes three anchor sprites and an atlas as serialized fields, and binds its GameObject to the
 * CodeUpdateManager singleton in Awake.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.GameLogic.UI.Components
{
    using Object = UnityEngine.Object;

    /// <summary>
    /// 焦点效果扩展脚本，挂到球型背景sprite
    /// </summary>
    public class XDataFocusGem : MonoBehaviour
    {
        /// <summary>
        /// A const, so it is fixed at compile time and cannot vary per instance in the Inspector.
        /// </summary>
        public const int thick = 10;

        public UISprite leftAnchor;
        public UISprite rightAnchor;
        public UISprite centerAnchor;

        public UIAtlas atlas;
        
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
