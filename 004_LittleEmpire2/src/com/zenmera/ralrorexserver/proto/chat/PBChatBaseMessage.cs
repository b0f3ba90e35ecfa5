#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.zenmera.ralrorexserver.proto.chat
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBChatBaseMessage")]
    public partial class PBChatBaseMessage : global::ProtoBuf.IExtensible
    {

        [global::ProtoBuf.ProtoContract(Name=@"Action")]
        public enum Action
        {
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
