/*
 * Defines one entry of the kind held in PBMojoConf.prices: a float amount, an int rmbPrice,
 * several mojo counts, pay method numbers, display strings and a gid. Fields are numbered 1 to 14
 * in the alphabetical order of their names. The three nested enums declare no named values.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace userconfigs
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBMojoPriceConf")]
    public partial class PBMojoPriceConf : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// amount is a float, so a value such as 0.1 isn't held exactly. Nothing here keeps it
        /// consistent with the whole-number rmbPrice.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"amount")]
        public float amount { get; set; }
        [global::ProtoBuf.ProtoMember(2, Name=@"eachTimeMojo")]
        public int eachTimeMojo { get; set; }
        /// <summary>
        /// firstTimeMojo, eachTimeMojo, mojo and mojoPerDay are independent ints, and each is 0 on
        /// a new entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"firstTimeMojo")]
        public int firstTimeMojo { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"gid")]
        public int gid { get; set; }
        [global::ProtoBuf.ProtoMember(5, Name=@"icon")]
        public string icon { get; set; } = "";
        [global::ProtoBuf.ProtoMember(6, Name=@"itemId")]
        public string itemId { get; set; } = "";
        [global::ProtoBuf.ProtoMember(7, Name=@"mojo")]
        public int mojo { get; set; }
        [global::ProtoBuf.ProtoMember(8, Name=@"mojoPerDay")]
        public int mojoPerDay { get; set; }
        [global::ProtoBuf.ProtoMember(9, Name=@"monthCardDayCount")]
        public int monthCardDayCount { get; set; }
        [global::ProtoBuf.ProtoMember(10, Name=@"nameId")]
        public string nameId { get; set; } = "";
        /// <summary>
        /// payMethod and paySubmethod are plain ints rather than PBPayMethod and PBPaySubmethod.
        /// Those enums name no values, so a cast always yields an unnamed number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, Name=@"payMethod")]
        public int payMethod { get; set; }
        [global::ProtoBuf.ProtoMember(12, Name=@"paySubmethod")]
        public int paySubmethod { get; set; }
        [global::ProtoBuf.ProtoMember(13, Name=@"rmbPrice")]
        public int rmbPrice { get; set; }
        [global::ProtoBuf.ProtoMember(14, Name=@"type")]
        public int type { get; set; }

        /// <summary>
        /// Declares no members, so 0 and any cast number are unnamed.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"PBCurrencyCode")]
        public enum PBCurrencyCode
        {
        }

        [global::ProtoBuf.ProtoContract(Name=@"PBPayMethod")]
        public enum PBPayMethod
        {
        }

        [global::ProtoBuf.ProtoContract(Name=@"PBPaySubmethod")]
        public enum PBPaySubmethod
        {
        }

        /// <summary>
        /// Store for undeclared fields, created on request.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
