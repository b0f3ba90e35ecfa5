/*
 * Field-less protobuf-net message; anything received for it survives a read and re-write only
 * through the extension store below.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewAllianceInstanceDropDistr")]
    public partial class PBViewAllianceInstanceDropDistr : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Lazily allocated holder for undeclared fields; GetExtensionObject creates it only when
        /// asked to.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
