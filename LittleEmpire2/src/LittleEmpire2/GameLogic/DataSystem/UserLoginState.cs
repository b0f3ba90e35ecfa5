/*
 * Login decision states; eNull is 0 and therefore the default, and the four states after it take
 * the values 1 through 4 in order.
 */
namespace LittleEmpire2.GameLogic.DataSystem {
    public enum UserLoginState {
        eNull = 0,
        //本地帐号切换服务器
        eLocalAccountSwitchServer,
        //需要强制登录新帐号(此时又需要分：1服务器不是自己玩家能登录的，2不是最fine的服务器)
        eHaveToSetNewAccountServerList,
        //不需要用户登录，自动登录本地缓存用户
        eLoginWithCatchedData,
        //登录一个旧帐号
        eLoginOldAccountWithSwitchedServer,
    }
}
