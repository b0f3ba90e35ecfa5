/*
 * Protobuf contract with five declared nested-message fields, tags 1 to 5. Each field stays null
 * unless its tag appears in the data, and ProtoFields handles the whole message through
 * PBChatBaseMessageSerializer.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.zenmera.ralrorexserver.proto.chat
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBChatBaseMessage")]
    public partial class PBChatBaseMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// None of these has a &lt;name&gt;Specified property, so ProtoFields.Write emits each
        /// field exactly when it is non-null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"enterChat")]
        public com.zenmera.ralrorexserver.proto.chat.PBChatEnterChatMessage enterChat { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"messageDownload")]
        public com.zenmera.ralrorexserver.proto.chat.PBChatMessageDownloadMessage messageDownload { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"send")]
        public com.zenmera.ralrorexserver.proto.chat.PBChatSendMessage send { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"serverSend")]
        public com.zenmera.ralrorexserver.proto.chat.PBChatServerSendMessage serverSend { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"sync")]
        public com.zenmera.ralrorexserver.proto.chat.PBChatSyncMessage sync { get; set; }

        /// <summary>
        /// Declares no members, so any Int32 read by PBChatBaseMessageActionSerializer is held as
        /// an unnamed value.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Action")]
        public enum Action
        {
        }

        /// <summary>
        /// Holds tags that match no declared property. GetExtensionObject creates the slot only
        /// when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
