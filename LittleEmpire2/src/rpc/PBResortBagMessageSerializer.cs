/*
 * Connects the PBResortBagMessage envelope to the ProtoFields helper for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBResortBagMessage for DataModelSerializer.</summary>
    public static class PBResortBagMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBResortBagMessage before reading; otherwise the given instance
        /// is used as the target.
        /// </summary>
        public static global::rpc.PBResortBagMessage Read(global::rpc.PBResortBagMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBResortBagMessage(), protoReader);
        /// <summary>
        /// obj is passed on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBResortBagMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
