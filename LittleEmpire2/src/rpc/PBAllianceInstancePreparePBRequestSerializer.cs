/*
 * Routes reads and writes of the field-less PBAllianceInstancePrepare.PBRequest body through
 * ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceInstancePrepare.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceInstancePreparePBRequestSerializer
    {
        /// <summary>
        /// Passing null creates a new PBRequest to read into; passing an instance hands that same
        /// object to ProtoFields.Read.
        /// </summary>
        public static global::rpc.PBAllianceInstancePrepare.PBRequest Read(global::rpc.PBAllianceInstancePrepare.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceInstancePrepare.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceInstancePrepare.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
