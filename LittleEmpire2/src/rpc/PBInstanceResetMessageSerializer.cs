/*
 * Envelope adapter for PBInstanceResetMessage that forwards each direction to ProtoFields without
 * added logic.
 */
namespace rpc
{
    /// <summary>Reads and writes PBInstanceResetMessage for DataModelSerializer.</summary>
    public static class PBInstanceResetMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new envelope whose four message parts start null.
        /// </summary>
        public static global::rpc.PBInstanceResetMessage Read(global::rpc.PBInstanceResetMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBInstanceResetMessage(), protoReader);
        /// <summary>
        /// obj is forwarded unchanged.
        /// </summary>
        public static void Write(global::rpc.PBInstanceResetMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
