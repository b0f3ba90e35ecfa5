/*
 * A data system registered by id, with a static entry point for parsing a PBCommonResponse that
 * looks only at the response's city field and its tavern.
 */
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.GameLogic.UI;
using rpc;

namespace LittleEmpire2.GameLogic.DataSystem
{
    public class DataSysCommon : DataSys
    {
        public DataSysCommon(int id)
            : base(id)
        {
        }

        public static void PaseMessageCommonResponse(PBCommonResponse response)
        {
            if (response.city != null)
            {
                if (response.city.tavern != null)
                {
                }
                if (response.city != null)
                {
                }
            }
        }
    }
}
