/*
 * Gives the outer hero recruit message a typed read and write pair over ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRecruitHeroMessage for DataModelSerializer.</summary>
    public static class PBRecruitHeroMessageSerializer
    {
        /// <summary>
        /// A null obj becomes a new PBRecruitHeroMessage before reading.
        /// </summary>
        public static global::rpc.PBRecruitHeroMessage Read(global::rpc.PBRecruitHeroMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRecruitHeroMessage(), protoReader);
        /// <summary>
        /// obj is forwarded unchanged.
        /// </summary>
        public static void Write(global::rpc.PBRecruitHeroMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
