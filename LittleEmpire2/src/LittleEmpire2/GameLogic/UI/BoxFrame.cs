/*
 * Holds a frame whose constructor only records it in the static Instance.
 */
namespace LittleEmpire2.GameLogic.UI
{
    class BoxFrame : GUIFrame
    {
        static public BoxFrame Instance = null;

        public BoxFrame(int id)
            : base(id)
        {            
            Instance = this;
        }
    }
}
