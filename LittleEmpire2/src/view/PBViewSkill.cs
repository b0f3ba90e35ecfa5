/*
 * Declares the protobuf-net message for one skill tied to a userId. It holds gid and id values, a
 * level, and active and position values that each have a separate PVP counterpart, all 32-bit
 * ints. An extension object keeps any undeclared wire fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewSkill")]
    public partial class PBViewSkill : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// active and activePVP are ints, not bools, so any number passes through unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"active")]
        public int active { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"activePVP")]
        public int activePVP { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"id")]
        public int id { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"level")]
        public int level { get; set; }
        /// <summary>
        /// position and positionPVP are separate fields, so changing one leaves the other
        /// untouched.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"position")]
        public int position { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"positionPVP")]
        public int positionPVP { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"userId")]
        public int userId { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
