/*
 * Feeds the response body, with two integer lists, a name and three integers, into the shared
 * ProtoFields helpers.
 */
namespace rpc
{
    /// <summary>Reads and writes PBVisitArmyLayoutMessage.PBResponse for DataModelSerializer.</summary>
    public static class PBVisitArmyLayoutMessagePBResponseSerializer
    {
        /// <summary>
        /// A new response used for a null obj starts with empty lists and an empty name, never null
        /// ones.
        /// </summary>
        public static global::rpc.PBVisitArmyLayoutMessage.PBResponse Read(global::rpc.PBVisitArmyLayoutMessage.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBVisitArmyLayoutMessage.PBResponse(), protoReader);
        public static void Write(global::rpc.PBVisitArmyLayoutMessage.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
