/*
 * Protobuf contract of six int fields split into matching left and right groups, tags 1 to 3 for
 * left and 4 to 6 for right, plus the extension store. None of the ints has a Specified flag, so
 * an unset field and an explicit 0 look the same to callers.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserCurrentBetInfo")]
    public partial class PBViewUserCurrentBetInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"leftHasBetGold")]
        public int leftHasBetGold { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"leftUserBetCount")]
        public int leftUserBetCount { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"leftUserTotalGold")]
        public int leftUserTotalGold { get; set; }
        /// <summary>
        /// The right group begins at tag 4. A later field must take a tag above 6 rather than shift
        /// these numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"rightHasBetGold")]
        public int rightHasBetGold { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"rightUserBetCount")]
        public int rightUserBetCount { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"rightUserTotalGold")]
        public int rightUserTotalGold { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
