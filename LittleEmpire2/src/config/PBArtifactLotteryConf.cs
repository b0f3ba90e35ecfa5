/*
 * Holds two PBConfReward sub-messages, cost and tenCost, and an int type as fields 1 to 3 of a
 * protobuf-net message. A nested PBConfRecruitType enum maps two names to the values 1 and 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBArtifactLotteryConf")]
    public partial class PBArtifactLotteryConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unlike the list fields in other config classes, cost has no initializer and stays null
        /// when field 1 is absent, so check it before reading its members; tenCost behaves the same
        /// way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"cost")]
        public config.PBConfReward cost { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"tenCost")]
        public config.PBConfReward tenCost { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"type")]
        public int type { get; set; }

        [global::ProtoBuf.ProtoContract(Name=@"PBConfRecruitType")]
        public enum PBConfRecruitType
        {
            [global::ProtoBuf.ProtoEnum(Name=@"EArtifactOne", Value=1)] EArtifactOne = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"EArtifactOneAndTen", Value=2)] EArtifactOneAndTen = 2,
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
