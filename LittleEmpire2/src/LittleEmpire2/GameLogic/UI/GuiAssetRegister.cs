/*
 * Declares two static methods for registering GUI frame assets, and neither has any statements, so
 * calling them changes nothing.
 */
using System;

namespace LittleEmpire2.GameLogic.UI
{
    class GuiAssetRegister
    {
        public static void RegisterGuiFrameCommonAssetes()
        {
        }

        private static void RegisterCommonFrame(int id, String assetName)
        {
        }
    }
}
