/*
 * Serializer for the select-player request: Read fills obj, or a new instance whose warLayout
 * starts null when obj is null, and Write forwards obj to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarSelectPlayer.PBRequest for DataModelSerializer.</summary>
    public static class PBAllianceWarSelectPlayerPBRequestSerializer
    {
        public static global::rpc.PBAllianceWarSelectPlayer.PBRequest Read(global::rpc.PBAllianceWarSelectPlayer.PBRequest obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarSelectPlayer.PBRequest(), protoReader);
        public static void Write(global::rpc.PBAllianceWarSelectPlayer.PBRequest obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
