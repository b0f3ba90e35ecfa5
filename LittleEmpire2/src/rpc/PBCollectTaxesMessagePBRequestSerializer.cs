/*
 * Reads and writes the field-less PBCollectTaxesMessage.PBRequest through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCollectTaxesMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBCollectTaxesMessagePBRequestSerializer
    {
        /// <summary>
        /// Uses a new PBRequest when obj is null, then returns the result of ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBCollectTaxesMessage.PBRequest Read(global::rpc.PBCollectTaxesMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCollectTaxesMessage.PBRequest(), protoReader);
        /// <summary>
        /// Passes obj through as given, even when null.
        /// </summary>
        public static void Write(global::rpc.PBCollectTaxesMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
