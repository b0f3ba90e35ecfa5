/*
 * Pairs an id with a list of int power ranks as a protobuf-net message; PBNewWarriorConf keeps
 * lists of these in both basePowerRankConfs and powerRankGrowConfs.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBPowerRankListConf")]
    public partial class PBPowerRankListConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// id reads 0 when absent, so an entry with no id collides with one whose id is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"id")]
        public int id { get; set; }
        /// <summary>
        /// Values keep their wire order; nothing here sorts or deduplicates them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"powerRank")]
        public global::System.Collections.Generic.List<int> powerRank { get; set; } = new global::System.Collections.Generic.List<int>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
