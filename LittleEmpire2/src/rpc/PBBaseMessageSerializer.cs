/*
 * Connects PBBaseMessage to ProtoFields. Read fills either the given instance or a new one, and
 * Write passes the object through unchanged.
 */
namespace rpc
{
    /// <summary>Reads and writes PBBaseMessage for DataModelSerializer.</summary>
    public static class PBBaseMessageSerializer
    {
        /// <summary>
        /// If null is passed, a fresh PBBaseMessage becomes the read target. The caller gets back
        /// whatever ProtoFields.Read returns.
        /// </summary>
        public static global::rpc.PBBaseMessage Read(global::rpc.PBBaseMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBBaseMessage(), protoReader);
        /// <summary>
        /// obj reaches ProtoFields.Write as given, with no null check at this level.
        /// </summary>
        public static void Write(global::rpc.PBBaseMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
