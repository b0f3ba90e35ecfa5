/*
 * Adapter between the outer login message and ProtoFields for both reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBLoginMessage for DataModelSerializer.</summary>
    public static class PBLoginMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new message, so ProtoFields.Read never receives null from
        /// this method.
        /// </summary>
        public static global::rpc.PBLoginMessage Read(global::rpc.PBLoginMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBLoginMessage(), protoReader);
        public static void Write(global::rpc.PBLoginMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
