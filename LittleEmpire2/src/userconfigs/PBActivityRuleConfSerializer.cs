/*
 * Passes rule records to ProtoFields in both directions. A new record is created here only when
 * Read is given null.
 */
namespace userconfigs
{
    /// <summary>Reads and writes PBActivityRuleConf for DataModelSerializer.</summary>
    public static class PBActivityRuleConfSerializer
    {
        /// <summary>
        /// The new record's extraConf and packageMessage are null until ProtoFields.Read fills
        /// them, if it does.
        /// </summary>
        public static global::userconfigs.PBActivityRuleConf Read(global::userconfigs.PBActivityRuleConf obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::userconfigs.PBActivityRuleConf(), protoReader);
        /// <summary>
        /// obj is forwarded without a null check.
        /// </summary>
        public static void Write(global::userconfigs.PBActivityRuleConf obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
