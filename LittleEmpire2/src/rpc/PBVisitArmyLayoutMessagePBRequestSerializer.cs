/*
 * Feeds the request body, a flag and a user id, into the shared ProtoFields read and write
 * helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBVisitArmyLayoutMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBVisitArmyLayoutMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is swapped for a new request, whose flag is false and whose id is zero before
        /// reading.
        /// </summary>
        public static global::rpc.PBVisitArmyLayoutMessage.PBRequest Read(global::rpc.PBVisitArmyLayoutMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBVisitArmyLayoutMessage.PBRequest(), protoReader);
        public static void Write(global::rpc.PBVisitArmyLayoutMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
