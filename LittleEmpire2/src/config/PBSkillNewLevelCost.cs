/*
 * Holds gold costs, item counts and power scores for one levelUpType as three repeated integer
 * fields of a protobuf-net contract. The lists start empty, and no code here keeps their lengths
 * equal or ties entries together by position.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSkillNewLevelCost")]
    public partial class PBSkillNewLevelCost : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"costGold")]
        public global::System.Collections.Generic.List<int> costGold { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"costItemCount")]
        public global::System.Collections.Generic.List<int> costItemCount { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// levelUpType reads as 0 when absent, and no flag tells that apart from an explicit 0. It
        /// has the same name and type as PBSkillNewLevelConf.levelUpType.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"levelUpType")]
        public int levelUpType { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"powerScore")]
        public global::System.Collections.Generic.List<int> powerScore { get; set; } = new global::System.Collections.Generic.List<int>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
