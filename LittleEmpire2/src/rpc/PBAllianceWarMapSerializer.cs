/*
 * Reads and writes the PBAllianceWarMap envelope through ProtoFields with the given protobuf-net
 * reader or writer.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceWarMap for DataModelSerializer.</summary>
    public static class PBAllianceWarMapSerializer
    {
        /// <summary>
        /// When obj is null, a fresh envelope is created first.
        /// </summary>
        public static global::rpc.PBAllianceWarMap Read(global::rpc.PBAllianceWarMap obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceWarMap(), protoReader);
        /// <summary>
        /// Passes obj to ProtoFields.Write as given.
        /// </summary>
        public static void Write(global::rpc.PBAllianceWarMap obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
