/*
 * Named integer constants 0 through 7 for kinds of camera AI, CAM_NO being 0.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.Camera;

namespace LittleEmpire2.GameLogic.Camera
{
	public class CamAID
	{
		public const int CAM_NO = 0;
		public const int CAM_NORMAL = 1;
		public const int CAM_EMBATTLE = 2;
		public const int CAM_BATTLE_OB = 3;
		public const int CAM_ADVENTURE = 4;
		public const int CAM_FPS = 5;
        public const int CAM_ALLIANCE_ADVENTURE = 6;
		public const int CAM_HOME = 7;
	}
}
