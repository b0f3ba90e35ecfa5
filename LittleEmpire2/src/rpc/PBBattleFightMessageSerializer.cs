/*
 * Connects the whole PBBattleFightMessage envelope to ProtoFields for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBBattleFightMessage for DataModelSerializer.</summary>
    public static class PBBattleFightMessageSerializer
    {
        /// <summary>
        /// The read target is a new PBBattleFightMessage when obj is null, so the result is never
        /// the null that was passed in.
        /// </summary>
        public static global::rpc.PBBattleFightMessage Read(global::rpc.PBBattleFightMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBBattleFightMessage(), protoReader);
        /// <summary>
        /// The envelope object goes to ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBBattleFightMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
