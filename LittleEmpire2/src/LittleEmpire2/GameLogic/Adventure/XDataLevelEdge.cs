/*
 * Links two XDataLevelNode ends and holds two control-point transforms, a SolidLine flag and a
 * range of 0.1 to 0.9 by default. Because of ExecuteInEditMode, Awake binds it to
 * CodeUpdateManager in the editor too.
 */
using UnityEngine;
using System;
namespace LittleEmpire2.GameLogic.Adventure
{
    [ExecuteInEditMode]
    public class XDataLevelEdge : MonoBehaviour
    {
        [SerializeField]
        public XDataLevelNode nodeMin;

        [SerializeField]
        public XDataLevelNode nodeMax;

        public Transform controlPoint0;

        public Transform controlPoint1;

        public bool SolidLine;

        public float MinVisibleT = 0.1f;

        public float MaxVisibleT = 0.9f;

        void Awake()
        {
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
        }

        void Start()
        {

        }

        /// <summary>
        /// A real null on the left gives true only when rhs is also a null reference; otherwise
        /// lhs.Equals decides. != negates this.
        /// </summary>
        public static bool operator ==(XDataLevelEdge lhs, XDataLevelEdge rhs)
        {
            return object.ReferenceEquals(lhs, null) ? object.ReferenceEquals(rhs, null) : lhs.Equals(rhs);
        }

        public static bool operator !=(XDataLevelEdge lhs, XDataLevelEdge rhs)
        {
            return !(lhs == rhs);
        }
    }
}
