/*
 * Routes layout objects through ProtoFields. Read swaps a null argument for a new PBViewLayout and
 * returns the call's result. Write passes its argument on unchanged.
 */
namespace view
{
    /// <summary>Reads and writes PBViewLayout for DataModelSerializer.</summary>
    public static class PBViewLayoutSerializer
    {
        public static global::view.PBViewLayout Read(global::view.PBViewLayout obj, global::ProtoBuf.ProtoReader protoReader)
            => global::com.zenmera.ralrorex.ProtoFields.Read(obj ?? new global::view.PBViewLayout(), protoReader);
        public static void Write(global::view.PBViewLayout obj, global::ProtoBuf.ProtoWriter protoWriter)
            => global::com.zenmera.ralrorex.ProtoFields.Write(obj, protoWriter);
    }
}
