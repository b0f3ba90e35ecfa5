/*
 * Declares a MonoBehaviour whose Start and Update bodies are empty, so attaching it adds a
 * component that does no work.
 */
using UnityEngine;
using LittleEmpire2;
using config;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.HttpMsgSender;
using rpc;
using view;

/// <summary>
/// Has no behaviour; the screen's logic lives elsewhere.
/// </summary>
public class ArtifactEnhanceSelectionFrameWrapper : MonoBehaviour
{
    void Start()
    {
    }

    /// <summary>
    /// Even empty, Update is still called by Unity every frame while the component is enabled.
    /// </summary>
    void Update()
    {
    }
}
