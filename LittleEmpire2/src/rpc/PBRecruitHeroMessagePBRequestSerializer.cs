/*
 * Routes the hero recruit request type through the shared ProtoFields helpers as a typed Read and
 * Write pair.
 */
namespace rpc
{
    /// <summary>Reads and writes PBRecruitHeroMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBRecruitHeroMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest, so the read always has a target object.
        /// </summary>
        public static global::rpc.PBRecruitHeroMessage.PBRequest Read(global::rpc.PBRecruitHeroMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBRecruitHeroMessage.PBRequest(), protoReader);
        /// <summary>
        /// obj is handed to ProtoFields.Write as passed.
        /// </summary>
        public static void Write(global::rpc.PBRecruitHeroMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
