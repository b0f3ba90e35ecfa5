/*
 * Typed Read and Write for the hero recruit response, both delegating directly to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRecruitHeroMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBRecruitHeroMessagePBResponseSerializer
    {
        /// <summary>
        /// Passing null lets Read build a fresh PBResponse instead of requiring the caller to.
        /// </summary>
        public static global::rpc.PBRecruitHeroMessage.PBResponse Read(global::rpc.PBRecruitHeroMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRecruitHeroMessage.PBResponse(), protoReader);
        /// <summary>
        /// No null substitution happens before writing.
        /// </summary>
        public static void Write(global::rpc.PBRecruitHeroMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
