/*
 * Converts the alliance red envelope status to and from a protobuf int32 using plain casts.
 */
namespace view
{
    /// <summary>Reads and writes PBViewRedEnvelopForAlliance.PBRedEnvelopForAllianceStatusType for DataModelSerializer.</summary>
    public static class PBViewRedEnvelopForAlliancePBRedEnvelopForAllianceStatusTypeSerializer
    {
        /// <summary>
        /// Ignores obj and casts the int read directly, so 2 becomes
        /// REDENVELOPE_FORALLIANCE_OPEN_SUCCESS and an undeclared 8 passes through as an unnamed
        /// value.
        /// </summary>
        public static global::view.PBViewRedEnvelopForAlliance.PBRedEnvelopForAllianceStatusType Read(global::view.PBViewRedEnvelopForAlliance.PBRedEnvelopForAllianceStatusType obj, global::ProtoBuf.ProtoReader protoReader)
            => (global::view.PBViewRedEnvelopForAlliance.PBRedEnvelopForAllianceStatusType)protoReader.ReadInt32();
        public static void Write(global::view.PBViewRedEnvelopForAlliance.PBRedEnvelopForAllianceStatusType obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::ProtoBuf.ProtoWriter.WriteInt32((int)obj, protoWriter);
    }
}
