/*
 * Protobuf contract holding a pattern index, a text id and a repeated list of string parameters.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewForwardBattleNotification")]
    public partial class PBViewForwardBattleNotification : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"patternIndex")]
        public int patternIndex { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"textId")]
        public string textId { get; set; } = "";
        /// <summary>
        /// Starts as an empty list rather than null, so code can add or iterate without a null
        /// check; repeated entries keep their order in encoded data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"textParams")]
        public global::System.Collections.Generic.List<string> textParams { get; set; } = new global::System.Collections.Generic.List<string>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
