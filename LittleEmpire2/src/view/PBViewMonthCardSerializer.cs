/*
 * Forwards month-card objects to ProtoFields. Read builds a new PBViewMonthCard in place of a null
 * argument, while Write passes its argument on directly.
 */
namespace view
{
    /// <summary>Reads and writes PBViewMonthCard for DataModelSerializer.</summary>
    public static class PBViewMonthCardSerializer
    {
        public static global::view.PBViewMonthCard Read(global::view.PBViewMonthCard obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewMonthCard(), protoReader);
        public static void Write(global::view.PBViewMonthCard obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
