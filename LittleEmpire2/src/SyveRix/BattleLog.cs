/*
 * Writes a text log of one battle by listening to a BattleManager's start, add-warrior and finish
 * events. BattleLog opens a StreamWriter on whichever of start or add-warrior fires first. It
 * wraps each added warrior in a WarriorLog that shares that writer and writes one line per
 * hit-point change, energy change, state change and action start. On finish the file is closed and
 * every WarriorLog is unsubscribed from its warrior.
 */
using System.IO;
using System.Collections.Generic;
using VALRORIO;

namespace SyveRix{
	public class BattleLog{
        private StreamWriter writer;
        private string logfileName;
        private BattleManager battleManager;
        /// <summary>
        /// One entry per warrior added since the last finish; DetachWarriors empties it.
        /// </summary>
        private List<WarriorLog> warriors = new List<WarriorLog>(); 
        /// <summary>
        /// Subscribes at construction; nothing is written until OnStart or OnAddWarrior opens the
        /// file.
        /// </summary>
        public BattleLog(string fileName, BattleManager manager){
            logfileName = fileName;
            battleManager = manager;
            writer = null;
            manager.OnStart += OnStart;
            manager.OnFinish += OnFinish;
            manager.OnAddWarrior += OnAddWarrior;
        }

        void OnStart(){
            if (writer == null){
                // new StreamWriter(path) creates or overwrites the file, so a start after a finish
                // replaces the earlier log of the same name.
                writer = new StreamWriter(logfileName);
            }
        }

        void OnAddWarrior(Warrior warrior){
            // Opened here too because a warrior can be added before OnStart has run.
            if (writer == null){
                writer = new StreamWriter(logfileName);
            }
            // Any army other than LeftArmy is logged as right.
            bool left = (warrior.Army == battleManager.LeftArmy);
            this.warriors.Add(new WarriorLog(warrior, left, writer));
        }
        /// <summary>
        /// Needs the writer to be open; with no prior OnStart or OnAddWarrior, writer is null here.
        /// </summary>
        void OnFinish(){
            writer.WriteLine("finished!");
            writer.Close();
            writer = null;
            // The warrior logs still hold the closed writer, so unsubscribing them keeps later
            // warrior events from writing to it.
            DetachWarriors();
		}

        private void DetachWarriors(){
            foreach(WarriorLog warriorLog in warriors){
                warriorLog.Detach();
            }
            warriors.Clear();
        }
        /// <summary>
        /// Removes only the manager handlers; WarriorLogs stay attached to their warriors until
        /// OnFinish runs.
        /// </summary>
        public void Detach(){
            battleManager.OnStart -= OnStart;
            battleManager.OnFinish -= OnFinish;
            battleManager.OnAddWarrior -= OnAddWarrior;
        }
    }


    /// <summary>
    /// Writes one warrior's events to the shared writer; left records whether the warrior was in
    /// the manager's LeftArmy when added.
    /// </summary>
    class WarriorLog{
        private Warrior warrior;
        private bool left;
        private StreamWriter writer;
        public WarriorLog(Warrior warrior, bool left, StreamWriter writer){
            this.warrior = warrior;
            this.left = left;
            this.writer = writer;

			warrior.OnDetailedDeltaHp += OnDetailedDeltaHp;
            warrior.OnStateChanged += OnStateChanged;
            warrior.OnStartAction += OnStarAction;
			warrior.OnDeltaEnergy += OnDeltaEnergy;
        }

        public void OnDetailedDeltaHp(Warrior source, int spellType, float delta, VALRORIO.DamageType damageType){
            // spellType 0 is logged without a source, and source is not read on this branch.
            if (spellType == 0){
				// Frame count is concatenated into the format text; {2:0.0} rounds damage to one
				// decimal, e.g. 12.36 becomes 12.4.
				string strPerfect = string.Format("Frame=" + warrior.BattleManager.FrameCount +
                                   " spellType=0, target warrior={0}, pos=({4},{5}), target army={1}, damage={2:0.0}, damageType={3}, random count={6}, random value={7}", 
									warrior.Type, (left? "left":"right"),
									delta, damageType.ToString(), warrior.InitialLeftGrid, warrior.InitialTopGrid,
                                   warrior.BattleManager.RandomCount, warrior.BattleManager.RandomLastValue);
                writer.WriteLine(strPerfect);
			}else{
                // Source shares the target's side if in the same army, else the opposite: a left
                // target hit from another army gives right.
                bool isLeft = (source.Army == warrior.Army) ? left : !left;
                string line = string.Format("Frame=" + warrior.BattleManager.FrameCount +
                                            " spellType={0},target warrior={1}, pos=({7},{8}), target army={2},source warrior={3},pos=({9},{10}),source army={4},damage={5:0.0}, damageType={6}, random count={11}, random value={12}",
                                            spellType,
									 warrior.Type, (left ? "left" : "right"),
									 source.Type, isLeft? "left":"right",
									 delta, damageType.ToString(), warrior.InitialLeftGrid, warrior.InitialTopGrid
									 , source.InitialLeftGrid, source.InitialTopGrid,
                                   warrior.BattleManager.RandomCount, warrior.BattleManager.RandomLastValue);
                writer.WriteLine(line);
			}
		}

        public void OnDeltaEnergy(Warrior source, int spellType, float delta){
            string line = string.Format("Frame={0}, warrior={1}, army={2}, spell={3}, delta={4:0.0}", 
                                        warrior.BattleManager.FrameCount, warrior.Type, 
                                        (left ? "left" : "right"),
                                        spellType, delta);
            writer.WriteLine(line);
		}

        public void OnStateChanged(Warrior.State newState, Warrior.State oldState){
            string s = string.Format("Frame=" + warrior.BattleManager.FrameCount + " warrior="+warrior.Type +
                                     "pos=({0},{1})  army=" + (left? "left":"right") +
                                     " newState="+newState.ToString()+",oldState="+oldState.ToString()+",random count={2}, random value={3}",
                                     warrior.InitialLeftGrid, warrior.InitialTopGrid, warrior.BattleManager.RandomCount, warrior.BattleManager.RandomLastValue);
            writer.WriteLine(s);
        }

        public void OnStarAction(VALRORIO.Actions.WarAction action){
            string line = string.Format("Frame={0} warrior={1} pos=({2},{3}), army={4}, WarAction={5}, random count={6}, random value={7}",
                                         warrior.BattleManager.FrameCount, warrior.Type, warrior.InitialLeftGrid, warrior.InitialTopGrid, left?"left":"right",
                                         action.GetType().ToString(), warrior.BattleManager.RandomCount, warrior.BattleManager.RandomLastValue);
            if (action.FirstTarget != null){
                // This local shadows the field, so the field is read through this.left; same side
                // rule as in OnDetailedDeltaHp.
                bool left = (action.FirstTarget.Army == warrior.Army)? this.left : !this.left;
                string s = string.Format(" first target={0}, pos=({1},{2}), army={3}", action.FirstTarget.Type, 
                                         action.FirstTarget.InitialLeftGrid, action.FirstTarget.InitialTopGrid, left? "left" : "right");
                line = line + s;
            }
            writer.WriteLine(line);
        }

        /// <summary>
        /// Removes the four handlers added in the constructor.
        /// </summary>
        public void Detach(){
            warrior.OnDetailedDeltaHp -= OnDetailedDeltaHp;
            warrior.OnStartAction -= OnStarAction;
            warrior.OnStateChanged -= OnStateChanged;
            warrior.OnDeltaEnergy -= OnDeltaEnergy;
        }
    }
}
