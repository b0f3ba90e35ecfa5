/*
 * Declares the protobuf-net message for one PVP ranking row: a 64-bit id and rank, a level, a name
 * and a score. An extension object keeps any undeclared wire fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewPVPRankItem")]
    public partial class PBViewPVPRankItem : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"id")]
        public long id { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"level")]
        public int level { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"name")]
        public string name { get; set; } = "";
        /// <summary>
        /// Here rank is long, whereas PBViewRankItem and PBViewRaidTowerRankItem use int for rank.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"rank")]
        public long rank { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"score")]
        public int score { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
