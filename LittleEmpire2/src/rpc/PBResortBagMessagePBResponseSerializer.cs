/*
 * Connects PBResortBagMessage.PBResponse to the ProtoFields helper, which carries out the actual
 * field reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBResortBagMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBResortBagMessagePBResponseSerializer
    {
        /// <summary>
        /// When obj is null a new PBResponse is created first, so reading never starts from a null
        /// target; a non-null obj is handed over as the target instead.
        /// </summary>
        public static global::rpc.PBResortBagMessage.PBResponse Read(global::rpc.PBResortBagMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBResortBagMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj is passed on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBResortBagMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
