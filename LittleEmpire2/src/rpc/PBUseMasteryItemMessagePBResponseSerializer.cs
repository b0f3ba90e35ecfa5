/*
 * Forwards reading and writing of one nested response type to the shared ProtoFields helpers, so
 * each type has its own static entry point.
 */
namespace rpc
{
    /// <summary>Reads and writes PBUseMasteryItemMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBUseMasteryItemMessagePBResponseSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new instance before reading, so ProtoFields.Read never
        /// receives null from here.
        /// </summary>
        public static global::rpc.PBUseMasteryItemMessage.PBResponse Read(global::rpc.PBUseMasteryItemMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBUseMasteryItemMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBUseMasteryItemMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
