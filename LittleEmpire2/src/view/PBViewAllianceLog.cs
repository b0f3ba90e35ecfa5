/*
 * Protobuf-net message carrying two longs (creatTime, logId), an int startPatternPos, a string
 * textId and a repeated string textValue; the extension store keeps fields it does not declare.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewAllianceLog")]
    public partial class PBViewAllianceLog : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"creatTime")]
        public long creatTime { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"logId")]
        public long logId { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"startPatternPos")]
        public int startPatternPos { get; set; }
        /// <summary>
        /// Empty-string default keeps textId non-null when tag 4 never arrives.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"textId")]
        public string textId { get; set; } = "";
        /// <summary>
        /// Repeated field with a non-null list from construction, so each incoming tag 5 element is
        /// added to it in wire order and readers can iterate without a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"textValue")]
        public global::System.Collections.Generic.List<string> textValue { get; set; } = new global::System.Collections.Generic.List<string>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
