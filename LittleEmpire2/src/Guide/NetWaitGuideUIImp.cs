/*
 * Builds no view for a net-wait step. It marks NetWaitUIFrame.Instance as being in a net-wait
 * guide and returns null.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base;

namespace Guide
{
    public class NetWaitGuideUIImp : GuideUI
    {
        public override GameObject GenerateGuideUI(GuideItem item)
        {
            NetWaitUIFrame.Instance.InNetWaitGuide = true;

            return null;
        }
    }
}
