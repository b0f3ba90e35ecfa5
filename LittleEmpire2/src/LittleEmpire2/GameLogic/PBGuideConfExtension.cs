/*
 * Picks a guide's detail text: the login variant only when it is non-empty and islogin is true,
 * and detailContent otherwise.
 */
using config;

namespace LittleEmpire2.GameLogic
{
    public static class PBGuideConfExtension
    {
        public static string GetGuideDetail(this PBGuideConf conf,bool islogin)
        {
            // A null or empty login text always falls back to detailContent, whatever islogin
            // says.
            if (conf.loginDetailContent != null && conf.loginDetailContent.Length > 0)
            {
                if ( islogin )
                {
                    return conf.loginDetailContent;
                }
                else
                {
                    return conf.detailContent;
                }
            }
            else
            {
                return conf.detailContent;
            }
        }
    }
}
