/*
 * Connects PBResortBagMessage.PBRequest to the ProtoFields helper, which carries out the actual
 * field reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBResortBagMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBResortBagMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest before reading, so a caller may pass null and
        /// still get back whatever ProtoFields.Read returns for a fresh instance.
        /// </summary>
        public static global::rpc.PBResortBagMessage.PBRequest Read(global::rpc.PBResortBagMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBResortBagMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is passed on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBResortBagMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
