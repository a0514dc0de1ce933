/*
 * Message types for the Babel, Boss and Common exchanges, each able to turn itself into a
 * protobuf-style byte stream and back using Spark.ProtoBuf's ProtoReader and ProtoWriter. Decode
 * reads field headers one at a time, picks a member from the field number in the upper bits of
 * each tag, records which scalars arrived in a private bit set, and skips any other field by its
 * wire type. Encode writes a precomputed tag before every value. GetBytes passes an instance's
 * fields to Encode, and Clone decodes those bytes into a new instance. ToString checks the
 * presence bits and list counts to build a JSON-like summary.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Spark;
using Spark.ProtoBuf;

namespace Example
{
    public partial class Protocol
    {
        public partial class C_Babel_reset
        {
            /// <summary>
            /// Decodes an empty message. It still reads every field header in the input and skips
            /// each one, so extra fields are consumed without error. The supplied msg is returned
            /// unchanged, and no new instance is created here.
            /// </summary>
            public static C_Babel_reset Decode( byte[] data, C_Babel_reset msg)
            {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag))
                {
                    // tag & 7 is the wire type. For example, a tag of 10 gives 2, a
                    // length-delimited block, which Skip passes over whole.
                    reader.Skip(( WireType )(tag & 7));
                }
                return msg;
            }

            /// <summary>
            /// With no fields the encoded form is zero bytes. Decoding an empty array returns at
            /// once because TryReadFieldHeader finds no header.
            /// </summary>
            public static byte[] Encode( )
            {
                return new byte[0];
            }

            /// <summary>
            /// Always yields "{}", which is what the classes with fields produce when nothing is
            /// marked present.
            /// </summary>
            public override string ToString()
            {
                StringBuilder builder = new StringBuilder("{");
                return builder.Append("}").ToString();
            }
        }

        /// <summary>
        /// Message with one string, field number 1. Its presence is bit 0x1 of m_Flag0, and only
        /// Decode sets that bit. Assigning trophies directly leaves HasTrophies false, so ToString
        /// then omits the field.
        /// </summary>
        public class C_Babel_checkResult
        {
            // fields
            public String trophies = string.Empty;

            // has fields
            [NonSerialized]
            uint m_Flag0;

            /// <summary>
            /// The empty-string default does not count as present. Only a field-1 entry read by
            /// Decode sets the bit.
            /// </summary>
            public bool HasTrophies()
            {
                return (m_Flag0 & 0x1) != 0;
            }

            /// <summary>
            /// Encode writes trophies unconditionally, so the output always contains field 1, even
            /// when the value is empty or was never received.
            /// </summary>
            public byte[] GetBytes()
            {
                return Encode(trophies );
            }

            /// <summary>
            /// GetBytes always emits field 1, so the copy's HasTrophies is true even when the
            /// source's is false.
            /// </summary>
            public C_Babel_checkResult Clone()
            {
                return Decode(GetBytes());
            }

            /// <summary>
            /// Convenience overload that decodes into a freshly made instance.
            /// </summary>
            public static C_Babel_checkResult Decode(byte[] data)
            {
                return Decode(data, new C_Babel_checkResult());
            }

            /// <summary>
            /// Fills msg in place. If field 1 appears more than once, the last occurrence wins,
            /// because each read overwrites trophies. Decode never clears m_Flag0, so a reused
            /// instance keeps bits from earlier decodes.
            /// </summary>
            public static C_Babel_checkResult Decode(byte[] data, C_Babel_checkResult msg)
            {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag))
                {
                    // The field number is the tag shifted right by three. For example, tag 10
                    // gives field 1 (and wire type 2).
                    uint id = tag >> 3;
                    if (id == 1)
                    {
                        // Records that field 1 arrived. HasTrophies and ToString consult this bit.
                        msg.m_Flag0 |= 0x1;
                        msg.trophies  = reader.ReadString();

                    }
                    else
                    {
                        // Any field number other than 1 is skipped by its wire type, so input
                        // carrying fields this class does not know still decodes.
                        reader.Skip(( WireType )(tag & 7));
                    }
                }

                return msg;
            }

            public static byte[] Encode(String trophies)
            {
                ProtoWriter writer = new ProtoWriter();
                // 10 = (1 << 3) | 2, meaning field 1 with the length-delimited wire type that a
                // string uses.
                writer.WriteUInt32(10);
                writer.WriteString(trophies );
                return writer.GetBytes();
            }

            /// <summary>
            /// Emits only fields whose presence bit is set, each as "name":value followed by a
            /// comma. The value is passed through Spark.JSON.Stringify.
            /// </summary>
            public override string ToString()
            {

                StringBuilder builder = new StringBuilder("{");
                if (HasTrophies())
                {
                    builder.Append("\"trophies\":").Append(Spark.JSON.Stringify(trophies)).Append(",");
                }
                // Every appended member ends with a comma. A length over 1 means something follows
                // the "{", so the last comma is dropped before the closing brace. A length of
                // exactly 1 yields "{}".
                if(builder.Length > 1)
                {
                    builder.Remove(builder.Length - 1, 1);
                }
                return builder.Append("}").ToString();
            }
        }

        /// <summary>
        /// Empty message with no fields. GetBytes is zero bytes and ToString is "{}".
        /// </summary>
        public class C_Babel_buyReset
        {
            public byte[] GetBytes()
            {
                return Encode();
            }

            public C_Babel_buyReset Clone()
            {
                // Decoding zero bytes reads nothing, so the clone is just a new, distinct
                // instance.
                return Decode(GetBytes());
            }

            public static C_Babel_buyReset Decode(byte[] data)
            {
                return Decode(data, new C_Babel_buyReset());
            }

            /// <summary>
            /// Every field header in the input is skipped, and msg comes back as passed in.
            /// </summary>
            public static C_Babel_buyReset Decode(byte[] data, C_Babel_buyReset msg)
            {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag))
                {
                    reader.Skip(( WireType )(tag & 7));
                }
                return msg;
            }

            public static byte[] Encode( )
            {
                return new byte[0];
            }

            public override string ToString()
            {

                StringBuilder builder = new StringBuilder("{");
                return builder.Append("}").ToString();
            }
        }

        /// <summary>
        /// Boss has no fields of its own and encodes to zero bytes. It also encloses the User type,
        /// which S_Boss_ranks carries as a list.
        /// </summary>
        public class Boss
        {
            public byte[] GetBytes()
            {
                return Encode();
            }

            public Boss Clone()
            {
                // Like the other field-less messages, the clone is simply a new Boss built from an
                // empty array.
                return Decode(GetBytes());
            }

            public static Boss Decode(byte[] data)
            {
                return Decode(data, new Boss());
            }

            public static Boss Decode(byte[] data, Boss msg)
            {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag))
                {
                    reader.Skip(( WireType )(tag & 7));
                }
                return msg;
            }

            public static byte[] Encode( )
            {
                return new byte[0];
            }

            public override string ToString()
            {

                StringBuilder builder = new StringBuilder("{");
                return builder.Append("}").ToString();
            }

            /// <summary>
            /// Five int32 fields numbered 1 to 5 (id, name, icon, level, damage). Their presence
            /// bits are 0x1, 0x2, 0x4, 0x8 and 0x10, in field order. Only Decode sets these bits.
            /// </summary>
            public class User
            {
                // fields
                public int id;
                public int name;
                public int icon;
                public int level;
                public int damage;

                // has fields
                [NonSerialized]
                uint m_Flag0;

                /// <summary>
                /// Each Has method tests one bit. Setting a field by hand does not set its bit.
                /// </summary>
                public bool HasId()
                {
                    return (m_Flag0 & 0x1) != 0;
                }

                public bool HasName()
                {
                    return (m_Flag0 & 0x2) != 0;
                }

                public bool HasIcon()
                {
                    return (m_Flag0 & 0x4) != 0;
                }

                public bool HasLevel()
                {
                    return (m_Flag0 & 0x8) != 0;
                }

                public bool HasDamage()
                {
                    return (m_Flag0 & 0x10) != 0;
                }

                /// <summary>
                /// All five values are passed to Encode, which writes every one of them even when
                /// it is zero. The bytes therefore never show a field as absent.
                /// </summary>
                public byte[] GetBytes()
                {
                    return Encode(id, name, icon, level, damage );
                }

                public User Clone()
                {
                    // The clone has all five Has methods returning true, whatever the source's
                    // bits were, because GetBytes writes every field.
                    return Decode(GetBytes());
                }

                public static User Decode(byte[] data)
                {
                    return Decode(data, new User());
                }

                /// <summary>
                /// Each known field sets its bit and overwrites its value, so a repeated field
                /// keeps its last occurrence. Bits from earlier decodes into the same instance are
                /// never cleared.
                /// </summary>
                public static User Decode(byte[] data, User msg)
                {
                    uint tag = 0;
                    ProtoReader reader = new ProtoReader(data);
                    while (reader.TryReadFieldHeader(out tag))
                    {
                        // This local id is the field number read from the tag, not the member id.
                        // The member is reached as msg.id.
                        uint id = tag >> 3;
                        if (id == 1)
                        {
                            msg.m_Flag0 |= 0x1;
                            msg.id  = reader.ReadInt32();

                        }
                        else if (id == 2)
                        {
                            msg.m_Flag0 |= 0x2;
                            msg.name  = reader.ReadInt32();

                        }
                        else if (id == 3)
                        {
                            msg.m_Flag0 |= 0x4;
                            msg.icon  = reader.ReadInt32();

                        }
                        else if (id == 4)
                        {
                            msg.m_Flag0 |= 0x8;
                            msg.level  = reader.ReadInt32();

                        }
                        else if (id == 5)
                        {
                            msg.m_Flag0 |= 0x10;
                            msg.damage  = reader.ReadInt32();

                        }
                        else
                        {
                            // Field numbers above 5 or equal to 0 fall through to Skip, using the
                            // wire type in the tag's low three bits.
                            reader.Skip(( WireType )(tag & 7));
                        }
                    }

                    return msg;
                }

                /// <summary>
                /// Every tag is (field &lt;&lt; 3) | 0, the varint wire type. That gives 8, 16, 24,
                /// 32 and 40 for fields 1 to 5, written in field order.
                /// </summary>
                public static byte[] Encode(int id, int name, int icon, int level, int damage)
                {
                    ProtoWriter writer = new ProtoWriter();
                    // 8 = (1 << 3) | 0, meaning field 1 (id) as a varint.
                    writer.WriteUInt32(8);
                    writer.WriteInt32(id );
                    writer.WriteUInt32(16);
                    writer.WriteInt32(name );
                    writer.WriteUInt32(24);
                    writer.WriteInt32(icon );
                    writer.WriteUInt32(32);
                    writer.WriteInt32(level );
                    writer.WriteUInt32(40);
                    writer.WriteInt32(damage );
                    return writer.GetBytes();
                }

                /// <summary>
                /// For example, an instance decoded from input holding only id 7 and level 3 prints
                /// {"id":7,"level":3}. Fields that were never received are left out.
                /// </summary>
                public override string ToString()
                {

                    StringBuilder builder = new StringBuilder("{");
                    if (HasId())
                    {
                        builder.Append("\"id\":").Append(id.ToString()).Append(",");
                    }
                    if (HasName())
                    {
                        builder.Append("\"name\":").Append(name.ToString()).Append(",");
                    }
                    if (HasIcon())
                    {
                        builder.Append("\"icon\":").Append(icon.ToString()).Append(",");
                    }
                    if (HasLevel())
                    {
                        builder.Append("\"level\":").Append(level.ToString()).Append(",");
                    }
                    if (HasDamage())
                    {
                        builder.Append("\"damage\":").Append(damage.ToString()).Append(",");
                    }
                    // Removes the trailing comma when at least one member was written. Otherwise
                    // the result stays "{}".
                    if(builder.Length > 1)
                    {
                        builder.Remove(builder.Length - 1, 1);
                    }
                    return builder.Append("}").ToString();
                }
            }
        }

        /// <summary>
        /// Field-less message. It encodes to zero bytes and ignores any fields found while
        /// decoding.
        /// </summary>
        public class C_Boss_main
        {
            public byte[] GetBytes()
            {
                return Encode();
            }

            public C_Boss_main Clone()
            {
                return Decode(GetBytes());
            }

            public static C_Boss_main Decode(byte[] data)
            {
                return Decode(data, new C_Boss_main());
            }

            /// <summary>
            /// Skips every field in the input and returns msg untouched.
            /// </summary>
            public static C_Boss_main Decode(byte[] data, C_Boss_main msg)
            {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag))
                {
                    reader.Skip(( WireType )(tag & 7));
                }
                return msg;
            }

            public static byte[] Encode( )
            {
                return new byte[0];
            }

            public override string ToString()
            {

                StringBuilder builder = new StringBuilder("{");
                return builder.Append("}").ToString();
            }
        }

        /// <summary>
        /// Six int32 fields numbered 1 to 6 (level, status, inspire, hp, damage, cdTime). Their
        /// presence bits run from 0x1 to 0x20 in field order.
        /// </summary>
        public class S_Boss_main
        {
            // fields
            public int level;
            public int status;
            public int inspire;
            public int hp;
            public int damage;
            public int cdTime;

            // has fields
            [NonSerialized]
            uint m_Flag0;

            public bool HasLevel()
            {
                return (m_Flag0 & 0x1) != 0;
            }

            public bool HasStatus()
            {
                return (m_Flag0 & 0x2) != 0;
            }

            public bool HasInspire()
            {
                return (m_Flag0 & 0x4) != 0;
            }

            public bool HasHp()
            {
                return (m_Flag0 & 0x8) != 0;
            }

            public bool HasDamage()
            {
                return (m_Flag0 & 0x10) != 0;
            }

            public bool HasCdTime()
            {
                return (m_Flag0 & 0x20) != 0;
            }

            public byte[] GetBytes()
            {
                // Encode receives all six values and writes each one, including zeros.
                return Encode(level, status, inspire, hp, damage, cdTime );
            }

            public S_Boss_main Clone()
            {
                // GetBytes writes every field, so the clone reports all six fields present.
                return Decode(GetBytes());
            }

            public static S_Boss_main Decode(byte[] data)
            {
                return Decode(data, new S_Boss_main());
            }

            /// <summary>
            /// Fills msg from the input. Each known field number sets its bit and overwrites the
            /// value, and unknown numbers are skipped.
            /// </summary>
            public static S_Boss_main Decode(byte[] data, S_Boss_main msg)
            {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag))
                {
                    uint id = tag >> 3;
                    if (id == 1)
                    {
                        msg.m_Flag0 |= 0x1;
                        msg.level  = reader.ReadInt32();

                    }
                    else if (id == 2)
                    {
                        msg.m_Flag0 |= 0x2;
                        msg.status  = reader.ReadInt32();

                    }
                    else if (id == 3)
                    {
                        msg.m_Flag0 |= 0x4;
                        msg.inspire  = reader.ReadInt32();

                    }
                    else if (id == 4)
                    {
                        msg.m_Flag0 |= 0x8;
                        msg.hp  = reader.ReadInt32();

                    }
                    else if (id == 5)
                    {
                        msg.m_Flag0 |= 0x10;
                        msg.damage  = reader.ReadInt32();

                    }
                    else if (id == 6)
                    {
                        msg.m_Flag0 |= 0x20;
                        msg.cdTime  = reader.ReadInt32();

                    }
                    else
                    {
                        reader.Skip(( WireType )(tag & 7));
                    }
                }

                return msg;
            }

            /// <summary>
            /// Tags are the field number shifted left by three with wire type 0: 8, 16, 24, 32, 40
            /// and 48 for fields 1 to 6.
            /// </summary>
            public static byte[] Encode(int level, int status, int inspire, int hp, int damage, int cdTime)
            {
                ProtoWriter writer = new ProtoWriter();
                writer.WriteUInt32(8);
                writer.WriteInt32(level );
                writer.WriteUInt32(16);
                writer.WriteInt32(status );
                writer.WriteUInt32(24);
                writer.WriteInt32(inspire );
                writer.WriteUInt32(32);
                writer.WriteInt32(hp );
                writer.WriteUInt32(40);
                writer.WriteInt32(damage );
                // 48 = (6 << 3) | 0, meaning field 6 (cdTime) as a varint.
                writer.WriteUInt32(48);
                writer.WriteInt32(cdTime );
                return writer.GetBytes();
            }

            /// <summary>
            /// For example, a decode that saw only level 2 and hp 500 prints {"level":2,"hp":500}.
            /// </summary>
            public override string ToString()
            {

                StringBuilder builder = new StringBuilder("{");
                if (HasLevel())
                {
                    builder.Append("\"level\":").Append(level.ToString()).Append(",");
                }
                if (HasStatus())
                {
                    builder.Append("\"status\":").Append(status.ToString()).Append(",");
                }
                if (HasInspire())
                {
                    builder.Append("\"inspire\":").Append(inspire.ToString()).Append(",");
                }
                if (HasHp())
                {
                    builder.Append("\"hp\":").Append(hp.ToString()).Append(",");
                }
                if (HasDamage())
                {
                    builder.Append("\"damage\":").Append(damage.ToString()).Append(",");
                }
                if (HasCdTime())
                {
                    builder.Append("\"cdTime\":").Append(cdTime.ToString()).Append(",");
                }
                if(builder.Length > 1)
                {
                    builder.Remove(builder.Length - 1, 1);
                }
                return builder.Append("}").ToString();
            }
        }

        /// <summary>
        /// Repeated int32 under field 1. There is no presence bit; presence is the list count, so
        /// elements added by hand also show in ToString. The list reference is readonly, so the
        /// list can be changed but not replaced.
        /// </summary>
        public class C_Boss_inspire
        {
            // fields
            public readonly List<int> type = new List<int>();

            /// <summary>
            /// True only with at least one element. An empty list and an absent field look the
            /// same.
            /// </summary>
            public bool HasType()
            {
                return type.Count > 0;
            }

            public byte[] GetBytes()
            {
                return Encode(type );
            }

            public C_Boss_inspire Clone()
            {
                return Decode(GetBytes());
            }

            public static C_Boss_inspire Decode(byte[] data)
            {
                return Decode(data, new C_Boss_inspire());
            }

            /// <summary>
            /// Each field-1 entry appends one value. Decoding into an instance that already has
            /// elements adds to them rather than replacing them. For example, entries 5 then 9 give
            /// [5, 9].
            /// </summary>
            public static C_Boss_inspire Decode(byte[] data, C_Boss_inspire msg)
            {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag))
                {
                    uint id = tag >> 3;
                    if (id == 1)
                    {
                        msg.type.Add(reader.ReadInt32());

                    }
                    else
                    {
                        reader.Skip(( WireType )(tag & 7));
                    }
                }

                return msg;
            }

            /// <summary>
            /// A null or empty list writes nothing, giving zero bytes. Each element gets its own
            /// tag 8 (field 1, varint) rather than one packed block, so [5, 9] is written as tag,
            /// 5, tag, 9.
            /// </summary>
            public static byte[] Encode(List<int> type)
            {
                ProtoWriter writer = new ProtoWriter();
                if (type != null && type.Count > 0)
                {
                    foreach (int val in type)
                    {
                        writer.WriteUInt32(8);
                        writer.WriteInt32(val);
                    }
                }
                return writer.GetBytes();
            }

            public override string ToString()
            {

                StringBuilder builder = new StringBuilder("{");
                if (HasType())
                {
                    builder.Append("\"type\":[");
                    foreach (int val in type)
                    {
                        builder.Append(val.ToString()).Append(",");
                    }
                    // HasType guarantees at least one element, so the character removed here is
                    // always the last element's comma, never the "[". Then "]," closes the array
                    // and adds the member comma, which the final trim removes. For example, [5, 9]
                    // prints {"type":[5,9]}.
                    builder.Remove(builder.Length - 1, 1).Append("],");
                }
                if(builder.Length > 1)
                {
                    builder.Remove(builder.Length - 1, 1);
                }
                return builder.Append("}").ToString();
            }
        }

        /// <summary>
        /// Field-less message. It has zero-byte encoding and a "{}" text form.
        /// </summary>
        public class C_Boss_clearCd
        {
            public byte[] GetBytes()
            {
                return Encode();
            }

            public C_Boss_clearCd Clone()
            {
                return Decode(GetBytes());
            }

            public static C_Boss_clearCd Decode(byte[] data)
            {
                return Decode(data, new C_Boss_clearCd());
            }

            /// <summary>
            /// Skips all input fields and leaves msg as given.
            /// </summary>
            public static C_Boss_clearCd Decode(byte[] data, C_Boss_clearCd msg)
            {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag))
                {
                    reader.Skip(( WireType )(tag & 7));
                }
                return msg;
            }

            public static byte[] Encode( )
            {
                return new byte[0];
            }

            public override string ToString()
            {

                StringBuilder builder = new StringBuilder("{");
                return builder.Append("}").ToString();
            }
        }

        /// <summary>
        /// Repeated string under field 1. Presence is the list count, and every decoded entry is
        /// appended in arrival order.
        /// </summary>
        public class C_Boss_checkResult
        {
            // fields
            public readonly List<String> warInfo = new List<String>();

            public bool HasWarInfo()
            {
                return warInfo.Count > 0;
            }

            public byte[] GetBytes()
            {
                return Encode(warInfo );
            }

            public C_Boss_checkResult Clone()
            {
                return Decode(GetBytes());
            }

            public static C_Boss_checkResult Decode(byte[] data)
            {
                return Decode(data, new C_Boss_checkResult());
            }

            /// <summary>
            /// Appends to msg.warInfo, so decoding twice into the same instance leaves both batches
            /// in the list.
            /// </summary>
            public static C_Boss_checkResult Decode(byte[] data, C_Boss_checkResult msg)
            {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag))
                {
                    uint id = tag >> 3;
                    if (id == 1)
                    {
                        msg.warInfo.Add(reader.ReadString());

                    }
                    else
                    {
                        reader.Skip(( WireType )(tag & 7));
                    }
                }

                return msg;
            }

            /// <summary>
            /// Each string is written with tag 10 (field 1, length-delimited). A null or empty list
            /// produces zero bytes.
            /// </summary>
            public static byte[] Encode(List<String> warInfo)
            {
                ProtoWriter writer = new ProtoWriter();
                if (warInfo != null && warInfo.Count > 0)
                {
                    foreach (String val in warInfo)
                    {
                        writer.WriteUInt32(10);
                        writer.WriteString(val);
                    }
                }
                return writer.GetBytes();
            }

            public override string ToString()
            {

                StringBuilder builder = new StringBuilder("{");
                // Each element is passed through Spark.JSON.Stringify. The last element's comma is
                // then replaced by "],".
                if (HasWarInfo())
                {
                    builder.Append("\"warInfo\":[");
                    foreach (String val in warInfo)
                    {
                        builder.Append(Spark.JSON.Stringify(val)).Append(",");
                    }
                    builder.Remove(builder.Length - 1, 1).Append("],");
                }
                if(builder.Length > 1)
                {
                    builder.Remove(builder.Length - 1, 1);
                }
                return builder.Append("}").ToString();
            }
        }

        /// <summary>
        /// Field-less message. GetBytes, Clone and ToString all behave as for the other empty
        /// messages.
        /// </summary>
        public class C_Boss_challengeEnd
        {
            public byte[] GetBytes()
            {
                return Encode();
            }

            public C_Boss_challengeEnd Clone()
            {
                return Decode(GetBytes());
            }

            public static C_Boss_challengeEnd Decode(byte[] data)
            {
                return Decode(data, new C_Boss_challengeEnd());
            }

            public static C_Boss_challengeEnd Decode(byte[] data, C_Boss_challengeEnd msg)
            {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag))
                {
                    reader.Skip(( WireType )(tag & 7));
                }
                return msg;
            }

            public static byte[] Encode( )
            {
                return new byte[0];
            }

            public override string ToString()
            {

                StringBuilder builder = new StringBuilder("{");
                return builder.Append("}").ToString();
            }
        }

        /// <summary>
        /// Field-less message with zero-byte encoding.
        /// </summary>
        public class C_Boss_lottery
        {
            public byte[] GetBytes()
            {
                return Encode();
            }

            public C_Boss_lottery Clone()
            {
                return Decode(GetBytes());
            }

            public static C_Boss_lottery Decode(byte[] data)
            {
                return Decode(data, new C_Boss_lottery());
            }

            /// <summary>
            /// Any fields in the input are skipped by wire type.
            /// </summary>
            public static C_Boss_lottery Decode(byte[] data, C_Boss_lottery msg)
            {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag))
                {
                    reader.Skip(( WireType )(tag & 7));
                }
                return msg;
            }

            public static byte[] Encode( )
            {
                return new byte[0];
            }

            public override string ToString()
            {

                StringBuilder builder = new StringBuilder("{");
                return builder.Append("}").ToString();
            }
        }

        /// <summary>
        /// Same shape as C_Babel_checkResult: one string, field 1, with presence bit 0x1 set only
        /// by Decode.
        /// </summary>
        public class S_Boss_lottery
        {
            // fields
            public String trophies = string.Empty;

            // has fields
            [NonSerialized]
            uint m_Flag0;

            public bool HasTrophies()
            {
                return (m_Flag0 & 0x1) != 0;
            }

            public byte[] GetBytes()
            {
                return Encode(trophies );
            }

            public S_Boss_lottery Clone()
            {
                // The copy always has HasTrophies true, because Encode writes field 1
                // unconditionally.
                return Decode(GetBytes());
            }

            public static S_Boss_lottery Decode(byte[] data)
            {
                return Decode(data, new S_Boss_lottery());
            }

            public static S_Boss_lottery Decode(byte[] data, S_Boss_lottery msg)
            {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag))
                {
                    uint id = tag >> 3;
                    if (id == 1)
                    {
                        msg.m_Flag0 |= 0x1;
                        msg.trophies  = reader.ReadString();

                    }
                    else
                    {
                        reader.Skip(( WireType )(tag & 7));
                    }
                }

                return msg;
            }

            public static byte[] Encode(String trophies)
            {
                ProtoWriter writer = new ProtoWriter();
                // Tag 10 marks field 1 as length-delimited, followed by the string.
                writer.WriteUInt32(10);
                writer.WriteString(trophies );
                return writer.GetBytes();
            }

            public override string ToString()
            {

                StringBuilder builder = new StringBuilder("{");
                if (HasTrophies())
                {
                    builder.Append("\"trophies\":").Append(Spark.JSON.Stringify(trophies)).Append(",");
                }
                if(builder.Length > 1)
                {
                    builder.Remove(builder.Length - 1, 1);
                }
                return builder.Append("}").ToString();
            }
        }

        /// <summary>
        /// Field-less message. It encodes to zero bytes.
        /// </summary>
        public class C_Boss_ranks
        {
            public byte[] GetBytes()
            {
                return Encode();
            }

            public C_Boss_ranks Clone()
            {
                return Decode(GetBytes());
            }

            public static C_Boss_ranks Decode(byte[] data)
            {
                return Decode(data, new C_Boss_ranks());
            }

            public static C_Boss_ranks Decode(byte[] data, C_Boss_ranks msg)
            {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag))
                {
                    reader.Skip(( WireType )(tag & 7));
                }
                return msg;
            }

            public static byte[] Encode( )
            {
                return new byte[0];
            }

            public override string ToString()
            {

                StringBuilder builder = new StringBuilder("{");
                return builder.Append("}").ToString();
            }
        }

        /// <summary>
        /// Repeated Boss.User entries under field 1. Each entry is a nested message carried as a
        /// length-delimited block. Presence is the list count.
        /// </summary>
        public class S_Boss_ranks
        {
            // fields
            public readonly List<Boss.User> users = new List<Boss.User>();

            public bool HasUsers()
            {
                return users.Count > 0;
            }

            public byte[] GetBytes()
            {
                return Encode(users );
            }

            public S_Boss_ranks Clone()
            {
                return Decode(GetBytes());
            }

            public static S_Boss_ranks Decode(byte[] data)
            {
                return Decode(data, new S_Boss_ranks());
            }

            public static S_Boss_ranks Decode(byte[] data, S_Boss_ranks msg)
            {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag))
                {
                    uint id = tag >> 3;
                    if (id == 1)
                    {
                        // ReadBytes takes out one entry's block, and Boss.User.Decode parses it
                        // into a new User. That User's presence bits reflect only the fields
                        // inside that block.
                        msg.users.Add(Example.Protocol.Boss.User.Decode(reader.ReadBytes()));

                    }
                    else
                    {
                        reader.Skip(( WireType )(tag & 7));
                    }
                }

                return msg;
            }

            /// <summary>
            /// A null or empty list writes nothing. Otherwise each user is encoded separately, so
            /// every element is written with all five of its fields.
            /// </summary>
            public static byte[] Encode(List<Boss.User> users)
            {
                ProtoWriter writer = new ProtoWriter();
                if (users != null && users.Count > 0)
                {
                    foreach (Boss.User val in users)
                    {
                        // Tag 10 = (1 << 3) | 2 announces a length-delimited block, and the user's
                        // own encoding follows as its payload. A null element makes val.GetBytes
                        // throw NullReferenceException.
                        writer.WriteUInt32(10);
                        writer.WriteBytes(val.GetBytes());
                    }
                }
                return writer.GetBytes();
            }

            public override string ToString()
            {

                StringBuilder builder = new StringBuilder("{");
                if (HasUsers())
                {
                    builder.Append("\"users\":[");
                    foreach (Boss.User val in users)
                    {
                        // Each user contributes its own ToString output, so the array holds nested
                        // objects showing only that user's present fields.
                        builder.Append(val.ToString()).Append(",");
                    }
                    builder.Remove(builder.Length - 1, 1).Append("],");
                }
                if(builder.Length > 1)
                {
                    builder.Remove(builder.Length - 1, 1);
                }
                return builder.Append("}").ToString();
            }
        }

        /// <summary>
        /// String act under field 1 and raw bytes info under field 2, with presence bits 0x1 and
        /// 0x2. This type also appears nested inside S_Common_response.
        /// </summary>
        public class S_Common_push
        {
            // fields
            public String act = string.Empty;
            /// <summary>
            /// Defaults to an empty array rather than null, so GetBytes can pass it to Encode even
            /// when it was never set.
            /// </summary>
            public byte[] info = new byte[0];

            // has fields
            [NonSerialized]
            uint m_Flag0;

            public bool HasAct()
            {
                return (m_Flag0 & 0x1) != 0;
            }

            public bool HasInfo()
            {
                return (m_Flag0 & 0x2) != 0;
            }

            public byte[] GetBytes()
            {
                return Encode(act, info );
            }

            public S_Common_push Clone()
            {
                return Decode(GetBytes());
            }

            public static S_Common_push Decode(byte[] data)
            {
                return Decode(data, new S_Common_push());
            }

            /// <summary>
            /// Each known field sets its bit and overwrites its value. A repeated field keeps its
            /// last occurrence.
            /// </summary>
            public static S_Common_push Decode(byte[] data, S_Common_push msg)
            {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag))
                {
                    uint id = tag >> 3;
                    if (id == 1)
                    {
                        msg.m_Flag0 |= 0x1;
                        msg.act  = reader.ReadString();

                    }
                    else if (id == 2)
                    {
                        msg.m_Flag0 |= 0x2;
                        msg.info  = reader.ReadBytes();

                    }
                    else
                    {
                        reader.Skip(( WireType )(tag & 7));
                    }
                }

                return msg;
            }

            /// <summary>
            /// Both fields are written every time, so a decode of this output reports both present.
            /// </summary>
            public static byte[] Encode(String act, byte[] info)
            {
                ProtoWriter writer = new ProtoWriter();
                writer.WriteUInt32(10);
                writer.WriteString(act );
                // 18 = (2 << 3) | 2, meaning field 2 as a length-delimited block holding the raw
                // bytes.
                writer.WriteUInt32(18);
                writer.WriteBytes(info );
                return writer.GetBytes();
            }

            public override string ToString()
            {

                StringBuilder builder = new StringBuilder("{");
                if (HasAct())
                {
                    builder.Append("\"act\":").Append(Spark.JSON.Stringify(act)).Append(",");
                }
                if (HasInfo())
                {
                    // info is rendered through Spark.JSON.Stringify, the same call used for the
                    // string fields.
                    builder.Append("\"info\":").Append(Spark.JSON.Stringify(info)).Append(",");
                }
                if(builder.Length > 1)
                {
                    builder.Remove(builder.Length - 1, 1);
                }
                return builder.Append("}").ToString();
            }
        }

        /// <summary>
        /// Holds strings reqAct and act, bytes info, int32 unixTime, and repeated S_Common_push
        /// messages under field 5. The scalars use bits 0x1 to 0x8. The push list has no bit; its
        /// presence is its count.
        /// </summary>
        public class S_Common_response
        {
            // fields
            public String reqAct = string.Empty;
            public String act = string.Empty;
            public byte[] info = new byte[0];
            public int unixTime;
            public readonly List<S_Common_push> push = new List<S_Common_push>();

            // has fields
            [NonSerialized]
            uint m_Flag0;

            public bool HasReqAct()
            {
                return (m_Flag0 & 0x1) != 0;
            }

            public bool HasAct()
            {
                return (m_Flag0 & 0x2) != 0;
            }

            public bool HasInfo()
            {
                return (m_Flag0 & 0x4) != 0;
            }

            public bool HasUnixTime()
            {
                return (m_Flag0 & 0x8) != 0;
            }

            public bool HasPush()
            {
                return push.Count > 0;
            }

            public byte[] GetBytes()
            {
                // All five members are passed in field order. Encode writes the four scalars
                // unconditionally and the push entries only if there are any.
                return Encode(reqAct, act, info, unixTime, push );
            }

            public S_Common_response Clone()
            {
                return Decode(GetBytes());
            }

            public static S_Common_response Decode(byte[] data)
            {
                return Decode(data, new S_Common_response());
            }

            /// <summary>
            /// Scalars overwrite and set their bit, while field 5 appends. Decoding into a reused
            /// instance therefore keeps earlier push entries and earlier bits.
            /// </summary>
            public static S_Common_response Decode(byte[] data, S_Common_response msg)
            {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag))
                {
                    uint id = tag >> 3;
                    if (id == 1)
                    {
                        msg.m_Flag0 |= 0x1;
                        msg.reqAct  = reader.ReadString();

                    }
                    else if (id == 2)
                    {
                        msg.m_Flag0 |= 0x2;
                        msg.act  = reader.ReadString();

                    }
                    else if (id == 3)
                    {
                        msg.m_Flag0 |= 0x4;
                        msg.info  = reader.ReadBytes();

                    }
                    else if (id == 4)
                    {
                        msg.m_Flag0 |= 0x8;
                        msg.unixTime  = reader.ReadInt32();

                    }
                    else if (id == 5)
                    {
                        // Each field-5 block is decoded by S_Common_push into a new instance and
                        // appended, preserving arrival order.
                        msg.push.Add(Example.Protocol.S_Common_push.Decode(reader.ReadBytes()));

                    }
                    else
                    {
                        reader.Skip(( WireType )(tag & 7));
                    }
                }

                return msg;
            }

            /// <summary>
            /// Tags 10, 18 and 26 are fields 1 to 3 as length-delimited values. Tag 32 is field 4
            /// as a varint. Tag 42 precedes each push entry.
            /// </summary>
            public static byte[] Encode(String reqAct, String act, byte[] info, int unixTime, List<S_Common_push> push)
            {
                ProtoWriter writer = new ProtoWriter();
                writer.WriteUInt32(10);
                writer.WriteString(reqAct );
                writer.WriteUInt32(18);
                writer.WriteString(act );
                // 26 = (3 << 3) | 2, meaning field 3 (info) as length-delimited bytes.
                writer.WriteUInt32(26);
                writer.WriteBytes(info );
                // 32 = (4 << 3) | 0, meaning field 4 (unixTime) as a varint.
                writer.WriteUInt32(32);
                writer.WriteInt32(unixTime );
                if (push != null && push.Count > 0)
                {
                    foreach (S_Common_push val in push)
                    {
                        // 42 = (5 << 3) | 2. It is written once per entry, each entry being one
                        // push message's own encoding.
                        writer.WriteUInt32(42);
                        writer.WriteBytes(val.GetBytes());
                    }
                }
                return writer.GetBytes();
            }

            public override string ToString()
            {

                StringBuilder builder = new StringBuilder("{");
                if (HasReqAct())
                {
                    builder.Append("\"reqAct\":").Append(Spark.JSON.Stringify(reqAct)).Append(",");
                }
                if (HasAct())
                {
                    builder.Append("\"act\":").Append(Spark.JSON.Stringify(act)).Append(",");
                }
                if (HasInfo())
                {
                    builder.Append("\"info\":").Append(Spark.JSON.Stringify(info)).Append(",");
                }
                if (HasUnixTime())
                {
                    builder.Append("\"unixTime\":").Append(unixTime.ToString()).Append(",");
                }
                if (HasPush())
                {
                    // Each push entry is printed through its own ToString. Because HasPush needs
                    // at least one entry, the trim removes an element comma before "]," is added.
                    builder.Append("\"push\":[");
                    foreach (S_Common_push val in push)
                    {
                        builder.Append(val.ToString()).Append(",");
                    }
                    builder.Remove(builder.Length - 1, 1).Append("],");
                }
                if(builder.Length > 1)
                {
                    builder.Remove(builder.Length - 1, 1);
                }
                return builder.Append("}").ToString();
            }
        }

        public partial class S_Common_return
        {
            // fields
            public String reqAct = string.Empty;
            /// <summary>
            /// Field 2, an int32 with presence bit 0x2.
            /// </summary>
            public int code;
            /// <summary>
            /// The message text, field 3. Decode's parameter has the same name, so inside Decode
            /// this member is written as msg.msg.
            /// </summary>
            public String msg = string.Empty;
            /// <summary>
            /// Repeated string under field 4. Presence is its count, not a bit, and Decode appends
            /// to it.
            /// </summary>
            public readonly List<String> args = new List<String>();
            public String debug = string.Empty;
            public int unixTime;

            // has fields
            [NonSerialized]
            uint m_Flag0;

            /// <summary>
            /// Bit layout: reqAct 0x1, code 0x2, msg 0x4, debug 0x8, unixTime 0x10. args takes no
            /// bit, so debug (field 5) uses 0x8 and unixTime (field 6) uses 0x10.
            /// </summary>
            public bool HasReqAct()
            {
                return (m_Flag0 & 0x1) != 0;
            }

            public bool HasCode()
            {
                return (m_Flag0 & 0x2) != 0;
            }

            public bool HasMsg()
            {
                return (m_Flag0 & 0x4) != 0;
            }

            public bool HasArgs()
            {
                return args.Count > 0;
            }

            public bool HasDebug()
            {
                return (m_Flag0 & 0x8) != 0;
            }

            public bool HasUnixTime()
            {
                return (m_Flag0 & 0x10) != 0;
            }

            public byte[] GetBytes()
            {
                // Passes the six members in field order to the six-argument Encode.
                return Encode(reqAct, code, msg, args, debug, unixTime );
            }

            public S_Common_return Clone()
            {
                return Decode(GetBytes());
            }

            public static S_Common_return Decode(byte[] data)
            {
                return Decode(data, new S_Common_return());
            }

            /// <summary>
            /// Here the name msg refers to the instance being filled. Its text member is therefore
            /// msg.msg, and a plain msg never means the string.
            /// </summary>
            public static S_Common_return Decode(byte[] data, S_Common_return msg)
            {
                uint tag = 0;
                ProtoReader reader = new ProtoReader(data);
                while (reader.TryReadFieldHeader(out tag))
                {
                    uint id = tag >> 3;
                    if (id == 1)
                    {
                        msg.m_Flag0 |= 0x1;
                        msg.reqAct  = reader.ReadString();

                    }
                    else if (id == 2)
                    {
                        msg.m_Flag0 |= 0x2;
                        msg.code  = reader.ReadInt32();

                    }
                    else if (id == 3)
                    {
                        msg.m_Flag0 |= 0x4;
                        msg.msg  = reader.ReadString();

                    }
                    else if (id == 4)
                    {
                        // Field 4 sets no bit and appends, so repeated args entries build the list
                        // in arrival order.
                        msg.args.Add(reader.ReadString());

                    }
                    else if (id == 5)
                    {
                        // Field 5 maps to bit 0x8, not 0x10, because the list field 4 uses none.
                        msg.m_Flag0 |= 0x8;
                        msg.debug  = reader.ReadString();

                    }
                    else if (id == 6)
                    {
                        msg.m_Flag0 |= 0x10;
                        msg.unixTime  = reader.ReadInt32();

                    }
                    else
                    {
                        // Field numbers outside 1 to 6 are skipped by wire type, leaving msg
                        // unchanged for them.
                        reader.Skip(( WireType )(tag & 7));
                    }
                }

                return msg;
            }
        }
    }
}
