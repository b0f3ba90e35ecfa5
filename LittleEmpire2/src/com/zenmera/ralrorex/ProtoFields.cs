/*
 * Maps protobuf wire data onto contract classes by reflection over their [ProtoMember] properties,
 * so one routine serves every message type. FieldsOf builds each type's tag table once and caches
 * it. Read loops over field headers until the current message or sub-item ends. ReadValue and
 * WriteValue recurse into Read and Write for nested messages between StartSubItem and EndSubItem.
 * The property's type alone decides the encoding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using ProtoBuf;

namespace com.zenmera.ralrorex
{
    /// <summary>
    /// The field work of the per-type serializers and of ConfigSerializer: reads and writes the
    /// [ProtoMember] properties of a contract with ProtoReader and ProtoWriter. Nested messages go
    /// in sub-items, repeated fields as one entry per item, enums as their numbers. Fields that the
    /// contract does not declare are kept in its extension object and written back unchanged.
    /// </summary>
    public static class ProtoFields
    {
        /// <summary>
        /// One [ProtoMember] property: its tag, an optional companion bool property named
        /// &lt;property&gt;Specified, and the element type for List&lt;&gt; properties or the
        /// property's own type otherwise.
        /// </summary>
        sealed class Field
        {
            public int Number;
            public PropertyInfo Property, Specified;
            public Type ItemType;
            public bool Repeated;
        }

        /// <summary>
        /// Every access goes through the lock in FieldsOf, so each type's table is built at most
        /// once and then reused from any thread.
        /// </summary>
        static readonly Dictionary<Type, Field[]> cache = new Dictionary<Type, Field[]>();

        static Field[] FieldsOf(Type type)
        {
            lock (cache)
            {
                Field[] fields;
                if (cache.TryGetValue(type, out fields)) return fields;
                List<Field> list = new List<Field>();
                foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    ProtoMemberAttribute member = property.GetCustomAttribute<ProtoMemberAttribute>();
                    if (member == null) continue;
                    Type propertyType = property.PropertyType;
                    // Only a closed List<T> counts as repeated; any other property type is read
                    // and written as a single value.
                    bool repeated = propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(List<>);
                    // If there is no <name>Specified property, Specified stays null and Write
                    // treats the field as set whenever it is non-null.
                    list.Add(new Field { Number = member.Tag, Property = property, Repeated = repeated,
                        ItemType = repeated ? propertyType.GetGenericArguments()[0] : propertyType,
                        Specified = type.GetProperty(property.Name + "Specified") });
                }
                fields = list.ToArray();
                cache[type] = fields;
                return fields;
            }
        }

        /// <summary>Reads the fields of obj up to the end of its message or sub-item.</summary>
        public static T Read<T>(T obj, ProtoReader reader) where T : class
        {
            Field[] fields = FieldsOf(obj.GetType());
            int number;
            // ReadFieldHeader returns 0 at the end of the stream or of the sub-item opened by
            // ReadValue, which ends the loop.
            while ((number = reader.ReadFieldHeader()) > 0)
            {
                Field field = Array.Find(fields, f => f.Number == number);
                if (field == null)
                {
                    // Unknown tags are kept as extension data so that Write can re-emit them; on a
                    // type that is not IExtensible they are skipped and lost.
                    if (obj is IExtensible) reader.AppendExtensionData((IExtensible)obj);
                    else reader.SkipField();
                }
                else if (field.Repeated)
                {
                    IList list = (IList)field.Property.GetValue(obj);
                    // The list is created on the tag's first occurrence. Each occurrence adds one
                    // item, so a tag seen three times yields three items.
                    if (list == null) field.Property.SetValue(obj, list = (IList)Activator.CreateInstance(field.Property.PropertyType));
                    list.Add(ReadValue(field.ItemType, null, reader));
                }
                else
                {
                    // The current value is passed in so that a nested message seen twice merges
                    // into the same object, while a scalar is simply replaced.
                    field.Property.SetValue(obj, ReadValue(field.ItemType, field.Property.GetValue(obj), reader));
                }
            }
            return obj;
        }

        static object ReadValue(Type type, object current, ProtoReader reader)
        {
            // Enums travel as their Int32 number, and Enum.ToObject also accepts numbers that have
            // no named member.
            if (type.IsEnum) return Enum.ToObject(type, reader.ReadInt32());
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Int32: return reader.ReadInt32();
                case TypeCode.Int64: return reader.ReadInt64();
                case TypeCode.UInt32: return reader.ReadUInt32();
                case TypeCode.UInt64: return reader.ReadUInt64();
                case TypeCode.Boolean: return reader.ReadBoolean();
                case TypeCode.Single: return reader.ReadSingle();
                case TypeCode.Double: return reader.ReadDouble();
                case TypeCode.String: return reader.ReadString();
            }
            if (type == typeof(byte[])) return ProtoReader.AppendBytes(null, reader);
            // Any other type is read as a nested message. StartSubItem bounds the reader so the
            // recursive Read stops at the message's end, and EndSubItem must follow to resume the
            // outer message.
            SubItemToken token = ProtoReader.StartSubItem(reader);
            object value = Read(current ?? Activator.CreateInstance(type), reader);
            ProtoReader.EndSubItem(token, reader);
            return value;
        }

        /// <summary>Writes the set fields of obj, then the fields it kept from a read.</summary>
        public static void Write(object obj, ProtoWriter writer)
        {
            foreach (Field field in FieldsOf(obj.GetType()))
            {
                // A field that has a <name>Specified property is written only while that property
                // is true.
                if (field.Specified != null && !(bool)field.Specified.GetValue(obj)) continue;
                object value = field.Property.GetValue(obj);
                // Null values are omitted. Null list items are skipped, and every other item is
                // written under the same tag.
                if (value == null) continue;
                if (!field.Repeated) WriteValue(field.Number, field.ItemType, value, writer);
                else foreach (object item in (IList)value) if (item != null) WriteValue(field.Number, field.ItemType, item, writer);
            }
            // Unknown fields kept by Read are written after all declared ones.
            if (obj is IExtensible) ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
        }

        static void WriteValue(int number, Type type, object value, ProtoWriter writer)
        {
            // The wire type follows the type code. An enum counts as Int32 and is a Variant, as
            // are the other integer and bool cases. A float at tag 3 gets a Fixed32 header, and a
            // double gets Fixed64. Strings, byte[] and nested messages (TypeCode.Object) get a
            // length-delimited String header.
            TypeCode code = type.IsEnum ? TypeCode.Int32 : Type.GetTypeCode(type);
            WireType wireType = code == TypeCode.Single ? WireType.Fixed32 : code == TypeCode.Double ? WireType.Fixed64
                : code == TypeCode.String || code == TypeCode.Object ? WireType.String : WireType.Variant;
            ProtoWriter.WriteFieldHeader(number, wireType, writer);
            switch (code)
            {
                // Convert.ToInt32 accepts both a boxed int and a boxed enum value.
                case TypeCode.Int32: ProtoWriter.WriteInt32(Convert.ToInt32(value), writer); return;
                case TypeCode.Int64: ProtoWriter.WriteInt64((long)value, writer); return;
                case TypeCode.UInt32: ProtoWriter.WriteUInt32((uint)value, writer); return;
                case TypeCode.UInt64: ProtoWriter.WriteUInt64((ulong)value, writer); return;
                case TypeCode.Boolean: ProtoWriter.WriteBoolean((bool)value, writer); return;
                case TypeCode.Single: ProtoWriter.WriteSingle((float)value, writer); return;
                case TypeCode.Double: ProtoWriter.WriteDouble((double)value, writer); return;
                case TypeCode.String: ProtoWriter.WriteString((string)value, writer); return;
            }
            if (type == typeof(byte[])) { ProtoWriter.WriteBytes((byte[])value, writer); return; }
            // StartSubItem after the String header lets the writer emit the nested message's
            // length prefix when EndSubItem closes it.
            SubItemToken token = ProtoWriter.StartSubItem(value, writer);
            Write(value, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
}
