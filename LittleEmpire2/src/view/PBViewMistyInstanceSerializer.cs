/*
 * Routes misty instance objects through ProtoFields. Read replaces a null argument with a new
 * PBViewMistyInstance and returns the call's result. Write forwards its argument as is.
 */
namespace view
{
    /// <summary>Reads and writes PBViewMistyInstance for DataModelSerializer.</summary>
    public static class PBViewMistyInstanceSerializer
    {
        public static global::view.PBViewMistyInstance Read(global::view.PBViewMistyInstance obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewMistyInstance(), protoReader);
        public static void Write(global::view.PBViewMistyInstance obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
