/*
 * Protobuf contract for a user's technology levels: a list of nested PBViewTechLevel entries, each
 * pairing a type with a level, plus a keySpecified flag.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewUserTech")]
    public partial class PBViewUserTech : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// keySpecified is an ordinary serialized bool on tag 1, not a presence flag: no nullable
        /// backing field or getter in this class reads it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"keySpecified")]
        public bool keySpecified { get; set; }
        /// <summary>
        /// techLevel starts empty. The nested entries are separate messages whose tags 1 and 2 are
        /// numbered independently of the outer class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"techLevel")]
        public global::System.Collections.Generic.List<view.PBViewUserTech.PBViewTechLevel> techLevel { get; set; } = new global::System.Collections.Generic.List<view.PBViewUserTech.PBViewTechLevel>();

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewTechLevel")]
        public partial class PBViewTechLevel : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, Name=@"level")]
            public int level { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"type")]
            public int type { get; set; }

            /// <summary>
            /// The outer and nested classes each keep their own extension object, so undeclared
            /// fields are held per message.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
