namespace LittleEmpire2.GameLogic
{
    // Activity types. The code fixes 1002, 1003, 1035, 1042, 1043 and the newbie chest's 1040 (LevelContinue); nothing in the tree fixes the others, numbered in order.
    public enum ActType
    {
        DailyBonusAct, JDAct, LevelContinue = 1040, NewerRechargeAct = 3, RechargeInGiftAct, SCAct, ShooterAct, VipLoginAct, VipSignInAct,
        NewerLoginAct = 1002, NewerLevelAct = 1003, TVAct = 1035, MobilePhoneBindingAct = 1042, WechatAct = 1043
    }

    // Server values of activity rules, bindings and sign-ins: nothing in the tree fixes their numbers, numbered in order.
    public enum RuleType { level }
    public enum REGULATION { NOT_REWARD }
    public enum BindingStatus { ENTERED }
    public enum SIGNTYPE { CAN_SIGN, CAN_REPAIR_SIGN }
    public enum STATUS { NEED_SEL }

    // Main hero skill positions, none meaning no skill; bronze to diamond run in order.
    public enum SkillPos { none, bronze, diamond }

    // Raid types as Battle3DState.CurrRaidType holds them; the adventure raid is the wave raid, type 3 of its result screen.
    public enum RaidInstanceType { RIT_Adventure = 3 }
}
