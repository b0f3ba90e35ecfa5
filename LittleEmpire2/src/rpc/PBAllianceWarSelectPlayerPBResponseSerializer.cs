/*
 * Serializer for the select-player response, which has no fields: a null obj is replaced by a new
 * instance before ProtoFields.Read, so the reader is never given null to fill.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarSelectPlayer.PBResponse for DataModelSerializer.</summary>
    public static class PBAllianceWarSelectPlayerPBResponseSerializer
    {
        public static global::rpc.PBAllianceWarSelectPlayer.PBResponse Read(global::rpc.PBAllianceWarSelectPlayer.PBResponse obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarSelectPlayer.PBResponse(), protoReader);
        public static void Write(global::rpc.PBAllianceWarSelectPlayer.PBResponse obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
