/*
 * Looks up the instance config for AdventureID and exposes its MinLevelID as OpenLevel, or 0 when
 * no config exists.
 */
using LittleEmpire2.GameLogic.Conf;
using UnityEngine;

namespace LittleEmpire2.GameLogic.Adventure
{
    public class AdventureChapterInfo : MonoBehaviour
    {
        public int AdventureID;

        public int OpenLevel
        {
            get
            {
                InstanceConfig conf = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceConfig(AdventureID);
                return null == conf ? 0 : conf.MinLevelID;
            }
        }
    }
}
