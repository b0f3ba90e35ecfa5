/*
 * Hands PBStringExtraConf.PBConfExtraMsg to ProtoFields in both directions, and the message
 * declares no members of its own.
 */
namespace view
{
    /// <summary>Reads and writes PBStringExtraConf.PBConfExtraMsg for DataModelSerializer.</summary>
    public static class PBStringExtraConfPBConfExtraMsgSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBConfExtraMsg before the read, so ProtoFields.Read
        /// always receives an instance.
        /// </summary>
        public static global::view.PBStringExtraConf.PBConfExtraMsg Read(global::view.PBStringExtraConf.PBConfExtraMsg obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBStringExtraConf.PBConfExtraMsg(), protoReader);
        public static void Write(global::view.PBStringExtraConf.PBConfExtraMsg obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
