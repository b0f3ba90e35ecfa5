/*
 * Declares a MonoBehaviour whose only member is a private tokenSent flag that starts false.
 */
using UnityEngine;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using Object = UnityEngine.Object;

using System;

using view;
using com;
using LittleEmpire2.GameLogic.GameState;

public class RemoteMsgPush : MonoBehaviour
{
    bool tokenSent = false;
}
