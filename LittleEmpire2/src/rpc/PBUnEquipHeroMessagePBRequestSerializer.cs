/*
 * Read and Write for PBUnEquipHeroMessage.PBRequest, each delegating to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBUnEquipHeroMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBUnEquipHeroMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj becomes a new request, with equipPos and heroId at zero, before
        /// ProtoFields.Read runs. Its result is returned.
        /// </summary>
        public static global::rpc.PBUnEquipHeroMessage.PBRequest Read(global::rpc.PBUnEquipHeroMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBUnEquipHeroMessage.PBRequest(), protoReader);
        /// <summary>
        /// The request is forwarded unchanged.
        /// </summary>
        public static void Write(global::rpc.PBUnEquipHeroMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
