/*
 * Sends PBPromoteHeroMessage.PBRequest through ProtoFields in both directions, replacing a null
 * target with a new instance on read.
 */
namespace rpc
{
    /// <summary>Reads and writes PBPromoteHeroMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBPromoteHeroMessagePBRequestSerializer
    {
        /// <summary>
        /// For example, Read(null, reader) builds a new PBRequest whose source and target start at
        /// 0, then lets ProtoFields.Read fill it.
        /// </summary>
        public static global::rpc.PBPromoteHeroMessage.PBRequest Read(global::rpc.PBPromoteHeroMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBPromoteHeroMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBPromoteHeroMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
