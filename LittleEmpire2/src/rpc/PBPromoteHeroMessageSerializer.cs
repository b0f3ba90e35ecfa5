/*
 * Reads and writes the PBPromoteHeroMessage envelope via ProtoFields, guarding against a null
 * target on read.
 */
namespace rpc
{
    /// <summary>Reads and writes PBPromoteHeroMessage for DataModelSerializer.</summary>
    public static class PBPromoteHeroMessageSerializer
    {
        /// <summary>
        /// A null obj is replaced by a new envelope whose four parts are all null, so
        /// ProtoFields.Read still receives an instance.
        /// </summary>
        public static global::rpc.PBPromoteHeroMessage Read(global::rpc.PBPromoteHeroMessage obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::rpc.PBPromoteHeroMessage(), protoReader);
        public static void Write(global::rpc.PBPromoteHeroMessage obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
