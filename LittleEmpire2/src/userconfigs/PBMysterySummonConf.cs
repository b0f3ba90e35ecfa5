/*
 * Protobuf-net contract holding a repeated PBViewReward at field 1 and a single PBViewReward at
 * field 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace userconfigs
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMysterySummonConf")]
    public partial class PBMysterySummonConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as an empty list rather than null, so code can loop over it or add to it before
        /// anything has been read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"dailyReward")]
        public global::System.Collections.Generic.List<view.PBViewReward> dailyReward { get; set; } = new global::System.Collections.Generic.List<view.PBViewReward>();
        /// <summary>
        /// Stays null until it is set or read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"weeklyReward")]
        public view.PBViewReward weeklyReward { get; set; }

        /// <summary>
        /// Store for wire fields that match no member here, created lazily through
        /// IExtensible.GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
