/*
 * Carries a user's tavern counters as a protobuf-net message: daily and lottery counts for the
 * custom and elite draws, and the next reward time for each kind, all as ints under field numbers
 * 1 to 6.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserTavern")]
    public partial class PBViewUserTavern : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"dailyCustomCount")]
        public int dailyCustomCount { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"dailyElitCount")]
        public int dailyElitCount { get; set; }
        [global::ProtoBuf.ProtoMember(3, Name=@"lotteryElitCount")]
        public int lotteryElitCount { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"nextGetRewardCustomTime")]
        public int nextGetRewardCustomTime { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"nextGetRewardElitTime")]
        public int nextGetRewardElitTime { get; set; }
        /// <summary>
        /// This is field 6 although it sits after the times, because the number and not the order
        /// here fixes its place on the wire, so renumbering it breaks existing data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"lotteryCustomCount")]
        public int lotteryCustomCount { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
