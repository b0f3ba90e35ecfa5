/*
 * Connects the PBMistyResetMessage wrapper to ProtoFields without holding any state.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyResetMessage for DataModelSerializer.</summary>
    public static class PBMistyResetMessageSerializer
    {
        /// <summary>
        /// Callers may pass null: a new PBMistyResetMessage is then given to ProtoFields.Read, and
        /// its result is returned.
        /// </summary>
        public static global::rpc.PBMistyResetMessage Read(global::rpc.PBMistyResetMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyResetMessage(), protoReader);
        /// <summary>
        /// Forwards obj and protoWriter unchanged.
        /// </summary>
        public static void Write(global::rpc.PBMistyResetMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
