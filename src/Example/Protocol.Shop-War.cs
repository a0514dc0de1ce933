/*
 * Defines the wire messages for shop purchase, sign-in, user setup and info, stamina purchase and
 * battle start. Their public fields are turned into Protocol Buffers bytes with Spark's
 * ProtoWriter and read back with ProtoReader. GetBytes passes the current field values to a static
 * Encode. Decode walks the field headers and fills a new or supplied instance, and Clone chains
 * the two as a byte round-trip. A private m_Flag0 bitmask records which fields Decode actually
 * read; the Has methods test it, and ToString prints only the flagged fields as a JSON-like
 * object. Assigning a field directly sets no bit, so the value is still encoded but is left out of
 * ToString until the message passes through Decode.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Spark;
using Spark.ProtoBuf;

namespace Example
{
    public partial class Protocol
    {
        /**
         * 商城购买
         */
        public partial class C_Shop_purchase
        {
            /// <summary>
            /// 消息序列化打包
            /// </summary>
            public static byte[] Encode(int id, int num)
            {
                // Writes both varint fields with no presence check, so a zero id or num is still
                // sent on the wire.
                var writer = new ProtoWriter();
                // A protobuf key is (field number << 3) | wire type. Here 8 is field 1 with wire
                // type 0 (varint), and 16 below is field 2, also varint.
                writer.WriteUInt32(8);
                writer.WriteInt32(id);
                writer.WriteUInt32(16);
                writer.WriteInt32(num);
                return writer.GetBytes();
            }

            /// <summary>
            /// JSON化处理
            /// </summary>
            public override string ToString()
            {
                // Builds a JSON-like object by appending each present field followed by a comma,
                // then trimming the last comma.
                var sb = new StringBuilder("{");
                if (HasId()) {
                    sb.Append("\"id\":").Append(id.ToString()).Append(",");
                }
                if (HasNum()) {
                    sb.Append("\"num\":").Append(num.ToString()).Append(",");
                }
                // A length above 1 means at least one field was appended after the opening brace.
                // With id 5 and num 2 the buffer holds {"id":5,"num":2, and the trailing comma is
                // dropped before } is added. With nothing present it stays { and becomes {}.
                if (sb.Length > 1) {
                    sb.Remove(sb.Length - 1, 1);
                }
                return sb.Append("}").ToString();
            }
        }
        
        /**
         * 发起签到
         */
        public class C_SignIn_main
        {
            /// <summary>
            /// Carries no fields, so the request is told apart only by its message type and its
            /// payload is empty.
            /// </summary>
            public C_SignIn_main()
            {
            }
            
            /// <summary>
            /// Delegates to the static Encode, which ignores instance state because there is none.
            /// </summary>
            public byte[] GetBytes()
            {
                return Encode();
            }
            
            /// <summary>
            /// Round-trips through bytes; with an empty payload this just yields a fresh instance.
            /// </summary>
            public C_SignIn_main Clone()
            {
                return Decode(GetBytes());
            }
            
            /// <summary>
            /// Convenience overload that decodes into a newly created message.
            /// </summary>
            public static C_SignIn_main Decode(byte[] data)
            {
                // The two-argument overload does the work; this one only supplies the target
                // object.
                return Decode(data, new C_SignIn_main());
            }
            
            public static C_SignIn_main Decode(byte[] data, C_SignIn_main msg)
            {
                uint key;
                var pr = new ProtoReader(data);
                // Every field header found is skipped by its wire type (the low three bits of the
                // key), so any fields in the data are consumed and ignored rather than stored.
                while(pr.TryReadFieldHeader(out key)) {
                    pr.Skip((WireType)(key & 7));
                }
                return msg;
            }
            
            /// <summary>
            /// 消息序列化打包
            /// </summary>
            public static byte[] Encode()
            {
                // An empty message encodes to a zero-length array.
                return new byte[0];
            }

            /// <summary>
            /// JSON化处理
            /// </summary>
            public override string ToString()
            {
                // Always the empty object {}, since there are no fields to print.
                return "{" + "}";
            }
        }
        
        /**
         * 返回签到结果
         */
        public class S_SignIn_main
        {
            /// <summary>
            /// 当前连续签到天数
            /// </summary>
            public int num;
            /// <summary>
            /// 奖励
            /// </summary>
            public readonly List<string> awards = new List<string>();
            /// <summary>
            /// 今日是否签到
            /// </summary>
            public bool status;
            /// <summary>
            /// Presence bits set by Decode: 1 for num (field 1) and 2 for status (field 3). awards
            /// has no bit because its presence is its element count. NonSerialized keeps this
            /// bookkeeping out of .NET runtime serialization.
            /// </summary>
            [NonSerialized]
            private uint m_Flag0;
            
            public S_SignIn_main()
            {
            }
            
            /// <summary>
            /// True only after Decode read field 1; assigning num directly does not set the bit.
            /// </summary>
            public bool HasNum()
            {
                return (m_Flag0 & 1) != 0;
            }
            
            /// <summary>
            /// A repeated field's presence is judged by list size. An instance whose awards were
            /// added by hand still reports true, unlike the scalar Has methods.
            /// </summary>
            public bool HasAwards()
            {
                return awards.Count > 0;
            }
            
            public bool HasStatus()
            {
                return (m_Flag0 & 2) != 0;
            }
            
            /// <summary>
            /// Serialises the current field values whether or not their presence bits are set.
            /// </summary>
            public byte[] GetBytes()
            {
                return Encode(num, awards, status);
            }
            
            /// <summary>
            /// Encode always writes num and status, so the copy has both bits set even if the
            /// source had neither. Award strings are added to the copy's own list.
            /// </summary>
            public S_SignIn_main Clone()
            {
                return Decode(GetBytes());
            }
            
            /// <summary>
            /// Decodes into a fresh instance, so the awards list starts empty and no stale bits
            /// carry over.
            /// </summary>
            public static S_SignIn_main Decode(byte[] data)
            {
                return Decode(data, new S_SignIn_main());
            }
            
            /// <summary>
            /// Decoding into a supplied msg merges rather than replaces. Presence bits are OR'd in
            /// and awards entries are appended to what the list already holds, so reuse an instance
            /// only when that accumulation is wanted.
            /// </summary>
            public static S_SignIn_main Decode(byte[] data, S_SignIn_main msg)
            {
                uint key;
                var pr = new ProtoReader(data);
                while(pr.TryReadFieldHeader(out key)) {
                    // The upper bits of the key give the field number; for example key 18 >> 3 is
                    // 2, the awards field.
                    uint field = key >> 3;
                    if (field == 1) {
                        // The bit is set before the value is read so the flag and the value always
                        // change together.
                        msg.m_Flag0 |= 1;
                        msg.num = pr.ReadInt32();
                    } else
                    if (field == 2) {
                        // Each occurrence of field 2 carries one award string, so repeated headers
                        // build up the list in wire order.
                        msg.awards.Add(pr.ReadString());
                    } else
                    if (field == 3) {
                        msg.m_Flag0 |= 2;
                        // status is the only boolean here and uses bit 2 because it is the second
                        // scalar field.
                        msg.status = pr.ReadBoolean();
                    } else {
                        // Unknown field numbers are skipped by wire type, so data carrying extra
                        // fields still decodes the known ones.
                        pr.Skip((WireType)(key & 7));
                    }
                }
                return msg;
            }
            
            /// <summary>
            /// 消息序列化打包
            /// </summary>
            public static byte[] Encode(int num, List<string> awards, bool status)
            {
                // A new writer per call; the returned bytes hold only this message's fields.
                var writer = new ProtoWriter();
                // num and status are written unconditionally, so even 0 and false appear on the
                // wire.
                writer.WriteUInt32(8);
                writer.WriteInt32(num);
                // A null or empty list writes nothing for field 2. The decoder then leaves awards
                // empty, which HasAwards reports as absent.
                if (awards != null && awards.Count > 0) {
                    foreach (var value in awards) {
                        // 18 is field 2 with wire type 2 (length-delimited), written before every
                        // string because each award is its own occurrence of the field.
                        writer.WriteUInt32(18);
                        writer.WriteString(value);
                    }
                }
                // 24 is field 3 with wire type 0, carrying the bool as a varint.
                writer.WriteUInt32(24);
                writer.WriteBoolean(status);
                return writer.GetBytes();
            }

            /// <summary>
            /// JSON化处理
            /// </summary>
            public override string ToString()
            {
                // Field order in the output follows field numbers: num, awards, status.
                var sb = new StringBuilder("{");
                if (HasNum()) {
                    sb.Append("\"num\":").Append(num.ToString()).Append(",");
                }
                if (HasAwards()) {
                    // Each award goes through JSON.Stringify and is followed by a comma. The last
                    // comma is then replaced by ], leaving the usual trailing comma for the final
                    // trim. For ["a","b"] this gives "awards":["a","b"],.
                    sb.Append("\"awards\":[");
                    foreach (var value in awards) {
                        sb.Append(JSON.Stringify(value)).Append(",");
                    }
                    // HasAwards guarantees at least one element, so the character removed here is
                    // always a comma and never the opening [.
                    sb.Remove(sb.Length - 1, 1).Append("],");
                }
                if (HasStatus()) {
                    sb.Append("\"status\":").Append(status ? "true" : "false").Append(",");
                }
                // If only status true was decoded, {"status":true, becomes {"status":true} after
                // this trim.
                if (sb.Length > 1) {
                    sb.Remove(sb.Length - 1, 1);
                }
                return sb.Append("}").ToString();
            }
        }
        
        /**
         * 签到领奖
         */
        public class C_SignIn_award
        {
            /// <summary>
            /// Like the sign-in request, this message has no fields and travels as an empty
            /// payload.
            /// </summary>
            public C_SignIn_award()
            {
            }
            
            public byte[] GetBytes()
            {
                return Encode();
            }
            
            public C_SignIn_award Clone()
            {
                // Clone of an empty message is simply a new instance, produced through the same
                // round-trip as the others.
                return Decode(GetBytes());
            }
            
            public static C_SignIn_award Decode(byte[] data)
            {
                return Decode(data, new C_SignIn_award());
            }
            
            /// <summary>
            /// Skips every field present, so any bytes are accepted and the returned msg is
            /// unchanged.
            /// </summary>
            public static C_SignIn_award Decode(byte[] data, C_SignIn_award msg)
            {
                uint key;
                var pr = new ProtoReader(data);
                while(pr.TryReadFieldHeader(out key)) {
                    pr.Skip((WireType)(key & 7));
                }
                return msg;
            }
            
            /// <summary>
            /// 消息序列化打包
            /// </summary>
            public static byte[] Encode()
            {
                // Zero-length payload; there are no fields to write.
                return new byte[0];
            }

            /// <summary>
            /// JSON化处理
            /// </summary>
            public override string ToString()
            {
                return "{" + "}";
            }
        }
        
        /**
         * 角色初始化
         */
        public class C_User_init
        {
            /// <summary>
            /// 设置名称
            /// </summary>
            public string name = string.Empty;
            /// <summary>
            /// 设置头像
            /// </summary>
            public int icon;
            /// <summary>
            /// Bit 1 marks name (field 1) and bit 2 marks icon (field 2); both are set only while
            /// decoding.
            /// </summary>
            [NonSerialized]
            private uint m_Flag0;
            
            public C_User_init()
            {
            }
            
            /// <summary>
            /// Reports whether Decode saw field 1, not whether name is non-empty.
            /// </summary>
            public bool HasName()
            {
                return (m_Flag0 & 1) != 0;
            }
            
            public bool HasIcon()
            {
                return (m_Flag0 & 2) != 0;
            }
            
            /// <summary>
            /// Encodes the current name and icon. name starts as an empty string, so a fresh
            /// instance encodes a zero-length string in field 1.
            /// </summary>
            public byte[] GetBytes()
            {
                return Encode(name, icon);
            }
            
            public C_User_init Clone()
            {
                // After cloning, both HasName and HasIcon are true because Encode writes both
                // fields.
                return Decode(GetBytes());
            }
            
            public static C_User_init Decode(byte[] data)
            {
                return Decode(data, new C_User_init());
            }
            
            /// <summary>
            /// Same loop as the other decoders: read a header, dispatch on the field number, skip
            /// anything unrecognised.
            /// </summary>
            public static C_User_init Decode(byte[] data, C_User_init msg)
            {
                uint key;
                var pr = new ProtoReader(data);
                while(pr.TryReadFieldHeader(out key)) {
                    uint field = key >> 3;
                    if (field == 1) {
                        msg.m_Flag0 |= 1;
                        // Field 1 is read as a length-delimited string, matching the tag 10
                        // written by Encode.
                        msg.name = pr.ReadString();
                    } else
                    if (field == 2) {
                        msg.m_Flag0 |= 2;
                        // Field 2 is read as a varint int, matching tag 16.
                        msg.icon = pr.ReadInt32();
                    } else {
                        pr.Skip((WireType)(key & 7));
                    }
                }
                return msg;
            }
            
            /// <summary>
            /// 消息序列化打包
            /// </summary>
            public static byte[] Encode(string name, int icon)
            {
                var writer = new ProtoWriter();
                // 10 is field 1 with wire type 2 (length-delimited) for the string; 16 below is
                // field 2 as a varint.
                writer.WriteUInt32(10);
                writer.WriteString(name);
                writer.WriteUInt32(16);
                writer.WriteInt32(icon);
                return writer.GetBytes();
            }

            /// <summary>
            /// JSON化处理
            /// </summary>
            public override string ToString()
            {
                // name is escaped through JSON.Stringify, while icon is appended as a plain
                // number.
                var sb = new StringBuilder("{");
                if (HasName()) {
                    sb.Append("\"name\":").Append(JSON.Stringify(name)).Append(",");
                }
                if (HasIcon()) {
                    sb.Append("\"icon\":").Append(icon.ToString()).Append(",");
                }
                if (sb.Length > 1) {
                    sb.Remove(sb.Length - 1, 1);
                }
                return sb.Append("}").ToString();
            }
        }
        
        /**
         * 同步角色id
         */
        public class S_User_init
        {
            /// <summary>
            /// 角色ID
            /// </summary>
            public int id;
            /// <summary>
            /// Single presence bit, for id.
            /// </summary>
            [NonSerialized]
            private uint m_Flag0;
            
            public S_User_init()
            {
            }
            
            public bool HasId()
            {
                return (m_Flag0 & 1) != 0;
            }
            
            public byte[] GetBytes()
            {
                // Always writes id, so a default instance sends id 0.
                return Encode(id);
            }
            
            public S_User_init Clone()
            {
                // The clone reports HasId true even when the source never decoded an id.
                return Decode(GetBytes());
            }
            
            public static S_User_init Decode(byte[] data)
            {
                return Decode(data, new S_User_init());
            }
            
            /// <summary>
            /// Field 1 fills id. If the data lacks it, id stays 0 and HasId stays false, which is
            /// how a receiver tells a missing id from an explicit 0.
            /// </summary>
            public static S_User_init Decode(byte[] data, S_User_init msg)
            {
                uint key;
                var pr = new ProtoReader(data);
                while(pr.TryReadFieldHeader(out key)) {
                    uint field = key >> 3;
                    if (field == 1) {
                        msg.m_Flag0 |= 1;
                        msg.id = pr.ReadInt32();
                    } else {
                        pr.Skip((WireType)(key & 7));
                    }
                }
                return msg;
            }
            
            /// <summary>
            /// 消息序列化打包
            /// </summary>
            public static byte[] Encode(int id)
            {
                var writer = new ProtoWriter();
                // 8 is field 1, varint.
                writer.WriteUInt32(8);
                writer.WriteInt32(id);
                return writer.GetBytes();
            }

            /// <summary>
            /// JSON化处理
            /// </summary>
            public override string ToString()
            {
                // Yields {"id":7} for a decoded id of 7, or {} if id was never decoded.
                var sb = new StringBuilder("{");
                if (HasId()) {
                    sb.Append("\"id\":").Append(id.ToString()).Append(",");
                }
                if (sb.Length > 1) {
                    sb.Remove(sb.Length - 1, 1);
                }
                return sb.Append("}").ToString();
            }
        }
        
        /**
         * 请求用户登录
         */
        public class C_User_info
        {
            /// <summary>
            /// Empty-payload message: Encode yields zero bytes and Decode ignores whatever it
            /// reads.
            /// </summary>
            public C_User_info()
            {
            }
            
            public byte[] GetBytes()
            {
                return Encode();
            }
            
            public C_User_info Clone()
            {
                return Decode(GetBytes());
            }
            
            public static C_User_info Decode(byte[] data)
            {
                return Decode(data, new C_User_info());
            }
            
            /// <summary>
            /// Skips all fields, so the supplied msg is returned as it was.
            /// </summary>
            public static C_User_info Decode(byte[] data, C_User_info msg)
            {
                uint key;
                var pr = new ProtoReader(data);
                while(pr.TryReadFieldHeader(out key)) {
                    pr.Skip((WireType)(key & 7));
                }
                return msg;
            }
            
            /// <summary>
            /// 消息序列化打包
            /// </summary>
            public static byte[] Encode()
            {
                // Zero-length payload.
                return new byte[0];
            }

            /// <summary>
            /// JSON化处理
            /// </summary>
            public override string ToString()
            {
                return "{" + "}";
            }
        }
        
        /**
         * 返回用户信息
         */
        public class S_User_info
        {
            /// <summary>
            /// 角色编号
            /// </summary>
            public int id;
            /// <summary>
            /// 角色名称
            /// </summary>
            public string name = string.Empty;
            /// <summary>
            /// 头像
            /// </summary>
            public int icon;
            /// <summary>
            /// 等级
            /// </summary>
            public int level;
            /// <summary>
            /// VIP等级
            /// </summary>
            public int vip;
            /// <summary>
            /// 元宝
            /// </summary>
            public int gold;
            /// <summary>
            /// 战斗力
            /// </summary>
            public int cp;
            /// <summary>
            /// 经验
            /// </summary>
            public int exp;
            /// <summary>
            /// 体魄
            /// </summary>
            public int star;
            /// <summary>
            /// 银两
            /// </summary>
            public int silver;
            /// <summary>
            /// 礼金
            /// </summary>
            public int gift;
            /// <summary>
            /// 关卡战剩余体力
            /// </summary>
            public int pveHp;
            /// <summary>
            /// 关卡战恢复体力倒计时(秒)
            /// </summary>
            public int pveHpTime;
            /// <summary>
            /// 排位赛剩余体力
            /// </summary>
            public int pvpHp;
            /// <summary>
            /// 排位赛恢复体力倒计时(秒)
            /// </summary>
            public int pvpHpTime;
            /// <summary>
            /// Fifteen presence bits, one per field: field n uses bit 1 &lt;&lt; (n - 1). So id is
            /// 1, name is 2, and pvpHpTime (field 15) is 16384.
            /// </summary>
            [NonSerialized]
            private uint m_Flag0;
            
            public S_User_info()
            {
            }
            
            /// <summary>
            /// Each Has method tests the bit that the matching Decode branch sets; the two must
            /// keep the same mapping.
            /// </summary>
            public bool HasId()
            {
                return (m_Flag0 & 1) != 0;
            }
            
            public bool HasName()
            {
                return (m_Flag0 & 2) != 0;
            }
            
            public bool HasIcon()
            {
                return (m_Flag0 & 4) != 0;
            }
            
            public bool HasLevel()
            {
                return (m_Flag0 & 8) != 0;
            }
            
            public bool HasVip()
            {
                return (m_Flag0 & 16) != 0;
            }
            
            public bool HasGold()
            {
                return (m_Flag0 & 32) != 0;
            }
            
            public bool HasCp()
            {
                return (m_Flag0 & 64) != 0;
            }
            
            public bool HasExp()
            {
                return (m_Flag0 & 128) != 0;
            }
            
            public bool HasStar()
            {
                // Field 9 (star) maps to 256, which is 1 << 8.
                return (m_Flag0 & 256) != 0;
            }
            
            public bool HasSilver()
            {
                return (m_Flag0 & 512) != 0;
            }
            
            public bool HasGift()
            {
                return (m_Flag0 & 1024) != 0;
            }
            
            public bool HasPveHp()
            {
                return (m_Flag0 & 2048) != 0;
            }
            
            public bool HasPveHpTime()
            {
                return (m_Flag0 & 4096) != 0;
            }
            
            public bool HasPvpHp()
            {
                return (m_Flag0 & 8192) != 0;
            }
            
            public bool HasPvpHpTime()
            {
                // Highest bit in use, 1 << 14, for field 15.
                return (m_Flag0 & 16384) != 0;
            }
            
            /// <summary>
            /// Passes all fifteen fields in field-number order. This order must match Encode's
            /// parameter list, because every argument is an int except name.
            /// </summary>
            public byte[] GetBytes()
            {
                return Encode(id, name, icon, level, vip, gold, cp, exp, star, silver, gift, pveHp, pveHpTime, pvpHp, pvpHpTime);
            }
            
            /// <summary>
            /// Encode writes every field, so the clone reports every Has method as true, unlike a
            /// partially decoded source.
            /// </summary>
            public S_User_info Clone()
            {
                return Decode(GetBytes());
            }
            
            public static S_User_info Decode(byte[] data)
            {
                return Decode(data, new S_User_info());
            }
            
            /// <summary>
            /// A chain over field numbers 1 to 15. Each branch sets that field's bit before
            /// reading, so the bit and the value stay paired. A repeated field number overwrites
            /// the earlier value, so the last one wins.
            /// </summary>
            public static S_User_info Decode(byte[] data, S_User_info msg)
            {
                uint key;
                var pr = new ProtoReader(data);
                while(pr.TryReadFieldHeader(out key)) {
                    uint field = key >> 3;
                    if (field == 1) {
                        msg.m_Flag0 |= 1;
                        msg.id = pr.ReadInt32();
                    } else
                    if (field == 2) {
                        msg.m_Flag0 |= 2;
                        // Field 2 is the only string in this message and is read length-delimited.
                        msg.name = pr.ReadString();
                    } else
                    if (field == 3) {
                        msg.m_Flag0 |= 4;
                        msg.icon = pr.ReadInt32();
                    } else
                    if (field == 4) {
                        msg.m_Flag0 |= 8;
                        msg.level = pr.ReadInt32();
                    } else
                    if (field == 5) {
                        msg.m_Flag0 |= 16;
                        msg.vip = pr.ReadInt32();
                    } else
                    if (field == 6) {
                        msg.m_Flag0 |= 32;
                        msg.gold = pr.ReadInt32();
                    } else
                    if (field == 7) {
                        msg.m_Flag0 |= 64;
                        msg.cp = pr.ReadInt32();
                    } else
                    if (field == 8) {
                        msg.m_Flag0 |= 128;
                        msg.exp = pr.ReadInt32();
                    } else
                    if (field == 9) {
                        msg.m_Flag0 |= 256;
                        msg.star = pr.ReadInt32();
                    } else
                    if (field == 10) {
                        msg.m_Flag0 |= 512;
                        msg.silver = pr.ReadInt32();
                    } else
                    if (field == 11) {
                        msg.m_Flag0 |= 1024;
                        msg.gift = pr.ReadInt32();
                    } else
                    if (field == 12) {
                        msg.m_Flag0 |= 2048;
                        msg.pveHp = pr.ReadInt32();
                    } else
                    if (field == 13) {
                        msg.m_Flag0 |= 4096;
                        msg.pveHpTime = pr.ReadInt32();
                    } else
                    if (field == 14) {
                        msg.m_Flag0 |= 8192;
                        msg.pvpHp = pr.ReadInt32();
                    } else
                    if (field == 15) {
                        msg.m_Flag0 |= 16384;
                        // Field 15 is the last known field; its bit is 16384.
                        msg.pvpHpTime = pr.ReadInt32();
                    } else {
                        // Field numbers outside 1 to 15 are skipped by wire type.
                        pr.Skip((WireType)(key & 7));
                    }
                }
                return msg;
            }
            
            /// <summary>
            /// 消息序列化打包
            /// </summary>
            public static byte[] Encode(int id, string name, int icon, int level, int vip, int gold, int cp, int exp, int star, int silver, int gift, int pveHp, int pveHpTime, int pvpHp, int pvpHpTime)
            {
                var writer = new ProtoWriter();
                // Keys run 8, 18, 24, 32 up to 120. Each is field << 3, plus 2 only for the string
                // name (field 2). For example, pvpHpTime is 15 << 3 = 120.
                writer.WriteUInt32(8);
                writer.WriteInt32(id);
                // 18 is 2 << 3 | 2: field 2, length-delimited.
                writer.WriteUInt32(18);
                writer.WriteString(name);
                writer.WriteUInt32(24);
                writer.WriteInt32(icon);
                writer.WriteUInt32(32);
                writer.WriteInt32(level);
                writer.WriteUInt32(40);
                writer.WriteInt32(vip);
                writer.WriteUInt32(48);
                writer.WriteInt32(gold);
                writer.WriteUInt32(56);
                writer.WriteInt32(cp);
                writer.WriteUInt32(64);
                writer.WriteInt32(exp);
                writer.WriteUInt32(72);
                writer.WriteInt32(star);
                writer.WriteUInt32(80);
                writer.WriteInt32(silver);
                writer.WriteUInt32(88);
                writer.WriteInt32(gift);
                writer.WriteUInt32(96);
                writer.WriteInt32(pveHp);
                writer.WriteUInt32(104);
                writer.WriteInt32(pveHpTime);
                writer.WriteUInt32(112);
                writer.WriteInt32(pvpHp);
                // 120 is field 15, varint.
                writer.WriteUInt32(120);
                writer.WriteInt32(pvpHpTime);
                return writer.GetBytes();
            }

            /// <summary>
            /// JSON化处理
            /// </summary>
            public override string ToString()
            {
                // Fields are listed in field-number order, and only those whose bit Decode set are
                // printed.
                var sb = new StringBuilder("{");
                if (HasId()) {
                    sb.Append("\"id\":").Append(id.ToString()).Append(",");
                }
                if (HasName()) {
                    sb.Append("\"name\":").Append(JSON.Stringify(name)).Append(",");
                }
                if (HasIcon()) {
                    sb.Append("\"icon\":").Append(icon.ToString()).Append(",");
                }
                if (HasLevel()) {
                    sb.Append("\"level\":").Append(level.ToString()).Append(",");
                }
                if (HasVip()) {
                    sb.Append("\"vip\":").Append(vip.ToString()).Append(",");
                }
                if (HasGold()) {
                    sb.Append("\"gold\":").Append(gold.ToString()).Append(",");
                }
                if (HasCp()) {
                    sb.Append("\"cp\":").Append(cp.ToString()).Append(",");
                }
                if (HasExp()) {
                    sb.Append("\"exp\":").Append(exp.ToString()).Append(",");
                }
                if (HasStar()) {
                    sb.Append("\"star\":").Append(star.ToString()).Append(",");
                }
                if (HasSilver()) {
                    sb.Append("\"silver\":").Append(silver.ToString()).Append(",");
                }
                if (HasGift()) {
                    sb.Append("\"gift\":").Append(gift.ToString()).Append(",");
                }
                if (HasPveHp()) {
                    sb.Append("\"pveHp\":").Append(pveHp.ToString()).Append(",");
                }
                if (HasPveHpTime()) {
                    sb.Append("\"pveHpTime\":").Append(pveHpTime.ToString()).Append(",");
                }
                if (HasPvpHp()) {
                    sb.Append("\"pvpHp\":").Append(pvpHp.ToString()).Append(",");
                }
                if (HasPvpHpTime()) {
                    sb.Append("\"pvpHpTime\":").Append(pvpHpTime.ToString()).Append(",");
                }
                // Removes the comma after the last printed field; with no fields the buffer is
                // just { and is left alone.
                if (sb.Length > 1) {
                    sb.Remove(sb.Length - 1, 1);
                }
                return sb.Append("}").ToString();
            }
        }
        
        /**
         * 推送设置名称
         */
        public class C_User_setName
        {
            /// <summary>
            /// The only payload, carried as field 1. It starts empty, so GetBytes on a fresh
            /// instance writes an empty string.
            /// </summary>
            public string name = string.Empty;
            [NonSerialized]
            private uint m_Flag0;
            
            public C_User_setName()
            {
            }
            
            /// <summary>
            /// Set only when Decode reads field 1.
            /// </summary>
            public bool HasName()
            {
                return (m_Flag0 & 1) != 0;
            }
            
            public byte[] GetBytes()
            {
                return Encode(name);
            }
            
            public C_User_setName Clone()
            {
                // The copy always has HasName true because Encode always writes field 1.
                return Decode(GetBytes());
            }
            
            public static C_User_setName Decode(byte[] data)
            {
                return Decode(data, new C_User_setName());
            }
            
            /// <summary>
            /// Field 1 is the string name; everything else is skipped.
            /// </summary>
            public static C_User_setName Decode(byte[] data, C_User_setName msg)
            {
                uint key;
                var pr = new ProtoReader(data);
                while(pr.TryReadFieldHeader(out key)) {
                    uint field = key >> 3;
                    if (field == 1) {
                        msg.m_Flag0 |= 1;
                        msg.name = pr.ReadString();
                    } else {
                        pr.Skip((WireType)(key & 7));
                    }
                }
                return msg;
            }
            
            /// <summary>
            /// 消息序列化打包
            /// </summary>
            public static byte[] Encode(string name)
            {
                var writer = new ProtoWriter();
                // 10 is field 1, length-delimited.
                writer.WriteUInt32(10);
                writer.WriteString(name);
                return writer.GetBytes();
            }

            /// <summary>
            /// JSON化处理
            /// </summary>
            public override string ToString()
            {
                var sb = new StringBuilder("{");
                if (HasName()) {
                    // A decoded name "x" prints as {"name":"x"}.
                    sb.Append("\"name\":").Append(JSON.Stringify(name)).Append(",");
                }
                if (sb.Length > 1) {
                    sb.Remove(sb.Length - 1, 1);
                }
                return sb.Append("}").ToString();
            }
        }
        
        /**
         * 推送设置头像
         */
        public class C_User_setIcon
        {
            /// <summary>
            /// Unlike the int icon in C_User_init and S_User_info, this icon is a string and
            /// travels as field 1, length-delimited.
            /// </summary>
            public string icon = string.Empty;
            [NonSerialized]
            private uint m_Flag0;
            
            public C_User_setIcon()
            {
            }
            
            /// <summary>
            /// True only after Decode read field 1.
            /// </summary>
            public bool HasIcon()
            {
                return (m_Flag0 & 1) != 0;
            }
            
            public byte[] GetBytes()
            {
                return Encode(icon);
            }
            
            public C_User_setIcon Clone()
            {
                return Decode(GetBytes());
            }
            
            public static C_User_setIcon Decode(byte[] data)
            {
                return Decode(data, new C_User_setIcon());
            }
            
            public static C_User_setIcon Decode(byte[] data, C_User_setIcon msg)
            {
                uint key;
                var pr = new ProtoReader(data);
                while(pr.TryReadFieldHeader(out key)) {
                    uint field = key >> 3;
                    if (field == 1) {
                        msg.m_Flag0 |= 1;
                        // Read as a string, matching the tag 10 that Encode writes.
                        msg.icon = pr.ReadString();
                    } else {
                        pr.Skip((WireType)(key & 7));
                    }
                }
                return msg;
            }
            
            /// <summary>
            /// 消息序列化打包
            /// </summary>
            public static byte[] Encode(string icon)
            {
                var writer = new ProtoWriter();
                // 10 is field 1 with wire type 2.
                writer.WriteUInt32(10);
                writer.WriteString(icon);
                return writer.GetBytes();
            }

            /// <summary>
            /// JSON化处理
            /// </summary>
            public override string ToString()
            {
                var sb = new StringBuilder("{");
                if (HasIcon()) {
                    // Escaped with JSON.Stringify because the value is text.
                    sb.Append("\"icon\":").Append(JSON.Stringify(icon)).Append(",");
                }
                if (sb.Length > 1) {
                    sb.Remove(sb.Length - 1, 1);
                }
                return sb.Append("}").ToString();
            }
        }
        
        /**
         * 购买副本体力
         */
        public class C_User_buyPveHp
        {
            /// <summary>
            /// 体力数量
            /// </summary>
            public int num;
            /// <summary>
            /// 元宝
            /// </summary>
            public int gold;
            /// <summary>
            /// Bit 1 for num and bit 2 for gold.
            /// </summary>
            [NonSerialized]
            private uint m_Flag0;
            
            public C_User_buyPveHp()
            {
            }
            
            /// <summary>
            /// Tests bit 1, set by the field 1 branch of Decode.
            /// </summary>
            public bool HasNum()
            {
                return (m_Flag0 & 1) != 0;
            }
            
            public bool HasGold()
            {
                return (m_Flag0 & 2) != 0;
            }
            
            /// <summary>
            /// Sends both values even if unset, so a default instance sends num 0 and gold 0.
            /// </summary>
            public byte[] GetBytes()
            {
                return Encode(num, gold);
            }
            
            public C_User_buyPveHp Clone()
            {
                // The clone has both bits set, because Encode writes both fields.
                return Decode(GetBytes());
            }
            
            public static C_User_buyPveHp Decode(byte[] data)
            {
                return Decode(data, new C_User_buyPveHp());
            }
            
            public static C_User_buyPveHp Decode(byte[] data, C_User_buyPveHp msg)
            {
                uint key;
                var pr = new ProtoReader(data);
                while(pr.TryReadFieldHeader(out key)) {
                    uint field = key >> 3;
                    // Field 1 is num and field 2 is gold, both varint ints.
                    if (field == 1) {
                        msg.m_Flag0 |= 1;
                        msg.num = pr.ReadInt32();
                    } else
                    if (field == 2) {
                        msg.m_Flag0 |= 2;
                        msg.gold = pr.ReadInt32();
                    } else {
                        pr.Skip((WireType)(key & 7));
                    }
                }
                return msg;
            }
            
            /// <summary>
            /// 消息序列化打包
            /// </summary>
            public static byte[] Encode(int num, int gold)
            {
                var writer = new ProtoWriter();
                // 8 and 16 are fields 1 and 2, both varint.
                writer.WriteUInt32(8);
                writer.WriteInt32(num);
                writer.WriteUInt32(16);
                writer.WriteInt32(gold);
                return writer.GetBytes();
            }

            /// <summary>
            /// JSON化处理
            /// </summary>
            public override string ToString()
            {
                // If only gold 30 was decoded, the output is {"gold":30}.
                var sb = new StringBuilder("{");
                if (HasNum()) {
                    sb.Append("\"num\":").Append(num.ToString()).Append(",");
                }
                if (HasGold()) {
                    sb.Append("\"gold\":").Append(gold.ToString()).Append(",");
                }
                if (sb.Length > 1) {
                    sb.Remove(sb.Length - 1, 1);
                }
                return sb.Append("}").ToString();
            }
        }
        
        /**
         * 返回购买副本体力结果
         */
        public class S_User_buyPveHp
        {
            /// <summary>
            /// 准备体力
            /// </summary>
            public int pveHp;
            /// <summary>
            /// Single presence bit, for pveHp.
            /// </summary>
            [NonSerialized]
            private uint m_Flag0;
            
            public S_User_buyPveHp()
            {
            }
            
            public bool HasPveHp()
            {
                return (m_Flag0 & 1) != 0;
            }
            
            public byte[] GetBytes()
            {
                // pveHp is written even when zero.
                return Encode(pveHp);
            }
            
            public S_User_buyPveHp Clone()
            {
                return Decode(GetBytes());
            }
            
            public static S_User_buyPveHp Decode(byte[] data)
            {
                return Decode(data, new S_User_buyPveHp());
            }
            
            /// <summary>
            /// A missing field 1 leaves pveHp at 0 with HasPveHp false.
            /// </summary>
            public static S_User_buyPveHp Decode(byte[] data, S_User_buyPveHp msg)
            {
                uint key;
                var pr = new ProtoReader(data);
                while(pr.TryReadFieldHeader(out key)) {
                    uint field = key >> 3;
                    if (field == 1) {
                        msg.m_Flag0 |= 1;
                        msg.pveHp = pr.ReadInt32();
                    } else {
                        pr.Skip((WireType)(key & 7));
                    }
                }
                return msg;
            }
            
            /// <summary>
            /// 消息序列化打包
            /// </summary>
            public static byte[] Encode(int pveHp)
            {
                var writer = new ProtoWriter();
                // 8 is field 1, varint.
                writer.WriteUInt32(8);
                writer.WriteInt32(pveHp);
                return writer.GetBytes();
            }

            /// <summary>
            /// JSON化处理
            /// </summary>
            public override string ToString()
            {
                var sb = new StringBuilder("{");
                // Omitted entirely unless Decode read field 1.
                if (HasPveHp()) {
                    sb.Append("\"pveHp\":").Append(pveHp.ToString()).Append(",");
                }
                if (sb.Length > 1) {
                    sb.Remove(sb.Length - 1, 1);
                }
                return sb.Append("}").ToString();
            }
        }
        
        /**
         * 推送发起战斗
         */
        public partial class War
        {
            /// <summary>
            /// The outer message has no fields of its own. The nested CombatUnit and ConsumeUnit
            /// are separate messages with their own bytes, not fields of this one.
            /// </summary>
            public War()
            {
            }
            
            public byte[] GetBytes()
            {
                return Encode();
            }
            
            public War Clone()
            {
                return Decode(GetBytes());
            }
            
            public static War Decode(byte[] data)
            {
                return Decode(data, new War());
            }
            
            /// <summary>
            /// Skips all content, so whatever bytes arrive, the result carries no data.
            /// </summary>
            public static War Decode(byte[] data, War msg)
            {
                uint key;
                var pr = new ProtoReader(data);
                while(pr.TryReadFieldHeader(out key)) {
                    pr.Skip((WireType)(key & 7));
                }
                return msg;
            }
            
            /// <summary>
            /// 消息序列化打包
            /// </summary>
            public static byte[] Encode()
            {
                // Zero-length payload.
                return new byte[0];
            }

            /// <summary>
            /// JSON化处理
            /// </summary>
            public override string ToString()
            {
                // Always {}.
                return "{" + "}";
            }
            
            
            /// <summary>
            /// One fighter's state as a standalone message. Its nine fields (one string, eight
            /// ints) use field numbers 1 to 9.
            /// </summary>
            public class CombatUnit
            {
                /// <summary>
                /// 作战id
                /// </summary>
                public int id;
                /// <summary>
                /// 职业名称
                /// </summary>
                public string birdclass = string.Empty;
                /// <summary>
                /// 占据位置0-4
                /// </summary>
                public int position;
                /// <summary>
                /// 主手战械
                /// </summary>
                public int equipmentmain;
                /// <summary>
                /// 副手战械
                /// </summary>
                public int equipmentoff;
                /// <summary>
                /// 战甲
                /// </summary>
                public int head;
                /// <summary>
                /// 战魄消耗
                /// </summary>
                public int rageuse;
                /// <summary>
                /// 战魄剩余
                /// </summary>
                public int healthleft;
                /// <summary>
                /// 是否死亡：0死亡，1存活
                /// </summary>
                public int isalive;
                /// <summary>
                /// Field n uses bit 1 &lt;&lt; (n - 1): id 1, birdclass 2, position 4, up to
                /// isalive 256.
                /// </summary>
                [NonSerialized]
                private uint m_Flag0;
                
                public CombatUnit()
                {
                }
                
                /// <summary>
                /// True only after Decode read field 1; the id value itself can still be 0.
                /// </summary>
                public bool HasId()
                {
                    return (m_Flag0 & 1) != 0;
                }
                
                public bool HasBirdclass()
                {
                    return (m_Flag0 & 2) != 0;
                }
                
                public bool HasPosition()
                {
                    return (m_Flag0 & 4) != 0;
                }
                
                public bool HasEquipmentmain()
                {
                    return (m_Flag0 & 8) != 0;
                }
                
                public bool HasEquipmentoff()
                {
                    return (m_Flag0 & 16) != 0;
                }
                
                public bool HasHead()
                {
                    return (m_Flag0 & 32) != 0;
                }
                
                public bool HasRageuse()
                {
                    return (m_Flag0 & 64) != 0;
                }
                
                public bool HasHealthleft()
                {
                    return (m_Flag0 & 128) != 0;
                }
                
                public bool HasIsalive()
                {
                    // isalive is field 9, the highest bit used here.
                    return (m_Flag0 & 256) != 0;
                }
                
                /// <summary>
                /// Arguments follow field-number order to line up with Encode's parameters.
                /// </summary>
                public byte[] GetBytes()
                {
                    return Encode(id, birdclass, position, equipmentmain, equipmentoff, head, rageuse, healthleft, isalive);
                }
                
                /// <summary>
                /// The copy has all nine Has bits set, because Encode writes every field.
                /// </summary>
                public CombatUnit Clone()
                {
                    return Decode(GetBytes());
                }
                
                public static CombatUnit Decode(byte[] data)
                {
                    return Decode(data, new CombatUnit());
                }
                
                /// <summary>
                /// Each branch sets the bit, then reads the value. Repeated field numbers overwrite
                /// earlier values, and unknown ones are skipped.
                /// </summary>
                public static CombatUnit Decode(byte[] data, CombatUnit msg)
                {
                    uint key;
                    var pr = new ProtoReader(data);
                    while(pr.TryReadFieldHeader(out key)) {
                        uint field = key >> 3;
                        if (field == 1) {
                            msg.m_Flag0 |= 1;
                            msg.id = pr.ReadInt32();
                        } else
                        if (field == 2) {
                            msg.m_Flag0 |= 2;
                            // birdclass is read length-delimited; it is the only string field
                            // here.
                            msg.birdclass = pr.ReadString();
                        } else
                        if (field == 3) {
                            msg.m_Flag0 |= 4;
                            msg.position = pr.ReadInt32();
                        } else
                        if (field == 4) {
                            msg.m_Flag0 |= 8;
                            msg.equipmentmain = pr.ReadInt32();
                        } else
                        if (field == 5) {
                            msg.m_Flag0 |= 16;
                            msg.equipmentoff = pr.ReadInt32();
                        } else
                        if (field == 6) {
                            msg.m_Flag0 |= 32;
                            msg.head = pr.ReadInt32();
                        } else
                        if (field == 7) {
                            msg.m_Flag0 |= 64;
                            msg.rageuse = pr.ReadInt32();
                        } else
                        if (field == 8) {
                            msg.m_Flag0 |= 128;
                            msg.healthleft = pr.ReadInt32();
                        } else
                        if (field == 9) {
                            msg.m_Flag0 |= 256;
                            // Field 9 is read as an int, not a bool, and stored unchanged.
                            msg.isalive = pr.ReadInt32();
                        } else {
                            pr.Skip((WireType)(key & 7));
                        }
                    }
                    return msg;
                }
                
                /// <summary>
                /// 消息序列化打包
                /// </summary>
                public static byte[] Encode(int id, string birdclass, int position, int equipmentmain, int equipmentoff, int head, int rageuse, int healthleft, int isalive)
                {
                    var writer = new ProtoWriter();
                    writer.WriteUInt32(8);
                    writer.WriteInt32(id);
                    // 18 is field 2 with wire type 2, for birdclass. Every other key is field << 3
                    // with wire type 0, ending at 72 for isalive (field 9).
                    writer.WriteUInt32(18);
                    writer.WriteString(birdclass);
                    writer.WriteUInt32(24);
                    writer.WriteInt32(position);
                    writer.WriteUInt32(32);
                    writer.WriteInt32(equipmentmain);
                    writer.WriteUInt32(40);
                    writer.WriteInt32(equipmentoff);
                    writer.WriteUInt32(48);
                    writer.WriteInt32(head);
                    writer.WriteUInt32(56);
                    writer.WriteInt32(rageuse);
                    writer.WriteUInt32(64);
                    writer.WriteInt32(healthleft);
                    // 72 is 9 << 3, varint.
                    writer.WriteUInt32(72);
                    writer.WriteInt32(isalive);
                    return writer.GetBytes();
                }

                /// <summary>
                /// JSON化处理
                /// </summary>
                public override string ToString()
                {
                    // Only decoded fields appear. A unit decoded with just id 3 and isalive 1
                    // prints {"id":3,"isalive":1}.
                    var sb = new StringBuilder("{");
                    if (HasId()) {
                        sb.Append("\"id\":").Append(id.ToString()).Append(",");
                    }
                    if (HasBirdclass()) {
                        sb.Append("\"birdclass\":").Append(JSON.Stringify(birdclass)).Append(",");
                    }
                    if (HasPosition()) {
                        sb.Append("\"position\":").Append(position.ToString()).Append(",");
                    }
                    if (HasEquipmentmain()) {
                        sb.Append("\"equipmentmain\":").Append(equipmentmain.ToString()).Append(",");
                    }
                    if (HasEquipmentoff()) {
                        sb.Append("\"equipmentoff\":").Append(equipmentoff.ToString()).Append(",");
                    }
                    if (HasHead()) {
                        sb.Append("\"head\":").Append(head.ToString()).Append(",");
                    }
                    if (HasRageuse()) {
                        sb.Append("\"rageuse\":").Append(rageuse.ToString()).Append(",");
                    }
                    if (HasHealthleft()) {
                        sb.Append("\"healthleft\":").Append(healthleft.ToString()).Append(",");
                    }
                    if (HasIsalive()) {
                        sb.Append("\"isalive\":").Append(isalive.ToString()).Append(",");
                    }
                    // Drops the comma after the last printed field before closing the brace.
                    if (sb.Length > 1) {
                        sb.Remove(sb.Length - 1, 1);
                    }
                    return sb.Append("}").ToString();
                }
            }
            
            public partial class ConsumeUnit
            {
                /// <summary>
                /// 饰品id
                /// </summary>
                public int id;
                /// <summary>
                /// 数量
                /// </summary>
                public int number;
                /// <summary>
                /// Bit 1 for id and bit 2 for number.
                /// </summary>
                [NonSerialized]
                private uint m_Flag0;
                
                public ConsumeUnit()
                {
                }
                
                /// <summary>
                /// Tests bit 1, which marks id.
                /// </summary>
                public bool HasId()
                {
                    return (m_Flag0 & 1) != 0;
                }
                
                /// <summary>
                /// Tests bit 2, which marks number.
                /// </summary>
                public bool HasNumber()
                {
                    return (m_Flag0 & 2) != 0;
                }
                
                /// <summary>
                /// Hands id and number, in that order, to the static Encode.
                /// </summary>
                public byte[] GetBytes()
                {
                    return Encode(id, number);
                }
                
                /// <summary>
                /// Copies by round-tripping through GetBytes and Decode, as the other messages do.
                /// </summary>
                public ConsumeUnit Clone()
                {
                    return Decode(GetBytes());
                }
                
                /// <summary>
                /// Decodes into a new instance through the two-argument Decode overload.
                /// </summary>
                public static ConsumeUnit Decode(byte[] data)
                {
                    return Decode(data, new ConsumeUnit());
                }
            }
        }
    }
}
