/*
 * Static pass-throughs that bind the ProtoFields helpers to the deny envelope.
 */
namespace rpc
{
    /// <summary>Reads and writes PBAllianceDenyRequestMessage for DataModelSerializer.</summary>
    public static class PBAllianceDenyRequestMessageSerializer
    {
        /// <summary>
        /// Replaces a null obj with a new envelope, then returns whatever ProtoFields.Read yields.
        /// </summary>
        public static global::rpc.PBAllianceDenyRequestMessage Read(global::rpc.PBAllianceDenyRequestMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBAllianceDenyRequestMessage(), protoReader);
        /// <summary>
        /// The envelope and its nested members are passed as given.
        /// </summary>
        public static void Write(global::rpc.PBAllianceDenyRequestMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
