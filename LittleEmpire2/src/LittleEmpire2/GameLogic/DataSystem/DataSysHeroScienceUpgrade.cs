/*
 * Holds hero science upgrade state: a current UpgradeInfo, a BeginUpgrade flag and a list of
 * HeroScienceUpgradeInfo entries. The constructor fills the list through
 * InitHeroScienceUpgradeInfo, so every new instance starts with the same fixed entries.
 */
using System;
using System.Collections.Generic;

namespace LittleEmpire2.GameLogic.DataSystem
{
    public class DataSysHeroScienceUpgrade : DataSys
    {
		public HeroScienceUpgradeInfo UpgradeInfo;
		public bool BeginUpgrade;
		public List<HeroScienceUpgradeInfo> HeroScienceUpgradeInfos = new List<HeroScienceUpgradeInfo>();
        public DataSysHeroScienceUpgrade(int id)
            : base(id)
        {
           InitHeroScienceUpgradeInfo();
        }
		
		/// <summary>
		/// Appends five entries, each with Type 1 and Level 1 and differing only in Desc. A fresh
		/// HeroScienceUpgradeInfo is created for each one, so the five list entries are separate
		/// objects.
		/// </summary>
		private void InitHeroScienceUpgradeInfo()
		{
		    HeroScienceUpgradeInfo	temp = new HeroScienceUpgradeInfo();
		    temp.Type = 1;
		    temp.Level = 1;
			temp.Desc = "asdfasl;fkas;lf;lsadfkl;";
		    HeroScienceUpgradeInfos.Add(temp);
			
			temp = new HeroScienceUpgradeInfo();
		    temp.Type = 1;
		    temp.Level = 1;
			temp.Desc = "asfaeftrhfghf ";
		    HeroScienceUpgradeInfos.Add(temp);
			
			temp = new HeroScienceUpgradeInfo();
		    temp.Type = 1;
		    temp.Level = 1;
			temp.Desc = "sdfsdfogohpphjhj";
		    HeroScienceUpgradeInfos.Add(temp);
			
			temp = new HeroScienceUpgradeInfo();
		    temp.Type = 1;
		    temp.Level = 1;
			temp.Desc = "itikfkfjfdjdjfjdfg";
		    HeroScienceUpgradeInfos.Add(temp);
			
			temp = new HeroScienceUpgradeInfo();
		    temp.Type = 1;
		    temp.Level = 1;
			temp.Desc = "osiufiuodfgdofig";
		    HeroScienceUpgradeInfos.Add(temp);
		}
    }
}
