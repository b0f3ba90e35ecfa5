/*
 * Static pair that reads and writes the outer PBChangeSignMessage envelope via ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBChangeSignMessage for DataModelSerializer.</summary>
    public static class PBChangeSignMessageSerializer
    {
        /// <summary>
        /// Substitutes a new PBChangeSignMessage for a null obj, then returns whatever
        /// ProtoFields.Read yields.
        /// </summary>
        public static global::rpc.PBChangeSignMessage Read(global::rpc.PBChangeSignMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBChangeSignMessage(), protoReader);
        /// <summary>
        /// Passes the envelope and writer through unchanged.
        /// </summary>
        public static void Write(global::rpc.PBChangeSignMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
