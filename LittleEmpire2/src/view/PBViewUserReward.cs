/*
 * Protobuf contract for one reward entry: count, level and type ints plus a fromHero flag, all
 * plain properties.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserReward")]
    public partial class PBViewUserReward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tags 1 to 4 are wire identifiers. Reordering the members in source is harmless, but
        /// renumbering a tag breaks data already encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"count")]
        public int count { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"fromHero")]
        public bool fromHero { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"type")]
        public int type { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
