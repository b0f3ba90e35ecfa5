/*
 * Reads and writes PBCollectTaxesMessage.PBResponse, which has no declared fields, by delegating
 * to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCollectTaxesMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBCollectTaxesMessagePBResponseSerializer
    {
        /// <summary>
        /// If obj is null a fresh PBResponse is read into, and ProtoFields.Read's result is
        /// returned.
        /// </summary>
        public static global::rpc.PBCollectTaxesMessage.PBResponse Read(global::rpc.PBCollectTaxesMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCollectTaxesMessage.PBResponse(), protoReader);
        /// <summary>
        /// Hands obj to ProtoFields.Write untouched.
        /// </summary>
        public static void Write(global::rpc.PBCollectTaxesMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
