/*
 * Static adapter whose two members forward the lock request type straight to ProtoFields; the only
 * logic added is a null substitution on the read side.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyInstanceLockMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBMistyInstanceLockMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new empty PBRequest before the call, so ProtoFields.Read
        /// gets a target. Callers should keep the returned object.
        /// </summary>
        public static global::rpc.PBMistyInstanceLockMessage.PBRequest Read(global::rpc.PBMistyInstanceLockMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyInstanceLockMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is passed on unchecked, so a null reaches ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBMistyInstanceLockMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
