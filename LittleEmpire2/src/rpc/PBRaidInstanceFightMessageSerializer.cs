/*
 * Reads and writes the PBRaidInstanceFightMessage envelope through ProtoFields, making a new one
 * on read if obj is null.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRaidInstanceFightMessage for DataModelSerializer.</summary>
    public static class PBRaidInstanceFightMessageSerializer
    {
        /// <summary>
        /// A newly made envelope has all four parts null when it is handed to ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBRaidInstanceFightMessage Read(global::rpc.PBRaidInstanceFightMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRaidInstanceFightMessage(), protoReader);
        public static void Write(global::rpc.PBRaidInstanceFightMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
