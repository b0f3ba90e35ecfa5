/*
 * Protobuf-net record holding two int lists, several ints and one string. Both lists are created
 * up front, so code can iterate them without null checks, and repeated values under tags 1 and 2
 * are appended in the order read.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBGemFragmentConf")]
    public partial class PBGemFragmentConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Binary decoding matches this list only by tag 1; the Name value matters only to
        /// name-based tooling.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"flopGuideDifficuty")]
        public global::System.Collections.Generic.List<int> flopGuideDifficuty { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"flopGuideInstance")]
        public global::System.Collections.Generic.List<int> flopGuideInstance { get; set; } = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Plain int under tag 3; nothing in this class checks it against any PBGemConf gid.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"gemGid")]
        public int gemGid { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"getType")]
        public int getType { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"nameId")]
        public string nameId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(7, Name=@"needCount")]
        public int needCount { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
