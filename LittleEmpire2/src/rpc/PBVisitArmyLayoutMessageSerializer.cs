/*
 * Moves the outer message through the shared ProtoFields helpers; its nested bodies have dedicated
 * serializer classes of their own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBVisitArmyLayoutMessage for DataModelSerializer.</summary>
    public static class PBVisitArmyLayoutMessageSerializer
    {
        public static global::rpc.PBVisitArmyLayoutMessage Read(global::rpc.PBVisitArmyLayoutMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBVisitArmyLayoutMessage(), protoReader);
        /// <summary>
        /// Passes obj straight on; unlike Read, no instance is created when obj is null.
        /// </summary>
        public static void Write(global::rpc.PBVisitArmyLayoutMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
