/*
 * Protobuf-net message describing one alliance member with seventeen fields under tags 1 to 17,
 * assigned in alphabetical name order: four bools, ten ints, one long id and two strings. Fields
 * not declared here are held in the extension store so they are written back unchanged.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewAllianceMember")]
    public partial class PBViewAllianceMember : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"active")]
        public bool active { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"allianceCoin")]
        public int allianceCoin { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"allianceWarNote")]
        public bool allianceWarNote { get; set; }
        /// <summary>
        /// Empty-string default keeps this non-null when tag 4 is missing from the message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"forwardBattleIcon")]
        public string forwardBattleIcon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(5, Name=@"hasDailyReward")]
        public bool hasDailyReward { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"honour")]
        public int honour { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"icon")]
        public int icon { get; set; }
        /// <summary>
        /// The only 64-bit member here; every other numeric field is a 32-bit int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"id")]
        public long id { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"lastContributeXp")]
        public int lastContributeXp { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"level")]
        public int level { get; set; }
        /// <summary>
        /// Like forwardBattleIcon, defaults to an empty string rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name=@"name")]
        public string name { get; set; } = "";
        [global::ProtoBuf.ProtoMember(12, Name=@"powerRank")]
        public int powerRank { get; set; }
        [global::ProtoBuf.ProtoMember(13, Name=@"title")]
        public int title { get; set; }
        [global::ProtoBuf.ProtoMember(14, Name=@"totalContributeXp")]
        public int totalContributeXp { get; set; }
        [global::ProtoBuf.ProtoMember(15, Name=@"userAllianceWarNote")]
        public bool userAllianceWarNote { get; set; }
        [global::ProtoBuf.ProtoMember(16, Name=@"userDestiny")]
        public int userDestiny { get; set; }
        [global::ProtoBuf.ProtoMember(17, Name=@"userPower")]
        public int userPower { get; set; }

        /// <summary>
        /// Lazily created holder for undeclared fields; ProtoBuf.Extensible.GetExtensionObject
        /// allocates it only when createIfMissing is true, otherwise it may return null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
