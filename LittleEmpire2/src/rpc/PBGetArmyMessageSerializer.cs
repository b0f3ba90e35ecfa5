/*
 * Sends the PBGetArmyMessage envelope to ProtoFields for reading and writing.
 */
namespace rpc
{
    /// <summary>Reads and writes PBGetArmyMessage for DataModelSerializer.</summary>
    public static class PBGetArmyMessageSerializer
    {
        /// <summary>
        /// If obj is null, a new envelope is made before ProtoFields.Read fills it, and that result
        /// is returned.
        /// </summary>
        public static global::rpc.PBGetArmyMessage Read(global::rpc.PBGetArmyMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBGetArmyMessage(), protoReader);
        /// <summary>
        /// The envelope goes to ProtoFields.Write untouched.
        /// </summary>
        public static void Write(global::rpc.PBGetArmyMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
