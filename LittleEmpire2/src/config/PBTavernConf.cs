/*
 * Holds a level, a daily count and two PBConfReward costs as protobuf members, plus a nested enum
 * with no named values.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBTavernConf")]
    public partial class PBTavernConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Message-typed members are not initialised, so cost and tenCost are null when their tags
        /// were absent, and callers must check them before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"cost")]
        public config.PBConfReward cost { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"maxDailyCount")]
        public int maxDailyCount { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"tenCost")]
        public config.PBConfReward tenCost { get; set; }

        [global::ProtoBuf.ProtoContract(Name=@"PBConfRecruitType")]
        public enum PBConfRecruitType
        {
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
