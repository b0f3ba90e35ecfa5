/*
 * Protobuf-net message modeling a two-level grid: the outer message holds a list of PBColumn, and
 * each PBColumn holds a list of PBCell. A column carries an int bonus and a bool bonusStatus
 * beside its cells, and each cell carries canAttack, destinyLevel, hp, icon, powerRank and a long
 * userId. Each of the three classes has its own extension store and its own tag numbering starting
 * at 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace view
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBViewAllianceWarLayout")]
    public partial class PBViewAllianceWarLayout : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Non-null from construction, so repeated tag 1 elements are appended to this list; an
        /// empty list means no columns were sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"columns")]
        public global::System.Collections.Generic.List<view.PBViewAllianceWarLayout.PBColumn> columns { get; set; } = new global::System.Collections.Generic.List<view.PBViewAllianceWarLayout.PBColumn>();

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBCell")]
        public partial class PBCell : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, Name=@"canAttack")]
            public bool canAttack { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"destinyLevel")]
            public int destinyLevel { get; set; }
            [global::ProtoBuf.ProtoMember(3, Name=@"hp")]
            public int hp { get; set; }
            [global::ProtoBuf.ProtoMember(4, Name=@"icon")]
            public int icon { get; set; }
            [global::ProtoBuf.ProtoMember(5, Name=@"powerRank")]
            public int powerRank { get; set; }
            /// <summary>
            /// Only 64-bit member of PBCell; its other numbers are 32-bit ints and canAttack is a
            /// bool.
            /// </summary>
            [global::ProtoBuf.ProtoMember(6, Name=@"userId")]
            public long userId { get; set; }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBColumn")]
        public partial class PBColumn : global::ProtoBuf.IExtensible
        {
            [global::ProtoBuf.ProtoMember(1, Name=@"bonus")]
            public int bonus { get; set; }
            [global::ProtoBuf.ProtoMember(2, Name=@"bonusStatus")]
            public bool bonusStatus { get; set; }
            /// <summary>
            /// Cells of this column in wire order; tag 3 here is independent of PBCell's own tag
            /// numbers.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name=@"cells")]
            public global::System.Collections.Generic.List<view.PBViewAllianceWarLayout.PBCell> cells { get; set; } = new global::System.Collections.Generic.List<view.PBViewAllianceWarLayout.PBCell>();

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Separate from the nested classes' stores: unknown fields of the outer message land here,
        /// not in a column or cell.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
