/*
 * Declares an empty MonoBehaviour in the GUIWapper namespace; having no fields or methods, it adds
 * no behavior to a GameObject by itself.
 */
using UnityEngine;
using LittleEmpire2;
using config;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem;
using rpc;

namespace LittleEmpire2.GameLogic.UI.GUIWapper
{
    using LittleEmpire2.GameLogic.DataSystem.Extension;
    using LittleEmpire2.GameLogic.UI.Extension;
    using LittleEmpire2.GameLogic.HttpMsgSender;
    using view;

    public class ArtifactFrameWrapper : MonoBehaviour
    {
    }
}
