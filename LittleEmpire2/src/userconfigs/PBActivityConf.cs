/*
 * Defines the PBActivityConf record: an int id and type, an icon, a long endTime, two lists of
 * key/value PBEntry pairs (l10nTitleMap and l10nDescMap), and a list of PBActivityRuleConf
 * records. The text lists are ordered pair lists rather than dictionaries, and PBEntry is reused
 * by the rule and gift package records. PBActivityType names values for the type field, but the
 * field itself is a plain int, so the two are joined only by casting.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace userconfigs
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBActivityConf")]
    public partial class PBActivityConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field numbers 1 to 7 follow the alphabetical order of the names and are what encoded
        /// data carries. Add a new field under an unused number rather than renumbering. endTime's
        /// unit isn't stated here, and it is 0 on a new object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"endTime")]
        public long endTime { get; set; }
        /// <summary>
        /// Strings start as "" and lists as empty, so a new object has no null text or list.
        /// Assigning null later is still possible.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"icon")]
        public string icon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(3, Name=@"id")]
        public int id { get; set; }
        /// <summary>
        /// Pairs keep their order, and a List accepts repeated keys. With two entries for the same
        /// key, any lookup has to decide which one wins.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"l10nDescMap")]
        public global::System.Collections.Generic.List<userconfigs.PBActivityConf.PBEntry> l10nDescMap { get; set; } = new global::System.Collections.Generic.List<userconfigs.PBActivityConf.PBEntry>();
        [global::ProtoBuf.ProtoMember(5, Name=@"l10nTitleMap")]
        public global::System.Collections.Generic.List<userconfigs.PBActivityConf.PBEntry> l10nTitleMap { get; set; } = new global::System.Collections.Generic.List<userconfigs.PBActivityConf.PBEntry>();
        /// <summary>
        /// rules is a separate list of rule records. Nothing here ties each rule's activityId to
        /// this record's id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"rules")]
        public global::System.Collections.Generic.List<userconfigs.PBActivityRuleConf> rules { get; set; } = new global::System.Collections.Generic.List<userconfigs.PBActivityRuleConf>();
        /// <summary>
        /// Compare type with PBActivityType only by casting. Numbers the enum doesn't name, such as
        /// 6, pass through unchanged. A new object holds 0, which casts to
        /// ACTIVITY_RANK_POWER_REWARD.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"type")]
        public int type { get; set; }

        // FUND and RECHARGING_BONUS carry the numbers that their pages read the activity under (1010, 1101); NEW_LOGIN,
        // NEW_LEVEL and NEWBIE_CHEST_PREVIEW those that the main screen reads them under (1002, 1003, 1040); GetMobileFee and
        // ACTIVITY_REGISTER the phone activity's 1042 (ActType.MobilePhoneBindingAct), whose fee tiers and registration rules they show.
        [global::ProtoBuf.ProtoContract(Name=@"PBActivityType")]
        public enum PBActivityType
        {
            /// <summary>
            /// Each small value equals the entry's position in this list. Seven names take large
            /// numbers instead, leaving 1, 6, 7, 12, 13, 15 and 19 unnamed, so a type of 6 matches
            /// no member, not FUND.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_RANK_POWER_REWARD", Value=0)] ACTIVITY_RANK_POWER_REWARD = 0,
            /// <summary>
            /// ACTIVITY_REGISTER and GetMobileFee share 1042, so they compare equal. A value of
            /// 1042 can't tell which name was meant, and Enum.ToString may return either one.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_REGISTER", Value=1042)] ACTIVITY_REGISTER = 1042,
            [global::ProtoBuf.ProtoEnum(Name=@"CHARGE", Value=2)] CHARGE = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"CONSUMPTION", Value=3)] CONSUMPTION = 3,
            [global::ProtoBuf.ProtoEnum(Name=@"CONTINUTY_CONSUMPTIONS", Value=4)] CONTINUTY_CONSUMPTIONS = 4,
            [global::ProtoBuf.ProtoEnum(Name=@"EXCHANGE_GIFT", Value=5)] EXCHANGE_GIFT = 5,
            [global::ProtoBuf.ProtoEnum(Name=@"FUND", Value=1010)] FUND = 1010,
            [global::ProtoBuf.ProtoEnum(Name=@"GetMobileFee", Value=1042)] GetMobileFee = 1042,
            [global::ProtoBuf.ProtoEnum(Name=@"INVITE_FRIENDS", Value=8)] INVITE_FRIENDS = 8,
            [global::ProtoBuf.ProtoEnum(Name=@"MOJO_CAL_GAME", Value=9)] MOJO_CAL_GAME = 9,
            [global::ProtoBuf.ProtoEnum(Name=@"MOJO_LEFTOVER", Value=10)] MOJO_LEFTOVER = 10,
            [global::ProtoBuf.ProtoEnum(Name=@"MOJO_LEFTOVER_EX", Value=11)] MOJO_LEFTOVER_EX = 11,
            [global::ProtoBuf.ProtoEnum(Name=@"NEW_LEVEL", Value=1003)] NEW_LEVEL = 1003,
            [global::ProtoBuf.ProtoEnum(Name=@"NEW_LOGIN", Value=1002)] NEW_LOGIN = 1002,
            [global::ProtoBuf.ProtoEnum(Name=@"NEW_SALES", Value=14)] NEW_SALES = 14,
            [global::ProtoBuf.ProtoEnum(Name=@"NEWBIE_CHEST_PREVIEW", Value=1040)] NEWBIE_CHEST_PREVIEW = 1040,
            [global::ProtoBuf.ProtoEnum(Name=@"PHONE_CHARGE", Value=16)] PHONE_CHARGE = 16,
            [global::ProtoBuf.ProtoEnum(Name=@"RANDOM_DROP", Value=17)] RANDOM_DROP = 17,
            [global::ProtoBuf.ProtoEnum(Name=@"RANK", Value=18)] RANK = 18,
            [global::ProtoBuf.ProtoEnum(Name=@"RECHARGING_BONUS", Value=1101)] RECHARGING_BONUS = 1101,
            [global::ProtoBuf.ProtoEnum(Name=@"SHOOTER", Value=20)] SHOOTER = 20,
            [global::ProtoBuf.ProtoEnum(Name=@"VIP_LOGIN", Value=21)] VIP_LOGIN = 21,
            [global::ProtoBuf.ProtoEnum(Name=@"WECHAT_SHARE", Value=22)] WECHAT_SHARE = 22,
            [global::ProtoBuf.ProtoEnum(Name=@"WEEKLY_SALES", Value=23)] WEEKLY_SALES = 23,
            [global::ProtoBuf.ProtoEnum(Name=@"WISHING_WELL", Value=24)] WISHING_WELL = 24,
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEntry")]
        public partial class PBEntry : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Both halves start as "", so an entry whose key or value is never set reads as an
            /// empty string, not null.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"key")]
            public string key { get; set; } = "";
            [global::ProtoBuf.ProtoMember(2, Name=@"value")]
            public string value { get; set; } = "";

            /// <summary>
            /// Each PBEntry has its own store for undeclared fields, created only on request.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// This is the record's own store, separate from those of its PBEntry items.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
