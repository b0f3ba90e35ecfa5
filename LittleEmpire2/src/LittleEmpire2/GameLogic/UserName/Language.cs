/*
 * Plain data record holding an Id and three public string fields, no logic.
 */
namespace LittleEmpire2.GameLogic.UserName
{
         public class Language
        {  public string Id;
            public string Simplified_CN;
            public string Traditional_CN;
            public string EN;
            
        }
}
