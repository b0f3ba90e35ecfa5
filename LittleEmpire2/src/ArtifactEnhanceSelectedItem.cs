/*
 * Forwards a click upward: OnClick sends OnSelectedItemClick, carrying this component, to handlers
 * on this object and its parents.
 */
using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.Utils;
using config;
using rpc;

public class ArtifactEnhanceSelectedItem : MonoBehaviour
{
    public void OnClick()
    {
        SendMessageUpwards("OnSelectedItemClick", this);
    }
}
