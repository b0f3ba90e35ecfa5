/*
 * Holds one store configuration record for protobuf-net: plain price, level and item ids, a
 * display flag, and a list of PBConfReward costs. It also holds a daily quantity that tracks
 * whether it was set at all. The nested enum declares no named values.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace config
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBStoreConf")]
    public partial class PBStoreConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"addPrice")]
        public int addPrice { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"buyCosts")]
        public global::System.Collections.Generic.List<config.PBConfReward> buyCosts { get; set; } = new global::System.Collections.Generic.List<config.PBConfReward>();
        [global::ProtoBuf.ProtoMember(3, Name=@"dailyQuantity")]
        public int dailyQuantity { get { return _dailyQuantity ?? default(int); } set { _dailyQuantity = value; } }
        /// <summary>
        /// dailyQuantity reads 0 both when absent and when set to 0; dailyQuantitySpecified
        /// separates the two, so after reading data without tag 3 it is false.
        /// </summary>
        private int? _dailyQuantity;
        [global::System.Xml.Serialization.XmlIgnore]
        public bool dailyQuantitySpecified { get { return _dailyQuantity != null; } set { if (value == (_dailyQuantity == null)) _dailyQuantity = value ? this.dailyQuantity : (int?)null; } }
        [global::ProtoBuf.ProtoMember(4, Name=@"display")]
        public bool display { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"goodsLevel")]
        public int goodsLevel { get; set; }
        [global::ProtoBuf.ProtoMember(6, Name=@"itemGid")]
        public int itemGid { get; set; }

        /// <summary>
        /// Nested, so outside code names it PBStoreConf.PBConfStorePageType; it has no named values
        /// and no member here uses it.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"PBConfStorePageType")]
        public enum PBConfStorePageType
        {
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
