/*
 * Unlike the message serializers, this one bypasses ProtoFields. Read takes an Int32 straight from
 * protoReader and casts it to PBResultType, with obj playing no part. Write casts the value back
 * to int for ProtoWriter.WriteInt32.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCrusadeFightMessage.PBResultType for DataModelSerializer.</summary>
    public static class PBCrusadeFightMessagePBResultTypeSerializer
    {
        public static global::rpc.PBCrusadeFightMessage.PBResultType Read(global::rpc.PBCrusadeFightMessage.PBResultType obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::rpc.PBCrusadeFightMessage.PBResultType)protoReader.ReadInt32();
        public static void Write(global::rpc.PBCrusadeFightMessage.PBResultType obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
