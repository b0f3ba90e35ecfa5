/*
 * Routes the preparation wrapper through ProtoFields, with a new wrapper used on null reads.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyPrepareMessage for DataModelSerializer.</summary>
    public static class PBMistyPrepareMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new wrapper with all four members null. Callers keep the return
        /// value.
        /// </summary>
        public static global::rpc.PBMistyPrepareMessage Read(global::rpc.PBMistyPrepareMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyPrepareMessage(), protoReader);
        /// <summary>
        /// Forwards obj as is.
        /// </summary>
        public static void Write(global::rpc.PBMistyPrepareMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
