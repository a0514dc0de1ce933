/*
 * Defines the message classes nested in Protocol, which turn objects into protobuf wire bytes and
 * back through Spark.ProtoBuf's ProtoWriter and ProtoReader, and render themselves as JSON-style
 * text. Most classes share one pattern. GetBytes passes the instance's fields to the static
 * Encode, Decode walks field headers and fills a new or supplied instance, and Clone chains the
 * two, so a copy is a full byte round trip. Scalar fields note which ones arrived during decoding
 * in a private bit mask that the Has methods read, while a list field counts as present whenever
 * it is non-empty. Lists of nested types store each element's own GetBytes output as a
 * length-delimited field and rebuild it with that element type's Decode.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Spark;
using Spark.ProtoBuf;

namespace Example {
    public partial class Protocol {
        /// <summary>
        /// Message with one repeated int field, number 1. It keeps no presence bits; the list's
        /// contents are the whole state.
        /// </summary>
        public class S_Gate_checkResult {
            /// <summary>
            /// The list is readonly, so Decode(data, msg) can only add to it. Decoding into an
            /// instance that already holds values appends the new ones after the old, and a caller
            /// reusing an instance must clear the list first.
            /// </summary>
            public readonly List<int> recordId = new List<int>();

            public S_Gate_checkResult() {
            }

            /// <summary>
            /// Presence is inferred from the count, so a message where field 1 never arrived and
            /// one whose list was emptied both report false.
            /// </summary>
            public bool HasRecordId() {
                return recordId.Count > 0;
            }

            public byte[] GetBytes() {
                return Encode(recordId);
            }

            /// <summary>
            /// The copy is built by decoding this instance's encoded bytes, so it gets its own list
            /// with the same values in the same order.
            /// </summary>
            public S_Gate_checkResult Clone() {
                return Decode(GetBytes());
            }

            /// <summary>
            /// Convenience overload that decodes into a fresh instance, so the result holds only
            /// what the buffer contains.
            /// </summary>
            public static S_Gate_checkResult Decode(byte[] data) {
                return Decode(data, new S_Gate_checkResult());
            }

            /// <summary>
            /// Reads field headers until TryReadFieldHeader reports no more. Each header is split
            /// into a field number (the upper bits) and a wire type (the low three bits). For
            /// example, header 8 gives field 1 with wire type 0 (varint).
            /// </summary>
            public static S_Gate_checkResult Decode(byte[] data, S_Gate_checkResult msg) {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag)) {
                    // Shifting off the three wire-type bits leaves the field number: 8 >> 3 = 1,
                    // 16 >> 3 = 2, 24 >> 3 = 3.
                    uint field = tag >> 3;
                    switch (field) {
                    // Each field-1 header adds one element, so the list keeps the order in which
                    // values appear in the buffer.
                    case 1: msg.recordId.Add(reader.ReadInt32()); break;
                    // Unrecognised field numbers are stepped over according to their wire type,
                    // which keeps the reader aligned so that later field-1 entries in the same
                    // buffer still decode.
                    default: reader.Skip((WireType)(tag & 7)); break;
                    }
                }
                return msg;
            }

            /// <summary>
            /// Writes every element as its own header-plus-varint pair with header 8, which is (1
            /// &lt;&lt; 3) | 0. For [3, 7] the output is header 8, value 3, header 8, value 7. A
            /// null or empty list writes no fields at all.
            /// </summary>
            public static byte[] Encode(List<int> recordId) {
                ProtoWriter writer = new ProtoWriter();
                if (recordId != null && recordId.Count > 0) {
                    foreach (var value in recordId) {
                        writer.WriteUInt32(8);
                        writer.WriteInt32(value);
                    }
                }
                return writer.GetBytes();
            }

            public override string ToString() {
                // Builds the text by appending a comma after each piece and trimming the last one.
                // For [3, 7] the steps are `{"recordId":[3,7,` then `{"recordId":[3,7` then
                // `{"recordId":[3,7],` then `{"recordId":[3,7]` and finally `{"recordId":[3,7]}`.
                var str = new StringBuilder("{");
                if (HasRecordId()) {
                    str.Append("\"recordId\":[");
                    foreach (var item in recordId) {
                        str.Append(item.ToString()).Append(",");
                    }
                    // HasRecordId guarantees the loop appended at least one "item," pair, so the
                    // character removed here is an element's comma, never the opening bracket.
                    str.Remove(str.Length - 1, 1).Append("],");
                }
                // The length check stops the opening brace from being removed when nothing was
                // appended, so an empty message prints as {}.
                if (str.Length > 1) str.Remove(str.Length - 1, 1);
                return str.Append("}").ToString();
            }
        }
        /// <summary>
        /// Request-style message with a single string field, number 1, whose presence is tracked by
        /// bit 0x1.
        /// </summary>
        public class C_Gate_lottery {
            /// <summary>
            /// Only Decode sets this bit. Assigning recordId directly leaves HasRecordId false, and
            /// ToString then omits the field until the instance has gone through Decode or Clone.
            /// </summary>
            [NonSerialized] private uint m_Flag0;
            public string recordId = string.Empty;

            public C_Gate_lottery() {
            }

            /// <summary>
            /// Reports whether a field-1 entry was seen during decoding, not whether recordId
            /// differs from its empty default.
            /// </summary>
            public bool HasRecordId() {
                return (m_Flag0 & 0x1) != 0;
            }

            public byte[] GetBytes() {
                return Encode(recordId);
            }

            /// <summary>
            /// Encode always writes field 1, so the copy always reports HasRecordId true, even when
            /// this instance did not.
            /// </summary>
            public C_Gate_lottery Clone() {
                return Decode(GetBytes());
            }

            public static C_Gate_lottery Decode(byte[] data) {
                return Decode(data, new C_Gate_lottery());
            }

            public static C_Gate_lottery Decode(byte[] data, C_Gate_lottery msg) {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag)) {
                    uint field = tag >> 3;
                    switch (field) {
                    // The bit is set before the value is read. If field 1 appears more than once,
                    // each read overwrites recordId and the last one is kept.
                    case 1: msg.m_Flag0 |= 0x1; msg.recordId = reader.ReadString(); break;
                    default: reader.Skip((WireType)(tag & 7)); break;
                    }
                }
                return msg;
            }

            /// <summary>
            /// Header 10 is (1 &lt;&lt; 3) | 2, field 1 with the length-delimited wire type. It is
            /// written unconditionally, so even the empty default string goes on the wire.
            /// </summary>
            public static byte[] Encode(string recordId) {
                ProtoWriter writer = new ProtoWriter();
                writer.WriteUInt32(10);
                writer.WriteString(recordId);
                return writer.GetBytes();
            }

            public override string ToString() {
                var str = new StringBuilder("{");
                if (HasRecordId()) {
                    // The string passes through JSON.Stringify instead of being appended raw,
                    // whereas numeric fields elsewhere use their plain ToString.
                    str.Append("\"recordId\":").Append(JSON.Stringify(recordId)).Append(",");
                }
                if (str.Length > 1) str.Remove(str.Length - 1, 1);
                return str.Append("}").ToString();
            }
        }
        /// <summary>
        /// Same single-string layout as C_Gate_lottery, with field 1 named trophies and presence
        /// held in bit 0x1.
        /// </summary>
        public class S_Gate_lottery {
            /// <summary>
            /// Bit 0x1 is set only when Decode meets field 1, so direct assignment to trophies does
            /// not mark it present.
            /// </summary>
            [NonSerialized] private uint m_Flag0;
            public string trophies = string.Empty;

            public S_Gate_lottery() {
            }

            public bool HasTrophies() {
                return (m_Flag0 & 0x1) != 0;
            }

            public byte[] GetBytes() {
                return Encode(trophies);
            }

            /// <summary>
            /// The copy always has HasTrophies true, because Encode writes field 1 whether or not
            /// this instance saw it.
            /// </summary>
            public S_Gate_lottery Clone() {
                return Decode(GetBytes());
            }

            public static S_Gate_lottery Decode(byte[] data) {
                return Decode(data, new S_Gate_lottery());
            }

            public static S_Gate_lottery Decode(byte[] data, S_Gate_lottery msg) {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag)) {
                    uint field = tag >> 3;
                    switch (field) {
                    // Repeated field-1 entries overwrite one another, and the last string read is
                    // kept.
                    case 1: msg.m_Flag0 |= 0x1; msg.trophies = reader.ReadString(); break;
                    default: reader.Skip((WireType)(tag & 7)); break;
                    }
                }
                return msg;
            }

            /// <summary>
            /// Writes header 10 followed by the string, with no presence check, so an empty
            /// trophies string is still encoded.
            /// </summary>
            public static byte[] Encode(string trophies) {
                ProtoWriter writer = new ProtoWriter();
                writer.WriteUInt32(10);
                writer.WriteString(trophies);
                return writer.GetBytes();
            }

            public override string ToString() {
                var str = new StringBuilder("{");
                if (HasTrophies()) {
                    str.Append("\"trophies\":").Append(JSON.Stringify(trophies)).Append(",");
                }
                if (str.Length > 1) str.Remove(str.Length - 1, 1);
                return str.Append("}").ToString();
            }
        }
        /// <summary>
        /// Message with a single int field, number 1, sent as a varint, whose presence is tracked
        /// by bit 0x1.
        /// </summary>
        public class C_Gate_mopUp {
            [NonSerialized] private uint m_Flag0;
            /// <summary>
            /// Defaults to 0. Encode still writes it, so a fresh instance encodes as header 8
            /// followed by the varint 0.
            /// </summary>
            public int id;

            public C_Gate_mopUp() {
            }

            /// <summary>
            /// True only after Decode has read field 1. A value set by hand does not turn it on.
            /// </summary>
            public bool HasId() {
                return (m_Flag0 & 0x1) != 0;
            }

            public byte[] GetBytes() {
                return Encode(id);
            }

            public C_Gate_mopUp Clone() {
                return Decode(GetBytes());
            }

            public static C_Gate_mopUp Decode(byte[] data) {
                return Decode(data, new C_Gate_mopUp());
            }

            public static C_Gate_mopUp Decode(byte[] data, C_Gate_mopUp msg) {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag)) {
                    uint field = tag >> 3;
                    switch (field) {
                    // Reads the varint as a 32-bit int. The last field-1 entry in the buffer
                    // decides the final id.
                    case 1: msg.m_Flag0 |= 0x1; msg.id = reader.ReadInt32(); break;
                    default: reader.Skip((WireType)(tag & 7)); break;
                    }
                }
                return msg;
            }

            public static byte[] Encode(int id) {
                ProtoWriter writer = new ProtoWriter();
                // Header 8 is (1 << 3) | 0, field 1 with the varint wire type.
                writer.WriteUInt32(8);
                writer.WriteInt32(id);
                return writer.GetBytes();
            }

            public override string ToString() {
                var str = new StringBuilder("{");
                if (HasId()) {
                    // The number is appended unquoted, so id 5 prints as {"id":5}.
                    str.Append("\"id\":").Append(id.ToString()).Append(",");
                }
                if (str.Length > 1) str.Remove(str.Length - 1, 1);
                return str.Append("}").ToString();
            }
        }
        /// <summary>
        /// Same single-string layout as S_Gate_lottery, with field 1 named trophies tracked by bit
        /// 0x1.
        /// </summary>
        public class S_Gate_mopUp {
            [NonSerialized] private uint m_Flag0;
            public string trophies = string.Empty;

            public S_Gate_mopUp() {
            }

            public bool HasTrophies() {
                return (m_Flag0 & 0x1) != 0;
            }

            public byte[] GetBytes() {
                return Encode(trophies);
            }

            public S_Gate_mopUp Clone() {
                // As with the other flagged messages, the copy reports HasTrophies true because
                // field 1 is always encoded.
                return Decode(GetBytes());
            }

            public static S_Gate_mopUp Decode(byte[] data) {
                return Decode(data, new S_Gate_mopUp());
            }

            public static S_Gate_mopUp Decode(byte[] data, S_Gate_mopUp msg) {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag)) {
                    uint field = tag >> 3;
                    switch (field) {
                    // The flag bit is OR-ed in, so decoding a second buffer into the same instance
                    // keeps it set even if that buffer lacks field 1.
                    case 1: msg.m_Flag0 |= 0x1; msg.trophies = reader.ReadString(); break;
                    default: reader.Skip((WireType)(tag & 7)); break;
                    }
                }
                return msg;
            }

            /// <summary>
            /// Writes header 10 followed by the string, for field 1 length-delimited, regardless of
            /// the presence bit.
            /// </summary>
            public static byte[] Encode(string trophies) {
                ProtoWriter writer = new ProtoWriter();
                writer.WriteUInt32(10);
                writer.WriteString(trophies);
                return writer.GetBytes();
            }

            public override string ToString() {
                var str = new StringBuilder("{");
                if (HasTrophies()) {
                    str.Append("\"trophies\":").Append(JSON.Stringify(trophies)).Append(",");
                }
                if (str.Length > 1) str.Remove(str.Length - 1, 1);
                return str.Append("}").ToString();
            }
        }
        /// <summary>
        /// Has no fields of its own. It encodes to an empty array and decodes by skipping
        /// everything, and it serves as the enclosing scope for the nested Data type.
        /// </summary>
        public class Hero {

            public Hero() {
            }


            public byte[] GetBytes() {
                return Encode();
            }

            public Hero Clone() {
                return Decode(GetBytes());
            }

            public static Hero Decode(byte[] data) {
                return Decode(data, new Hero());
            }

            public static Hero Decode(byte[] data, Hero msg) {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag)) {
                    uint field = tag >> 3;
                    switch (field) {
                    // The switch has only a default branch, so every field in the buffer is
                    // skipped and any input yields a blank Hero.
                    default: reader.Skip((WireType)(tag & 7)); break;
                    }
                }
                return msg;
            }

            public static byte[] Encode() {
                // An empty array is itself a valid encoding with no fields, so Clone's round trip
                // decodes it without reading a header.
                return new byte[0];
            }

            public override string ToString() {
                // Nothing is ever appended, so the length check never fires and the result is
                // always {}.
                var str = new StringBuilder("{");
                if (str.Length > 1) str.Remove(str.Length - 1, 1);
                return str.Append("}").ToString();
            }

            /// <summary>
            /// Two-field record: a string id as field 1 and an int heroId as field 2, with presence
            /// bits 0x1 and 0x2. It travels inside S_User_getHeroes as a length-delimited element.
            /// </summary>
            public class Data {
                /// <summary>
                /// Bit 0x1 marks id and bit 0x2 marks heroId. Each bit is set only by Decode, so
                /// the two fields can be present independently.
                /// </summary>
                [NonSerialized] private uint m_Flag0;
                public string id = string.Empty;
                public int heroId;

                public Data() {
                }

                public bool HasId() {
                    return (m_Flag0 & 0x1) != 0;
                }

                public bool HasHeroId() {
                    return (m_Flag0 & 0x2) != 0;
                }

                public byte[] GetBytes() {
                    return Encode(id, heroId);
                }

                public Data Clone() {
                    return Decode(GetBytes());
                }

                public static Data Decode(byte[] data) {
                    return Decode(data, new Data());
                }

                /// <summary>
                /// Fields are matched by number, not by position, so a buffer holding heroId before
                /// id still fills both and sets both bits.
                /// </summary>
                public static Data Decode(byte[] data, Data msg) {
                    uint tag = 0;
                    ProtoReader reader = new ProtoReader(data);
                    while (reader.TryReadFieldHeader(out tag)) {
                        uint field = tag >> 3;
                        switch (field) {
                        case 1: msg.m_Flag0 |= 0x1; msg.id = reader.ReadString(); break;
                        case 2: msg.m_Flag0 |= 0x2; msg.heroId = reader.ReadInt32(); break;
                        default: reader.Skip((WireType)(tag & 7)); break;
                        }
                    }
                    return msg;
                }

                /// <summary>
                /// Writes header 10 (field 1, length-delimited) with the string, then header 16,
                /// which is (2 &lt;&lt; 3) | 0 (field 2, varint), with the int. Both are written
                /// unconditionally.
                /// </summary>
                public static byte[] Encode(string id, int heroId) {
                    ProtoWriter writer = new ProtoWriter();
                    writer.WriteUInt32(10);
                    writer.WriteString(id);
                    writer.WriteUInt32(16);
                    writer.WriteInt32(heroId);
                    return writer.GetBytes();
                }

                /// <summary>
                /// Only flagged fields are printed. After decoding a buffer with just heroId 4, the
                /// output is {"heroId":4}. With both fields it is {"id":…,"heroId":4}, where id is
                /// in the form JSON.Stringify produces.
                /// </summary>
                public override string ToString() {
                    var str = new StringBuilder("{");
                    if (HasId()) {
                        str.Append("\"id\":").Append(JSON.Stringify(id)).Append(",");
                    }
                    if (HasHeroId()) {
                        str.Append("\"heroId\":").Append(heroId.ToString()).Append(",");
                    }
                    if (str.Length > 1) str.Remove(str.Length - 1, 1);
                    return str.Append("}").ToString();
                }
            }
        }
        /// <summary>
        /// Message with no fields. Its bytes are an empty array and decoding ignores whatever the
        /// buffer holds.
        /// </summary>
        public class C_Hero_getHeroes {

            public C_Hero_getHeroes() {
            }


            public byte[] GetBytes() {
                return Encode();
            }

            public C_Hero_getHeroes Clone() {
                return Decode(GetBytes());
            }

            public static C_Hero_getHeroes Decode(byte[] data) {
                return Decode(data, new C_Hero_getHeroes());
            }

            public static C_Hero_getHeroes Decode(byte[] data, C_Hero_getHeroes msg) {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag)) {
                    uint field = tag >> 3;
                    switch (field) {
                    default: reader.Skip((WireType)(tag & 7)); break;
                    }
                }
                return msg;
            }

            public static byte[] Encode() {
                return new byte[0];
            }

            public override string ToString() {
                var str = new StringBuilder("{");
                if (str.Length > 1) str.Remove(str.Length - 1, 1);
                return str.Append("}").ToString();
            }
        }
        /// <summary>
        /// Message whose only field is a repeated field 1 of nested Hero.Data records, each stored
        /// length-delimited.
        /// </summary>
        public class S_User_getHeroes {
            /// <summary>
            /// Readonly like the other list fields, so decoding into an existing instance appends
            /// heroes after any already present.
            /// </summary>
            public readonly List<Hero.Data> heroes = new List<Hero.Data>();

            public S_User_getHeroes() {
            }

            public bool HasHeroes() {
                return heroes.Count > 0;
            }

            public byte[] GetBytes() {
                return Encode(heroes);
            }

            public S_User_getHeroes Clone() {
                return Decode(GetBytes());
            }

            public static S_User_getHeroes Decode(byte[] data) {
                return Decode(data, new S_User_getHeroes());
            }

            public static S_User_getHeroes Decode(byte[] data, S_User_getHeroes msg) {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag)) {
                    uint field = tag >> 3;
                    switch (field) {
                    // ReadBytes takes one length-delimited payload, and Hero.Data.Decode turns it
                    // into a separate record. Each element's presence bits therefore reflect only
                    // the fields inside its own payload.
                    case 1: msg.heroes.Add(Hero.Data.Decode(reader.ReadBytes())); break;
                    default: reader.Skip((WireType)(tag & 7)); break;
                    }
                }
                return msg;
            }

            /// <summary>
            /// Each element's own GetBytes output is written as the payload of a header-10 entry,
            /// so every hero becomes its own field-1 occurrence. A null element would throw
            /// NullReferenceException at value.GetBytes(), so elements must be non-null.
            /// </summary>
            public static byte[] Encode(List<Hero.Data> heroes) {
                ProtoWriter writer = new ProtoWriter();
                if (heroes != null && heroes.Count > 0) {
                    foreach (var value in heroes) {
                        writer.WriteUInt32(10);
                        writer.WriteBytes(value.GetBytes());
                    }
                }
                return writer.GetBytes();
            }

            public override string ToString() {
                var str = new StringBuilder("{");
                if (HasHeroes()) {
                    str.Append("\"heroes\":[");
                    foreach (var item in heroes) {
                        // Each element's ToString already yields an object in braces, so the list
                        // prints as {"heroes":[{…},{…}]}, with the comma trimming working as in
                        // S_Gate_checkResult.
                        str.Append(item.ToString()).Append(",");
                    }
                    str.Remove(str.Length - 1, 1).Append("],");
                }
                if (str.Length > 1) str.Remove(str.Length - 1, 1);
                return str.Append("}").ToString();
            }
        }
        /// <summary>
        /// Another field-less container. It encodes to an empty array, and its purpose in this file
        /// is to scope the nested Info record.
        /// </summary>
        public class Item {

            public Item() {
            }


            public byte[] GetBytes() {
                return Encode();
            }

            public Item Clone() {
                return Decode(GetBytes());
            }

            public static Item Decode(byte[] data) {
                return Decode(data, new Item());
            }

            public static Item Decode(byte[] data, Item msg) {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag)) {
                    uint field = tag >> 3;
                    switch (field) {
                    // Every field is skipped, so decoding any buffer returns a blank Item.
                    default: reader.Skip((WireType)(tag & 7)); break;
                    }
                }
                return msg;
            }

            public static byte[] Encode() {
                return new byte[0];
            }

            public override string ToString() {
                var str = new StringBuilder("{");
                if (str.Length > 1) str.Remove(str.Length - 1, 1);
                return str.Append("}").ToString();
            }

            /// <summary>
            /// Three-int record with id, itemId and num as fields 1, 2 and 3, tracked by bits 0x1,
            /// 0x2 and 0x4. S_Item_main carries it as length-delimited elements.
            /// </summary>
            public class Info {
                /// <summary>
                /// Each field owns one bit: 0x1 is id, 0x2 is itemId and 0x4 is num. A mask of 0x5
                /// means that only id and num were decoded.
                /// </summary>
                [NonSerialized] private uint m_Flag0;
                public int id;
                public int itemId;
                public int num;

                public Info() {
                }

                public bool HasId() {
                    return (m_Flag0 & 0x1) != 0;
                }

                public bool HasItemId() {
                    return (m_Flag0 & 0x2) != 0;
                }

                public bool HasNum() {
                    return (m_Flag0 & 0x4) != 0;
                }

                public byte[] GetBytes() {
                    return Encode(id, itemId, num);
                }

                public Info Clone() {
                    return Decode(GetBytes());
                }

                public static Info Decode(byte[] data) {
                    return Decode(data, new Info());
                }

                public static Info Decode(byte[] data, Info msg) {
                    uint tag = 0;
                    ProtoReader reader = new ProtoReader(data);
                    while (reader.TryReadFieldHeader(out tag)) {
                        uint field = tag >> 3;
                        switch (field) {
                        case 1: msg.m_Flag0 |= 0x1; msg.id = reader.ReadInt32(); break;
                        case 2: msg.m_Flag0 |= 0x2; msg.itemId = reader.ReadInt32(); break;
                        case 3: msg.m_Flag0 |= 0x4; msg.num = reader.ReadInt32(); break;
                        default: reader.Skip((WireType)(tag & 7)); break;
                        }
                    }
                    return msg;
                }

                /// <summary>
                /// Writes headers 8, 16 and 24, each field number shifted left three bits with wire
                /// type 0. For example, 24 = (3 &lt;&lt; 3) | 0. All three values are written even
                /// when they are 0 or were never decoded.
                /// </summary>
                public static byte[] Encode(int id, int itemId, int num) {
                    ProtoWriter writer = new ProtoWriter();
                    writer.WriteUInt32(8);
                    writer.WriteInt32(id);
                    writer.WriteUInt32(16);
                    writer.WriteInt32(itemId);
                    writer.WriteUInt32(24);
                    writer.WriteInt32(num);
                    return writer.GetBytes();
                }

                /// <summary>
                /// Fields print in number order and only when flagged. Id 2, itemId 9 and num 1,
                /// all decoded, give {"id":2,"itemId":9,"num":1}.
                /// </summary>
                public override string ToString() {
                    var str = new StringBuilder("{");
                    if (HasId()) {
                        str.Append("\"id\":").Append(id.ToString()).Append(",");
                    }
                    if (HasItemId()) {
                        str.Append("\"itemId\":").Append(itemId.ToString()).Append(",");
                    }
                    if (HasNum()) {
                        str.Append("\"num\":").Append(num.ToString()).Append(",");
                    }
                    if (str.Length > 1) str.Remove(str.Length - 1, 1);
                    return str.Append("}").ToString();
                }
            }
        }
        /// <summary>
        /// Empty message. GetBytes returns a zero-length array and Decode discards every field.
        /// </summary>
        public class C_Item_main {

            public C_Item_main() {
            }


            public byte[] GetBytes() {
                return Encode();
            }

            public C_Item_main Clone() {
                return Decode(GetBytes());
            }

            public static C_Item_main Decode(byte[] data) {
                return Decode(data, new C_Item_main());
            }

            public static C_Item_main Decode(byte[] data, C_Item_main msg) {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag)) {
                    uint field = tag >> 3;
                    switch (field) {
                    default: reader.Skip((WireType)(tag & 7)); break;
                    }
                }
                return msg;
            }

            public static byte[] Encode() {
                return new byte[0];
            }

            public override string ToString() {
                var str = new StringBuilder("{");
                if (str.Length > 1) str.Remove(str.Length - 1, 1);
                return str.Append("}").ToString();
            }
        }
        /// <summary>
        /// Message holding a repeated field 1 of Item.Info records, each nested as a
        /// length-delimited payload.
        /// </summary>
        public class S_Item_main {
            /// <summary>
            /// Readonly, so Decode(data, msg) adds to the existing entries instead of replacing
            /// them.
            /// </summary>
            public readonly List<Item.Info> items = new List<Item.Info>();

            public S_Item_main() {
            }

            public bool HasItems() {
                return items.Count > 0;
            }

            public byte[] GetBytes() {
                return Encode(items);
            }

            public S_Item_main Clone() {
                return Decode(GetBytes());
            }

            public static S_Item_main Decode(byte[] data) {
                return Decode(data, new S_Item_main());
            }

            public static S_Item_main Decode(byte[] data, S_Item_main msg) {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag)) {
                    uint field = tag >> 3;
                    switch (field) {
                    // Each field-1 payload is decoded on its own as an Item.Info, so the presence
                    // bits of one entry do not carry over to the next.
                    case 1: msg.items.Add(Item.Info.Decode(reader.ReadBytes())); break;
                    default: reader.Skip((WireType)(tag & 7)); break;
                    }
                }
                return msg;
            }

            /// <summary>
            /// A null or empty list produces no fields. Otherwise each Info's bytes are written as
            /// a separate header-10 entry, and each element must be non-null.
            /// </summary>
            public static byte[] Encode(List<Item.Info> items) {
                ProtoWriter writer = new ProtoWriter();
                if (items != null && items.Count > 0) {
                    foreach (var value in items) {
                        writer.WriteUInt32(10);
                        writer.WriteBytes(value.GetBytes());
                    }
                }
                return writer.GetBytes();
            }

            public override string ToString() {
                var str = new StringBuilder("{");
                if (HasItems()) {
                    str.Append("\"items\":[");
                    foreach (var item in items) {
                        str.Append(item.ToString()).Append(",");
                    }
                    // The loop always adds at least one "{…}," piece here, so removing the last
                    // character strips an element's comma before the bracket is closed.
                    str.Remove(str.Length - 1, 1).Append("],");
                }
                if (str.Length > 1) str.Remove(str.Length - 1, 1);
                return str.Append("}").ToString();
            }
        }
        /// <summary>
        /// Single-int message with id as field 1 (varint), tracked by bit 0x1. Its layout matches
        /// C_Gate_mopUp.
        /// </summary>
        public class C_Item_combine {
            [NonSerialized] private uint m_Flag0;
            public int id;

            public C_Item_combine() {
            }

            public bool HasId() {
                return (m_Flag0 & 0x1) != 0;
            }

            public byte[] GetBytes() {
                return Encode(id);
            }

            public C_Item_combine Clone() {
                // Because Encode always writes field 1, the copy reports HasId true even if this
                // instance was built by hand.
                return Decode(GetBytes());
            }

            public static C_Item_combine Decode(byte[] data) {
                return Decode(data, new C_Item_combine());
            }

            public static C_Item_combine Decode(byte[] data, C_Item_combine msg) {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag)) {
                    uint field = tag >> 3;
                    switch (field) {
                    // The last field-1 value in the buffer wins, and the flag stays set once any
                    // occurrence has been seen.
                    case 1: msg.m_Flag0 |= 0x1; msg.id = reader.ReadInt32(); break;
                    default: reader.Skip((WireType)(tag & 7)); break;
                    }
                }
                return msg;
            }

            public static byte[] Encode(int id) {
                ProtoWriter writer = new ProtoWriter();
                writer.WriteUInt32(8);
                writer.WriteInt32(id);
                return writer.GetBytes();
            }

            public override string ToString() {
                var str = new StringBuilder("{");
                if (HasId()) {
                    str.Append("\"id\":").Append(id.ToString()).Append(",");
                }
                if (str.Length > 1) str.Remove(str.Length - 1, 1);
                return str.Append("}").ToString();
            }
        }
        /// <summary>
        /// Three-int message with id, num and objId as fields 1, 2 and 3, tracked by bits 0x1, 0x2
        /// and 0x4.
        /// </summary>
        public class C_Item_useItem {
            [NonSerialized] private uint m_Flag0;
            public int id;
            public int num;
            public int objId;

            public C_Item_useItem() {
            }

            public bool HasId() {
                return (m_Flag0 & 0x1) != 0;
            }

            public bool HasNum() {
                return (m_Flag0 & 0x2) != 0;
            }

            public bool HasObjId() {
                return (m_Flag0 & 0x4) != 0;
            }

            public byte[] GetBytes() {
                // The arguments are passed in field-number order, matching the headers Encode
                // writes.
                return Encode(id, num, objId);
            }

            public C_Item_useItem Clone() {
                return Decode(GetBytes());
            }

            public static C_Item_useItem Decode(byte[] data) {
                return Decode(data, new C_Item_useItem());
            }

            public static C_Item_useItem Decode(byte[] data, C_Item_useItem msg) {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag)) {
                    uint field = tag >> 3;
                    switch (field) {
                    // Each case sets its own bit before reading, so a buffer holding only field 3
                    // leaves HasId and HasNum false while objId is filled.
                    case 1: msg.m_Flag0 |= 0x1; msg.id = reader.ReadInt32(); break;
                    case 2: msg.m_Flag0 |= 0x2; msg.num = reader.ReadInt32(); break;
                    case 3: msg.m_Flag0 |= 0x4; msg.objId = reader.ReadInt32(); break;
                    default: reader.Skip((WireType)(tag & 7)); break;
                    }
                }
                return msg;
            }

            /// <summary>
            /// Headers 8, 16 and 24 carry fields 1 to 3 as varints. All three are always written,
            /// so a fresh instance encodes three zero values.
            /// </summary>
            public static byte[] Encode(int id, int num, int objId) {
                ProtoWriter writer = new ProtoWriter();
                writer.WriteUInt32(8);
                writer.WriteInt32(id);
                writer.WriteUInt32(16);
                writer.WriteInt32(num);
                writer.WriteUInt32(24);
                writer.WriteInt32(objId);
                return writer.GetBytes();
            }

            public override string ToString() {
                var str = new StringBuilder("{");
                if (HasId()) {
                    str.Append("\"id\":").Append(id.ToString()).Append(",");
                }
                if (HasNum()) {
                    str.Append("\"num\":").Append(num.ToString()).Append(",");
                }
                // objId prints last, so for id 1, num 2 and objId 7 the output is
                // {"id":1,"num":2,"objId":7}.
                if (HasObjId()) {
                    str.Append("\"objId\":").Append(objId.ToString()).Append(",");
                }
                if (str.Length > 1) str.Remove(str.Length - 1, 1);
                return str.Append("}").ToString();
            }
        }
        /// <summary>
        /// Two-field message in which the field numbers follow the presence bits, not the
        /// declaration order: success is field 1 (bit 0x1) and result is field 2 (bit 0x2).
        /// </summary>
        public class S_Item_useItem {
            [NonSerialized] private uint m_Flag0;
            public string result = string.Empty;
            public int success;

            public S_Item_useItem() {
            }

            /// <summary>
            /// Bit 0x1 belongs to success, which is field 1, even though success is declared after
            /// result.
            /// </summary>
            public bool HasSuccess() {
                return (m_Flag0 & 0x1) != 0;
            }

            public bool HasResult() {
                return (m_Flag0 & 0x2) != 0;
            }

            public byte[] GetBytes() {
                // The arguments go in field-number order, success then result, which is the
                // opposite of the order in which the fields are declared.
                return Encode(success, result);
            }

            public S_Item_useItem Clone() {
                return Decode(GetBytes());
            }

            public static S_Item_useItem Decode(byte[] data) {
                return Decode(data, new S_Item_useItem());
            }

            public static S_Item_useItem Decode(byte[] data, S_Item_useItem msg) {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag)) {
                    uint field = tag >> 3;
                    switch (field) {
                    // success is read as a varint int32. The bit is set even when the decoded
                    // value is 0, so HasSuccess distinguishes an explicit 0 from an absent field.
                    case 1: msg.m_Flag0 |= 0x1; msg.success = reader.ReadInt32(); break;
                    case 2: msg.m_Flag0 |= 0x2; msg.result = reader.ReadString(); break;
                    default: reader.Skip((WireType)(tag & 7)); break;
                    }
                }
                return msg;
            }

            public static byte[] Encode(int success, string result) {
                ProtoWriter writer = new ProtoWriter();
                writer.WriteUInt32(8);
                writer.WriteInt32(success);
                // Header 18 is (2 << 3) | 2, field 2 with the length-delimited wire type, which
                // carries the result string.
                writer.WriteUInt32(18);
                writer.WriteString(result);
                return writer.GetBytes();
            }

            /// <summary>
            /// The output follows field-number order, success before result. For success 1 and
            /// result "ok", both decoded, it gives {"success":1,"result":…} with the string in
            /// JSON.Stringify form.
            /// </summary>
            public override string ToString() {
                var str = new StringBuilder("{");
                if (HasSuccess()) {
                    str.Append("\"success\":").Append(success.ToString()).Append(",");
                }
                if (HasResult()) {
                    str.Append("\"result\":").Append(JSON.Stringify(result)).Append(",");
                }
                if (str.Length > 1) str.Remove(str.Length - 1, 1);
                return str.Append("}").ToString();
            }
        }
        /// <summary>
        /// Field-less container like Hero and Item. It encodes to an empty array, and it scopes the
        /// nested Info record used in S_Jigsaw_main.
        /// </summary>
        public class Jigsaw {

            public Jigsaw() {
            }


            public byte[] GetBytes() {
                return Encode();
            }

            public Jigsaw Clone() {
                return Decode(GetBytes());
            }

            public static Jigsaw Decode(byte[] data) {
                return Decode(data, new Jigsaw());
            }

            public static Jigsaw Decode(byte[] data, Jigsaw msg) {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag)) {
                    uint field = tag >> 3;
                    switch (field) {
                    // Only a default branch exists, so every field is skipped and the returned
                    // instance is unchanged.
                    default: reader.Skip((WireType)(tag & 7)); break;
                    }
                }
                return msg;
            }

            public static byte[] Encode() {
                return new byte[0];
            }

            public override string ToString() {
                var str = new StringBuilder("{");
                if (str.Length > 1) str.Remove(str.Length - 1, 1);
                return str.Append("}").ToString();
            }

            /// <summary>
            /// Three-int record with id, sid and status as fields 1, 2 and 3, tracked by bits 0x1,
            /// 0x2 and 0x4. Its layout matches Item.Info.
            /// </summary>
            public class Info {
                /// <summary>
                /// Bits are set only by Decode. A record whose buffer held only status has a mask
                /// of 0x4, and only status appears in its text.
                /// </summary>
                [NonSerialized] private uint m_Flag0;
                public int id;
                public int sid;
                public int status;

                public Info() {
                }

                public bool HasId() {
                    return (m_Flag0 & 0x1) != 0;
                }

                public bool HasSid() {
                    return (m_Flag0 & 0x2) != 0;
                }

                public bool HasStatus() {
                    return (m_Flag0 & 0x4) != 0;
                }

                public byte[] GetBytes() {
                    return Encode(id, sid, status);
                }

                public Info Clone() {
                    return Decode(GetBytes());
                }

                public static Info Decode(byte[] data) {
                    return Decode(data, new Info());
                }

                /// <summary>
                /// Fields are matched by number, so their order on the wire is free, and repeats of
                /// one number leave the last value.
                /// </summary>
                public static Info Decode(byte[] data, Info msg) {
                    uint tag = 0;
                    ProtoReader reader = new ProtoReader(data);
                    while (reader.TryReadFieldHeader(out tag)) {
                        uint field = tag >> 3;
                        switch (field) {
                        case 1: msg.m_Flag0 |= 0x1; msg.id = reader.ReadInt32(); break;
                        case 2: msg.m_Flag0 |= 0x2; msg.sid = reader.ReadInt32(); break;
                        case 3: msg.m_Flag0 |= 0x4; msg.status = reader.ReadInt32(); break;
                        default: reader.Skip((WireType)(tag & 7)); break;
                        }
                    }
                    return msg;
                }

                /// <summary>
                /// Writes headers 8, 16 and 24, one varint per field, all unconditionally, so Clone
                /// always produces a record with all three bits set.
                /// </summary>
                public static byte[] Encode(int id, int sid, int status) {
                    ProtoWriter writer = new ProtoWriter();
                    writer.WriteUInt32(8);
                    writer.WriteInt32(id);
                    writer.WriteUInt32(16);
                    writer.WriteInt32(sid);
                    writer.WriteUInt32(24);
                    writer.WriteInt32(status);
                    return writer.GetBytes();
                }

                /// <summary>
                /// Prints only flagged fields, in number order. Id 3 and status 1, decoded without
                /// sid, give {"id":3,"status":1}.
                /// </summary>
                public override string ToString() {
                    var str = new StringBuilder("{");
                    if (HasId()) {
                        str.Append("\"id\":").Append(id.ToString()).Append(",");
                    }
                    if (HasSid()) {
                        str.Append("\"sid\":").Append(sid.ToString()).Append(",");
                    }
                    if (HasStatus()) {
                        str.Append("\"status\":").Append(status.ToString()).Append(",");
                    }
                    if (str.Length > 1) str.Remove(str.Length - 1, 1);
                    return str.Append("}").ToString();
                }
            }
        }
        /// <summary>
        /// Empty message whose encoding is a zero-length array. Decoding accepts any buffer and
        /// keeps nothing from it.
        /// </summary>
        public class C_Jigsaw_main {

            public C_Jigsaw_main() {
            }


            public byte[] GetBytes() {
                return Encode();
            }

            public C_Jigsaw_main Clone() {
                return Decode(GetBytes());
            }

            public static C_Jigsaw_main Decode(byte[] data) {
                return Decode(data, new C_Jigsaw_main());
            }

            public static C_Jigsaw_main Decode(byte[] data, C_Jigsaw_main msg) {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag)) {
                    uint field = tag >> 3;
                    switch (field) {
                    default: reader.Skip((WireType)(tag & 7)); break;
                    }
                }
                return msg;
            }

            public static byte[] Encode() {
                return new byte[0];
            }

            public override string ToString() {
                var str = new StringBuilder("{");
                if (str.Length > 1) str.Remove(str.Length - 1, 1);
                return str.Append("}").ToString();
            }
        }
        public partial class S_Jigsaw_main {
            /// <summary>
            /// List of Jigsaw.Info entries. It is readonly, so its contents are changed in place
            /// and the reference itself is never replaced.
            /// </summary>
            public readonly List<Jigsaw.Info> gates = new List<Jigsaw.Info>();

            public S_Jigsaw_main() {
            }

            /// <summary>
            /// Presence is inferred from the count, as in the other list messages, so an empty list
            /// reports false.
            /// </summary>
            public bool HasGates() {
                return gates.Count > 0;
            }

            /// <summary>
            /// Hands the current gates list to Encode, so the bytes reflect the list's contents at
            /// the moment of the call.
            /// </summary>
            public byte[] GetBytes() {
                return Encode(gates);
            }

        }
    }
}
