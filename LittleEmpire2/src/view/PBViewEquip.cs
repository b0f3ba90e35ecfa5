/*
 * Protobuf contract for one equipment record: each ProtoMember tag maps an encoded field to a
 * property, slots 0 to 3 track whether they were set, and fields the contract does not declare go
 * to the extension store.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewEquip")]
    public partial class PBViewEquip : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"heroId")]
        public long heroId { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"id")]
        public long id { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"legend")]
        public int legend { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"level")]
        public int level { get; set; }
        /// <summary>
        /// Returns 0 while unset; any assignment, even 0, marks the field present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"slot0Gid")]
        public int slot0Gid { get { return _slot0Gid ?? default(int); } set { _slot0Gid = value; } }
        private int? _slot0Gid;
        /// <summary>
        /// Setting true on an unset field stores the getter's 0 and makes it present; false clears
        /// it to null; a value matching the current state changes nothing. Example: slot0Gid = 7,
        /// then false, reads back 0 with the flag false.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        public bool slot0GidSpecified { get { return _slot0Gid != null; } set { if (value == (_slot0Gid == null)) _slot0Gid = value ? this.slot0Gid : (int?)null; } }
        /// <summary>
        /// Slots 1 to 3 repeat the slot 0 presence pattern, each with its own nullable backing
        /// field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"slot1Gid")]
        public int slot1Gid { get { return _slot1Gid ?? default(int); } set { _slot1Gid = value; } }
        private int? _slot1Gid;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool slot1GidSpecified { get { return _slot1Gid != null; } set { if (value == (_slot1Gid == null)) _slot1Gid = value ? this.slot1Gid : (int?)null; } }
        [global::ProtoBuf.ProtoMember(8, Name=@"slot2Gid")]
        public int slot2Gid { get { return _slot2Gid ?? default(int); } set { _slot2Gid = value; } }
        private int? _slot2Gid;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool slot2GidSpecified { get { return _slot2Gid != null; } set { if (value == (_slot2Gid == null)) _slot2Gid = value ? this.slot2Gid : (int?)null; } }
        [global::ProtoBuf.ProtoMember(9, Name=@"slot3Gid")]
        public int slot3Gid { get { return _slot3Gid ?? default(int); } set { _slot3Gid = value; } }
        private int? _slot3Gid;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool slot3GidSpecified { get { return _slot3Gid != null; } set { if (value == (_slot3Gid == null)) _slot3Gid = value ? this.slot3Gid : (int?)null; } }
        /// <summary>
        /// Slots 4 and 5 lack a presence flag, so an unset value and an explicit 0 look the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"slot4Gid")]
        public int slot4Gid { get; set; }
        [global::ProtoBuf.ProtoMember(11, Name=@"slot5Gid")]
        public int slot5Gid { get; set; }
        [global::ProtoBuf.ProtoMember(12, Name=@"star")]
        public int star { get; set; }
        [global::ProtoBuf.ProtoMember(13, Name=@"userId")]
        public int userId { get; set; }

        /// <summary>
        /// Keeps fields this contract does not declare, so they are not lost when protobuf-net
        /// reads and rewrites the object.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
