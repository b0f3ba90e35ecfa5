/*
 * Holds one record as a protobuf-net message of ten fields: three strings, a repeated int list,
 * four ints and two floats, numbered 1 to 10. The strings and the list start empty, so a decoded
 * record that lacks those fields still gives non-null values.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBAllianceInstanceConf")]
    public partial class PBAllianceInstanceConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"descId")]
        public string descId { get; set; } = "";
        /// <summary>
        /// Decoding appends each field-2 element to this list, so an absent field leaves it empty
        /// rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"drop")]
        public global::System.Collections.Generic.List<int> drop { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"formationId")]
        public string formationId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(4, Name=@"instanceId")]
        public int instanceId { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"monsterGId")]
        public int monsterGId { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"monsterIcon")]
        public string monsterIcon { get; set; } = "";
        /// <summary>
        /// Floats use the 32-bit fixed wire type, so any non-zero revisionAtk is written as key
        /// byte 0x3D followed by four value bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"revisionAtk")]
        public float revisionAtk { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"revisionHp")]
        public float revisionHp { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"sceneDirection")]
        public int sceneDirection { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"wallHp")]
        public int wallHp { get; set; }

        [global::ProtoBuf.ProtoContract(Name=@"PBInstanceType")]
        public enum PBInstanceType
        {
        }

        /// <summary>
        /// Stays null until protobuf-net needs to store an unrecognised field or a caller asks for
        /// it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
