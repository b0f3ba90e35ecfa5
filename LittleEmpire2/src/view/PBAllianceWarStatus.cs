/*
 * Protobuf contract for one alliance's war standing: id, icon, level, name, score and a
 * PBViewAllianceWarLayout.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBAllianceWarStatus")]
    public partial class PBAllianceWarStatus : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Compile-time constants that are not serialized. PBAllianceWarStatusType names the same
        /// numbers, 4 as FINISHED and 3 as WAR_PK.
        /// </summary>
        public const int PBAW_END = 4;
        public const int PBAW_HOLDING = 3;
        [global::ProtoBuf.ProtoMember(1, Name=@"allianceId")]
        public long allianceId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"icon")]
        public int icon { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"level")]
        public int level { get; set; }
        /// <summary>
        /// Defaults to an empty string, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"name")]
        public string name { get; set; } = "";
        [global::ProtoBuf.ProtoMember(5, Name=@"score")]
        public int score { get; set; }
        /// <summary>
        /// Null until it is set or read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"wayLayout")]
        public view.PBViewAllianceWarLayout wayLayout { get; set; }

        /// <summary>
        /// Lazily created store for wire fields that match no member.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
