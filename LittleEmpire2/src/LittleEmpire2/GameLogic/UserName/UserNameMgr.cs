/*
 * Chooses a random name for the viewed user by gender. RandomNewName first loads prefix-matched ID
 * lists from MultilanguageMgr once, then draws from NameFemale or NameMale depending on the user's
 * sex.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LittleEmpire2.GameLogic.UserName
{
    public class UserNameMgr
    {
        public List<string> firstNameList = new List<string>();
        public List<string> secondNameList = new List<string>();
        public List<string> secondMaleList = new List<string>();
        public List<string> secondFemaleList = new List<string>();
        public List<string> NameMale = new List<string>();
        public List<string> NameFemale = new List<string>();

        /// <summary>
        /// Set at the start of InitNameList, so the ID lookups run at most once per instance.
        /// </summary>
        private bool initialized;

        private const string FirstPartPrefix = "familyName_";
        private const string SecondPartMalePrefix = "BoyFirstName_";
        private const string SecondPartFemalePrefix = "GirlFirstName_";

       
        

        private static readonly string UnKnown = "???";

        public string RandomNewName()
        {
            if (!initialized)
            {
                InitNameList();
            };

                // Only the female gender value selects a female name; every other sex value falls
                // through to a male name.
                return (App.Game.DataSysMgr.DataSysUser.ViewUser.userInfo.sex == (int)PBGender.GENDER_FEMALE)
                    ? RandomFemaleName()
                    : RandomMaleName();
        }

        public string RandomMaleName()
        {
            // Integer Random.Range excludes the max, so indices run 0 to Count-1; an empty list
            // makes this index throw.
            return NameMale[ UnityEngine.Random.Range(0, NameMale.Count)];
        }

        public string RandomFemaleName()
        {
            return NameFemale[ UnityEngine.Random.Range(0, NameFemale.Count)];
        }

        private void InitNameList()
        {
            initialized = true;

            // Each call assigns a new list of the IDs whose key starts with the given prefix,
            // replacing the earlier list.
            firstNameList = MultilanguageMgr.QueryIDsWithPrefix(FirstPartPrefix);
            secondMaleList = MultilanguageMgr.QueryIDsWithPrefix(SecondPartMalePrefix);
            secondFemaleList = MultilanguageMgr.QueryIDsWithPrefix(SecondPartFemalePrefix);

         
        }

      

    }
}
