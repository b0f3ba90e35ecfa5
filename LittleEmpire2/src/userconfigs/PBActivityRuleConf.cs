/*
 * Defines one rule record with an int activityId, its own long id, an optional extra text block,
 * an optional gift package, and six string values. The strings start as "", while the two nested
 * records start as null. Field numbers 1 to 10 follow the alphabetical order of the names.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace userconfigs
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBActivityRuleConf")]
    public partial class PBActivityRuleConf : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, Name=@"activityId")]
        public int activityId { get; set; }
        /// <summary>
        /// extraConf and packageMessage stay null on a new object, so check them before reading
        /// their lists.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"extraConf")]
        public userconfigs.PBActivityRuleExtraConf extraConf { get; set; }
        /// <summary>
        /// id is a long, wider than the int activityId beside it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"id")]
        public long id { get; set; }
        [global::ProtoBuf.ProtoMember(4, Name=@"packageMessage")]
        public userconfigs.PBGiftpackageConf packageMessage { get; set; }
        /// <summary>
        /// value1 to value6 carry no typed meaning in this class, so any numbers in them have to be
        /// parsed by the code that reads the rule.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"value1")]
        public string value1 { get; set; } = "";
        [global::ProtoBuf.ProtoMember(6, Name=@"value2")]
        public string value2 { get; set; } = "";
        [global::ProtoBuf.ProtoMember(7, Name=@"value3")]
        public string value3 { get; set; } = "";
        [global::ProtoBuf.ProtoMember(8, Name=@"value4")]
        public string value4 { get; set; } = "";
        [global::ProtoBuf.ProtoMember(9, Name=@"value5")]
        public string value5 { get; set; } = "";
        [global::ProtoBuf.ProtoMember(10, Name=@"value6")]
        public string value6 { get; set; } = "";

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
