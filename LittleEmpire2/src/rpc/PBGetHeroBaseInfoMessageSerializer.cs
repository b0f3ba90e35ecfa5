/*
 * Hands the whole PBGetHeroBaseInfoMessage envelope to ProtoFields in both directions.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetHeroBaseInfoMessage for DataModelSerializer.</summary>
    public static class PBGetHeroBaseInfoMessageSerializer
    {
        /// <summary>
        /// A null obj makes the read start from a new, default-constructed envelope rather than
        /// failing before the call.
        /// </summary>
        public static global::rpc.PBGetHeroBaseInfoMessage Read(global::rpc.PBGetHeroBaseInfoMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetHeroBaseInfoMessage(), protoReader);
        /// <summary>
        /// No null check happens before the hand-off.
        /// </summary>
        public static void Write(global::rpc.PBGetHeroBaseInfoMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
