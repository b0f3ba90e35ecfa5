namespace LittleEmpire2.GameLogic
{
    // Screen ids the code names that this tree ships no screen for: GUIFrameID registers none of
    // them (its ids run from 100 to 372), so GUIFrameMgr's Active, DeActive and IsActive pass them by.
    // Nothing in the tree fixes their numbers, numbered in order below 100.
    public static class FrameType
    {
        public const int ACTIVITY_SECOND = 1, KINGDOM_FRAME = 2, OCUPATION_RESOURCE_FRAME = 3, OUTPUTRETRUE = 4;
    }

    public static class GUIFrameType { public const int SpellNameFrame = 5; }

    public static class FrameId { public const int AllianceSendResPanel = 7; }

    public static class FrameID { public const int RECURIT_FRAME_MORE = 8, RECURIT_FRAME_SPECIAL = 9; }

    public static class FRAME_DEPTH_TYPE { public const int ACCOUNT_REGISTER_FRAME_OVER = 10, REGISTER_MODAL = 11; }

    public static class FrameList { public const int ACCURATE_MARKETING_2_FRAME = 12; }
}

namespace LittleEmpire2.GameLogic.UI
{
    public static class GUIFrameId { public const int CharacterShowFrame = 13; }
}
