/*
 * Read-only options fixed by the constructor. By default the enter animation plays, InChapter is
 * false and no initial island index is given.
 */
namespace LittleEmpire2.GameLogic.Camera
{
    class AdventureChapterCameraParam : CameraAIParam
    {
        public AdventureChapterCameraParam(bool playEnterAnimation = true, bool inChapter = false, int? initIslandIndex = null)
        {
            PlayEnterAnimation = playEnterAnimation;
            InChapter = inChapter;
            InitIslandIndex = initIslandIndex;
        }

        public bool PlayEnterAnimation { get; private set; }

        public bool InChapter { get; private set; }

        public int? InitIslandIndex { get; private set; }
    }
}
