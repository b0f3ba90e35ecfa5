#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserVip")]
    public partial class PBViewUserVip : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list starts empty, so it is never null after construction and repeated values can be
        /// appended to it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"buyRewardLevel")]
        public global::System.Collections.Generic.List<int> buyRewardLevel { get; set; } = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"chargeCount")]
        public int chargeCount { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"vipLevel")]
        public int vipLevel { get; set; }

        /// <summary>
        /// This field stays null until GetExtensionObject is asked to create it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
