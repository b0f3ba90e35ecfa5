/*
 * Read passes ProtoFields.Read either the caller's instance record or, when that is null, a newly
 * built one, and returns its result. Write hands the object straight on.
 */
namespace view
{
    /// <summary>Reads and writes PBViewInstance for DataModelSerializer.</summary>
    public static class PBViewInstanceSerializer
    {
        public static global::view.PBViewInstance Read(global::view.PBViewInstance obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewInstance(), protoReader);
        public static void Write(global::view.PBViewInstance obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
