/*
 * Exposes a tab object, tab names and tab content sprites as serialized fields; because of
 * ExecuteInEditMode, its Awake binding to CodeUpdateManager also runs in the editor.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI.Components
{
    using Object = UnityEngine.Object;

    /// <summary>
    /// 选项卡复合体挂载的组件。
    /// </summary>
    [ExecuteInEditMode]
    public class XDataTabPanel : MonoBehaviour
    {

        public Object TabObj;

        public List<string> TabNames;

        public List<UISprite> TabContents;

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
