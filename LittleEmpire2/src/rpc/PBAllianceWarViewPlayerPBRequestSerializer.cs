/*
 * Serializer for the view-player request: Read reuses a non-null obj or builds one with userId and
 * warId at 0, and Write forwards obj to ProtoFields as given.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarViewPlayer.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceWarViewPlayerPBRequestSerializer
    {
        public static global::rpc.PBAllianceWarViewPlayer.PBRequest Read(global::rpc.PBAllianceWarViewPlayer.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarViewPlayer.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceWarViewPlayer.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
