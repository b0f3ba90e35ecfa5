/*
 * Passes the extra text block to ProtoFields both ways. A new one is created only when Read
 * receives null.
 */
namespace userconfigs
{
    /// <summary>Reads and writes PBActivityRuleExtraConf for DataModelSerializer.</summary>
    public static class PBActivityRuleExtraConfSerializer
    {
        /// <summary>
        /// A null obj becomes an instance whose two lists start empty.
        /// </summary>
        public static global::userconfigs.PBActivityRuleExtraConf Read(global::userconfigs.PBActivityRuleExtraConf obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::userconfigs.PBActivityRuleExtraConf(), protoReader);
        /// <summary>
        /// obj goes on unchecked.
        /// </summary>
        public static void Write(global::userconfigs.PBActivityRuleExtraConf obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
