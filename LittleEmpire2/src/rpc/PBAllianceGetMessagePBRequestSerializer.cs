/*
 * Reads and writes PBAllianceGetMessage.PBRequest through the shared ProtoFields helper, supplying
 * a target on read if none is given.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetMessage.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceGetMessagePBRequestSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBRequest, whose allianceId starts at 0, before reading.
        /// </summary>
        public static global::rpc.PBAllianceGetMessage.PBRequest Read(global::rpc.PBAllianceGetMessage.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetMessage.PBRequest(), protoReader);
        /// <summary>
        /// Forwards obj unchanged to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetMessage.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
