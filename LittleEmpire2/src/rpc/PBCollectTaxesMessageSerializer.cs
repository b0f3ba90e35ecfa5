/*
 * Reads and writes the whole PBCollectTaxesMessage envelope via ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCollectTaxesMessage for DataModelSerializer.</summary>
    public static class PBCollectTaxesMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope before reading, and the result of ProtoFields.Read is
        /// returned.
        /// </summary>
        public static global::rpc.PBCollectTaxesMessage Read(global::rpc.PBCollectTaxesMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCollectTaxesMessage(), protoReader);
        /// <summary>
        /// obj, even null, goes straight to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBCollectTaxesMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
