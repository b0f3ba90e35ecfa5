/*
 * Static entry points that pass PBViewAllianceInstanceDropDistr messages to the generic
 * ProtoFields read and write helpers.
 */
namespace view
{
    /// <summary>Reads and writes PBViewAllianceInstanceDropDistr for DataModelSerializer.</summary>
    public static class PBViewAllianceInstanceDropDistrSerializer
    {
        /// <summary>
        /// A null obj is replaced with a new empty message first, so ProtoFields.Read always gets a
        /// non-null target; its return value is passed back.
        /// </summary>
        public static global::view.PBViewAllianceInstanceDropDistr Read(global::view.PBViewAllianceInstanceDropDistr obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewAllianceInstanceDropDistr(), protoReader);
        public static void Write(global::view.PBViewAllianceInstanceDropDistr obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
