/*
 * Connects the PBMysterySummonMessage wrapper to ProtoFields without holding any state.
 */
namespace rpc
{
    /// <summary>Reads and writes PBMysterySummonMessage for DataModelSerializer.</summary>
    public static class PBMysterySummonMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new PBMysterySummonMessage, and ProtoFields.Read's result is
        /// returned.
        /// </summary>
        public static global::rpc.PBMysterySummonMessage Read(global::rpc.PBMysterySummonMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBMysterySummonMessage(), protoReader);
        /// <summary>
        /// Passes both arguments on unchanged.
        /// </summary>
        public static void Write(global::rpc.PBMysterySummonMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
