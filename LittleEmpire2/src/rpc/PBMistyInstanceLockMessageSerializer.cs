/*
 * Forwards the lock wrapper message to ProtoFields for both directions, substituting a new wrapper
 * when a read starts from null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyInstanceLockMessage for DataModelSerializer.</summary>
    public static class PBMistyInstanceLockMessageSerializer
    {
        /// <summary>
        /// With obj null, a new PBMistyInstanceLockMessage is created first. Use the returned
        /// value, since it may differ from the argument.
        /// </summary>
        public static global::rpc.PBMistyInstanceLockMessage Read(global::rpc.PBMistyInstanceLockMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyInstanceLockMessage(), protoReader);
        /// <summary>
        /// Forwards obj unchanged, null included.
        /// </summary>
        public static void Write(global::rpc.PBMistyInstanceLockMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
