/*
 * Reads and writes PBCompleteTutorialMessage.PBRequest, a type with no declared fields, through
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCompleteTutorialMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBCompleteTutorialMessagePBRequestSerializer
    {
        /// <summary>
        /// Creates a PBRequest when obj is null so reading always has a target, and returns
        /// ProtoFields.Read's result.
        /// </summary>
        public static global::rpc.PBCompleteTutorialMessage.PBRequest Read(global::rpc.PBCompleteTutorialMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCompleteTutorialMessage.PBRequest(), protoReader);
        /// <summary>
        /// Hands obj, null or not, to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBCompleteTutorialMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
