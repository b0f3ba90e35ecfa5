/*
 * Moves the outer envelope through ProtoFields, and on read creates it when the caller passes null
 * so that decoding always has a target.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstanceGetDropApps for DataModelSerializer.</summary>
    public static class PBAllianceInstanceGetDropAppsSerializer
    {
        /// <summary>
        /// The returned object is the one ProtoFields.Read returns for that target, either the
        /// caller's instance or the new one.
        /// </summary>
        public static global::rpc.PBAllianceInstanceGetDropApps Read(global::rpc.PBAllianceInstanceGetDropApps obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstanceGetDropApps(), protoReader);
        public static void Write(global::rpc.PBAllianceInstanceGetDropApps obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
