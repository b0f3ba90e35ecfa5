/*
 * Bridges the bag envelope to ProtoFields, with only a null check of its own.
 */
namespace rpc
{
    /// <summary>Reads and writes PBLevelUpBagMessage for DataModelSerializer.</summary>
    public static class PBLevelUpBagMessageSerializer
    {
        /// <summary>
        /// The new envelope made for null starts with all four members null.
        /// </summary>
        public static global::rpc.PBLevelUpBagMessage Read(global::rpc.PBLevelUpBagMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBLevelUpBagMessage(), protoReader);
        public static void Write(global::rpc.PBLevelUpBagMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
