/*
 * Top-level adapter for the PBInstanceFightMessage envelope, in which each method is one call into
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBInstanceFightMessage for DataModelSerializer.</summary>
    public static class PBInstanceFightMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope with its four message properties null.
        /// </summary>
        public static global::rpc.PBInstanceFightMessage Read(global::rpc.PBInstanceFightMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBInstanceFightMessage(), protoReader);
        /// <summary>
        /// No substitution is made on write.
        /// </summary>
        public static void Write(global::rpc.PBInstanceFightMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
