/*
 * Protobuf contract with two long left-time values and an int openDay, each a plain property with
 * a fixed field number.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserOpenServerAttr")]
    public partial class PBViewUserOpenServerAttr : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both left-time values are 64-bit longs while openDay is an int. Keep tags 1 to 3
        /// unchanged, or existing encoded data maps to the wrong members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"newerTaskActiveLeftTime")]
        public long newerTaskActiveLeftTime { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"newerTaskGotRewardLeftTime")]
        public long newerTaskGotRewardLeftTime { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"openDay")]
        public int openDay { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
