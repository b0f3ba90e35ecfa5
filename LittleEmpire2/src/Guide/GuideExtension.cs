/*
 * Registers the BeautyClick and NetWait step types and their UI builders with GuideManager, and
 * lists their record tools. The static constructor runs once, on first use of any static member,
 * so calling GetToolBarStrings or reading Tools is enough to register everything.
 */
using System.Collections.Generic;
using System.Linq;

namespace Guide
{
    public class GuideExtension
    {
        public static bool init = false;
        /// <summary>
        /// Registers the extension.
        /// </summary>
        static GuideExtension()
        {
            Tools = new List<GuideRecordTool>();
            Tools.Add(new BeautyClickRecordTool());
            Tools.Add(new NetWaitRecordTool());
            GuideManager.Instance().RegisterItem((int)GuideType.BeautyClick, typeof(BeautyClickGuideItem));
            GuideManager.Instance().RegisterUI((int)GuideType.BeautyClick, new BeautyClickGuideUIImp());
            GuideManager.Instance().RegisterItem((int)GuideType.NetWait, typeof(NetWaitGuideItem));
            GuideManager.Instance().RegisterUI((int)GuideType.NetWait, new NetWaitGuideUIImp());
        }

        public static List<GuideRecordTool> Tools;

        public static string[] GetToolBarStrings()
        {
            // Names come back in list order: "BeautyClick", then "NetWait".
            string[] toolArray = Tools.Select((GuideRecordTool tool) => tool.ToolName).ToArray();
            return toolArray;
        }

    }
}
