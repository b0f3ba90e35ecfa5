/*
 * Record tool named "NetWait"; its BuildUI adds nothing.
 */
namespace Guide
{
    public class NetWaitRecordTool : GuideRecordTool
    {
        public NetWaitRecordTool()
        {
            ToolName = "NetWait";
        }

        public override void BuildUI()
        {
        }
    }
}
