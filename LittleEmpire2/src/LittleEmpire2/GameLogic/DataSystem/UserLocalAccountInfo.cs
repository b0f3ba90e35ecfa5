/*
 * Bundles a user record, a password and a registration flag into one serializable object.
 */
using System;
using view;

namespace LittleEmpire2.GameLogic.DataSystem
{
    [Serializable]
    public class UserLocalAccountInfo
    {
        public PBViewUserSimple account;
        public string passWord;
        public bool finishedRegister;

        public UserLocalAccountInfo(PBViewUserSimple ac, string pass = "123456")
        {
            account = ac;
            passWord = pass;
            // Copied once, so later changes to account.reg_finished are not seen here; a null ac
            // throws at this line.
            finishedRegister = account.reg_finished;
        }
    }
}
