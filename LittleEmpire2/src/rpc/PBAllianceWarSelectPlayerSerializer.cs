/*
 * Serializer for the select-player envelope: Read reuses obj when it is present or builds a new
 * envelope, and Write passes obj and the writer to ProtoFields.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarSelectPlayer for DataModelSerializer.</summary>
    public static class PBAllianceWarSelectPlayerSerializer
    {
        public static global::rpc.PBAllianceWarSelectPlayer Read(global::rpc.PBAllianceWarSelectPlayer obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarSelectPlayer(), protoReader);
        public static void Write(global::rpc.PBAllianceWarSelectPlayer obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
