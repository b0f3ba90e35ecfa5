/*
 * Reads and writes the PBCompleteTutorialMessage envelope using ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBCompleteTutorialMessage for DataModelSerializer.</summary>
    public static class PBCompleteTutorialMessageSerializer
    {
        /// <summary>
        /// A fresh envelope is used when obj is null, and whatever ProtoFields.Read returns comes
        /// back.
        /// </summary>
        public static global::rpc.PBCompleteTutorialMessage Read(global::rpc.PBCompleteTutorialMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBCompleteTutorialMessage(), protoReader);
        /// <summary>
        /// obj is forwarded as-is, null included.
        /// </summary>
        public static void Write(global::rpc.PBCompleteTutorialMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
