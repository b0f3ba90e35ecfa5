/*
 * Reads and writes the PBAllianceGetInstanceListMessage envelope through the shared ProtoFields
 * helper, supplying a new envelope when the caller has none.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceGetInstanceListMessage for DataModelSerializer.</summary>
    public static class PBAllianceGetInstanceListMessageSerializer
    {
        /// <summary>
        /// Null obj becomes a new envelope before ProtoFields.Read runs, so a caller can start from
        /// nothing.
        /// </summary>
        public static global::rpc.PBAllianceGetInstanceListMessage Read(global::rpc.PBAllianceGetInstanceListMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceGetInstanceListMessage(), protoReader);
        /// <summary>
        /// Forwards obj unchanged to ProtoFields.Write.
        /// </summary>
        public static void Write(global::rpc.PBAllianceGetInstanceListMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
