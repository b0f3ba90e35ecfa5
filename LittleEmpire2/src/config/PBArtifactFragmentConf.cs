/*
 * Holds an artifact fragment record as a protobuf-net message of ten fields: integers, display
 * strings and two repeated int lists numbered 3 and 4. The integer synthesisArtifactGid, field 9,
 * is a plain number, and nothing in this class resolves it to a PBArtifactConf.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBArtifactFragmentConf")]
    public partial class PBArtifactFragmentConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"cutId")]
        public int cutId { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"desc")]
        public string desc { get; set; } = "";
        /// <summary>
        /// The two flop lists decode independently, so this class does not guarantee they have
        /// equal lengths.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"flopGuideDifficuty")]
        public global::System.Collections.Generic.List<int> flopGuideDifficuty { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name=@"flopGuideInstance")]
        public global::System.Collections.Generic.List<int> flopGuideInstance { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name=@"getType")]
        public int getType { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(7, Name=@"icon")]
        public string icon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(8, Name=@"nameId")]
        public string nameId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(9, Name=@"synthesisArtifactGid")]
        public int synthesisArtifactGid { get; set; }
        /// <summary>
        /// type is stored as an int, not as the nested PBArtifactFragmentType, so any number
        /// round-trips unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"type")]
        public int type { get; set; }

        [global::ProtoBuf.ProtoContract(Name=@"PBArtifactFragmentType")]
        public enum PBArtifactFragmentType
        {
        }

        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject when an unknown field has to be stored.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
