/*
 * Unlike the sibling serializers, this one moves the enum as a plain Int32 directly on the reader
 * and writer instead of going through ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceFight.PBResultType for DataModelSerializer.</summary>
    public static class PBAllianceInstanceFightPBResultTypeSerializer
    {
        /// <summary>
        /// The incoming obj is ignored; the result depends only on the number read, and Write's int
        /// cast keeps that number unchanged on a round trip.
        /// </summary>
        public static global::rpc.PBAllianceInstanceFight.PBResultType Read(global::rpc.PBAllianceInstanceFight.PBResultType obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::rpc.PBAllianceInstanceFight.PBResultType)protoReader.ReadInt32();
        public static void Write(global::rpc.PBAllianceInstanceFight.PBResultType obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
