/*
 * Protobuf contract that wraps one repeated field, roundReward, a list of PBViewReward at field 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ForwardRoundReward")]
    public partial class ForwardRoundReward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Initialized to an empty list, so it is non-null on a new object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"roundReward")]
        public global::System.Collections.Generic.List<view.PBViewReward> roundReward { get; set; } = new global::System.Collections.Generic.List<view.PBViewReward>();

        /// <summary>
        /// Holds wire fields this class has no member for, created when GetExtensionObject asks for
        /// it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
