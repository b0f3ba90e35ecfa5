using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.GUIWapper
{
    /// <summary>
    /// Artifact frame, declared inside a namespace. GetType().Name does not include the namespace,
    /// so the binding key is the bare class name.
    /// </summary>
    public class XDataArtifactFrameWrapper : MonoBehaviour
    {
        #region FrameMethod

        // Use this for initialization
        void Start()
        {
        }

        #endregion
        #region LifecycleMethod

        //Awake after prefab is instantiate
        void Awake()
        {
            //bind code update
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
        }
        #endregion


    }
}
