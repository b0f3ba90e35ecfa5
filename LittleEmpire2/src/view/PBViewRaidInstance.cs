/*
 * Declares a protobuf-net message that wraps one repeated field, a list of PBViewInstance entries,
 * plus an extension object for undeclared fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewRaidInstance")]
    public partial class PBViewRaidInstance : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts empty instead of null, so a message with no entries still yields an enumerable
        /// list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"instances")]
        public global::System.Collections.Generic.List<view.PBViewInstance> instances { get; set; } = new global::System.Collections.Generic.List<view.PBViewInstance>();

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
