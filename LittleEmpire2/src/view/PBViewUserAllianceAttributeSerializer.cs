/*
 * Read decodes a PBViewUserAllianceAttribute into the caller's instance, or into a new one when
 * obj is null, returning the result of ProtoFields.Read; Write forwards unchanged to
 * ProtoFields.Write.
 */
namespace view
{
    /// <summary>Reads and writes PBViewUserAllianceAttribute for DataModelSerializer.</summary>
    public static class PBViewUserAllianceAttributeSerializer
    {
        public static global::view.PBViewUserAllianceAttribute Read(global::view.PBViewUserAllianceAttribute obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewUserAllianceAttribute(), protoReader);
        public static void Write(global::view.PBViewUserAllianceAttribute obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
