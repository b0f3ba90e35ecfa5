/*
 * Sends PBFormationEnhanceMessage.PBRequest through ProtoFields for both directions, creating an
 * instance on read if the caller has none.
 */
namespace rpc
{
    /// <summary>Reads and writes PBFormationEnhanceMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBFormationEnhanceMessagePBRequestSerializer
    {
        /// <summary>
        /// The ?? operator builds a new request when obj is null. ProtoFields.Read's return value,
        /// not obj, is the result to keep.
        /// </summary>
        public static global::rpc.PBFormationEnhanceMessage.PBRequest Read(global::rpc.PBFormationEnhanceMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBFormationEnhanceMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBFormationEnhanceMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
