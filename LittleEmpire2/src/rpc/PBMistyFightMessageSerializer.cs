/*
 * Delegates both reading and writing of the outer misty fight envelope to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMistyFightMessage for DataModelSerializer.</summary>
    public static class PBMistyFightMessageSerializer
    {
        /// <summary>
        /// Creates the envelope only when obj is null and returns the ProtoFields.Read result.
        /// </summary>
        public static global::rpc.PBMistyFightMessage Read(global::rpc.PBMistyFightMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMistyFightMessage(), protoReader);
        public static void Write(global::rpc.PBMistyFightMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
