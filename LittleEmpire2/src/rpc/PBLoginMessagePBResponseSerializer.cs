/*
 * Connects the login response type to ProtoFields, which does the field-level reading and writing
 * in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBLoginMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBLoginMessagePBResponseSerializer
    {
        /// <summary>
        /// Creates a fresh response when obj is null, then returns whatever ProtoFields.Read
        /// returns.
        /// </summary>
        public static global::rpc.PBLoginMessage.PBResponse Read(global::rpc.PBLoginMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBLoginMessage.PBResponse(), protoReader);
        /// <summary>
        /// obj goes to ProtoFields.Write exactly as given; this method adds no null check.
        /// </summary>
        public static void Write(global::rpc.PBLoginMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
