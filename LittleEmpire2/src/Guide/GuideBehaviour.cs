using UnityEngine;

namespace Guide
{
    /// <summary>
    /// 新手行为全局对象。
    /// </summary>
    public class GuideBehaviour : MonoBehaviour
    {
        
    }
}
