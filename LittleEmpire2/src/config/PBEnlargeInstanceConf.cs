/*
 * Holds one enlarge-instance entry as a protobuf record. It has integer cityLevel, minUserLevel
 * and levelIndex, map and UI master ids, string ids for the description and the success hint, and
 * a float heroExp.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBEnlargeInstanceConf")]
    public partial class PBEnlargeInstanceConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"cityLevel")]
        public int cityLevel { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"descriptionId")]
        public string descriptionId { get; set; } = "";
        /// <summary>
        /// heroExp is a float here, whereas PBEliteInstanceConf declares heroExp as an int; the two
        /// are encoded differently on the wire and are not interchangeable.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"heroExp")]
        public float heroExp { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"levelIndex")]
        public int levelIndex { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"mapMasterId")]
        public int mapMasterId { get; set; }
        /// <summary>
        /// cityLevel and minUserLevel are separate ints that each read as 0 when absent; nothing
        /// here relates one to the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"minUserLevel")]
        public int minUserLevel { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"sucessHintID")]
        public string sucessHintID { get; set; } = "";
        [global::ProtoBuf.ProtoMember(8, Name=@"uiMasterId")]
        public int uiMasterId { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
