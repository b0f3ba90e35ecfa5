/*
 * Counts down a ghost warrior's lifetime in frames and calls StartDie on the ghost once the count
 * reaches zero or below. The life value is converted once through BattleManager.ToFrame, and owner
 * is stored but not read here.
 */
namespace VALRORIO
{
    class GhostBehaviour
    {
        public int lifeFrame;
        public Warrior owner;
        public Warrior ghost;

        public GhostBehaviour(Warrior owner, Warrior ghost, float life)
        {
            this.owner = owner;
            this.ghost = ghost;
            this.lifeFrame = BattleManager.ToFrame(life);
        }

        public void Update(int elapsedFrame)
        {
            lifeFrame -= elapsedFrame;
            if (lifeFrame <= 0) { 
                ghost.StartDie ();
            }
        }
    }
}
