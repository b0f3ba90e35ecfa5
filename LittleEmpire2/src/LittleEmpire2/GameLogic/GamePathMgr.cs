/*
 * Builds paths under Unity's persistent data folder. Call InitRecordPath first, since both getters
 * read the base path it sets.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic
{
    public class GamePathMgr
    {
        private string gameMainPath = null;
        public GamePathMgr()
        {
        }
        /// <summary>
        /// Before InitRecordPath this returns just "record/local.data", as a null string
        /// concatenates as empty.
        /// </summary>
        public string GetLocalDataFileFullPath()
        {
            return gameMainPath + "record/local.data";
        }
        public void InitRecordPath()
        {
            gameMainPath = Application.persistentDataPath + "/";
        }
        public string GetLocalDataPath()
        {
            return gameMainPath;
        }
    }
}
