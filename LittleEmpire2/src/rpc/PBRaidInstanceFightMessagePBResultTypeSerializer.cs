/*
 * Converts PBRaidInstanceFightMessage.PBResultType to and from a plain Int32 on the protobuf
 * stream, without going through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRaidInstanceFightMessage.PBResultType for DataModelSerializer.</summary>
    public static class PBRaidInstanceFightMessagePBResultTypeSerializer
    {
        /// <summary>
        /// obj is ignored and the next Int32 is cast straight to the enum, so 1 gives eRightWin and
        /// a number such as 5 comes back as an unnamed value.
        /// </summary>
        public static global::rpc.PBRaidInstanceFightMessage.PBResultType Read(global::rpc.PBRaidInstanceFightMessage.PBResultType obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::rpc.PBRaidInstanceFightMessage.PBResultType)protoReader.ReadInt32();
        public static void Write(global::rpc.PBRaidInstanceFightMessage.PBResultType obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
