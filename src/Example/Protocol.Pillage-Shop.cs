/*
 * Defines the wire messages for a pillage feature and a shop, encoding fields as protobuf
 * tag/value pairs with ProtoWriter and decoding them with ProtoReader. Each message class has the
 * same shape: GetBytes passes the instance's fields to a static Encode, Clone round-trips through
 * GetBytes and Decode, and Decode reads field headers in a loop and skips field numbers it does
 * not know. Classes with scalar fields record the fields Decode saw in a private bit mask that
 * their Has methods test, and ToString, where present, prints only those fields as JSON-like text.
 * The list responses nest Report or Challenger messages as repeated length-delimited entries, and
 * the shop response nests a single Commodity the same way.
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
		public partial class Pillage
		{
			public partial class Report
			{
				/// <summary>
				/// Decode sets bit 8 when it reads field 4 (trophy), so this tells whether trophy
				/// came from decoded data rather than whether it holds a non-empty value.
				/// </summary>
				public bool HasTrophy()
				{
					return 0 != (m_Flag0 & 8);
				}
				/// <summary>
				/// Bit 16 pairs with field 5 (time); each field number gets the next power of two,
				/// so field n uses bit 1 &lt;&lt; (n - 1).
				/// </summary>
				public bool HasTime()
				{
					return 0 != (m_Flag0 & 16);
				}

				/// <summary>
				/// Encodes all five fields unconditionally, so trophy and time are written even
				/// when HasTrophy or HasTime is false.
				/// </summary>
				public byte[] GetBytes()
				{
					return Encode(this.type, this.name, this.isWin, this.trophy, this.time);
				}

				/// <summary>
				/// Round-trips through bytes; because Encode writes every field, the copy has all
				/// five presence bits set even when the source had fewer.
				/// </summary>
				public Report Clone()
				{
					return Decode(this.GetBytes());
				}

				/// <summary>
				/// Convenience overload that decodes into a fresh Report instance.
				/// </summary>
				public static Report Decode(byte[] data)
				{
					return Decode(data, new Report());
				}

				/// <summary>
				/// Merges into msg rather than resetting it: presence bits are only OR'd in, fields
				/// found in data overwrite what msg held, and fields absent from data keep their
				/// earlier values.
				/// </summary>
				public static Report Decode(byte[] data, Report msg)
				{
					uint tag = 0;
					ProtoReader reader = new ProtoReader(data);
					// Fields may arrive in any order. Each header is (field number << 3) | wire
					// type, so tag >> 3 gives the field number.
					while (reader.TryReadFieldHeader(out tag))
					{
						uint idx = tag >> 3;
						if (idx == 1) // type
						{
							msg.m_Flag0 |= 1;
							msg.type = reader.ReadInt32();
						}
						else if (idx == 2) // name
						{
							msg.m_Flag0 |= 2;
							msg.name = reader.ReadString();
						}
						else if (idx == 3) // isWin
						{
							msg.m_Flag0 |= 4;
							msg.isWin = reader.ReadInt32();
						}
						else if (idx == 4) // trophy
						{
							msg.m_Flag0 |= 8;
							msg.trophy = reader.ReadString();
						}
						else if (idx == 5) // time
						{
							msg.m_Flag0 |= 16;
							msg.time = reader.ReadInt32();
						}
						else
						{
							// The low three bits of the header are the wire type, which tells the
							// reader how many bytes an unknown field occupies so it can pass over
							// them and keep decoding later fields.
							reader.Skip((WireType)(tag & 7));
						}
					}

					return msg;
				}

				/// <summary>
				/// Each header constant is (field number &lt;&lt; 3) | wire type: 8 is field 1
				/// varint, 18 is field 2 length-delimited (2 &lt;&lt; 3 | 2), 24 is field 3 varint,
				/// 34 is field 4 length-delimited, 40 is field 5 varint. These numbers must match
				/// the idx branches in Decode, and strings must use wire type 2 so the reader's
				/// Skip handles them.
				/// </summary>
				public static byte[] Encode(int type, string name, int isWin, string trophy, int time)
				{
					ProtoWriter writer = new ProtoWriter();
					writer.WriteUInt32(8); // 类型
					writer.WriteInt32(type);
					writer.WriteUInt32(18); // 名称
					writer.WriteString(name);
					writer.WriteUInt32(24); // 是否胜利
					writer.WriteInt32(isWin);
					writer.WriteUInt32(34); // 战掠结果
					writer.WriteString(trophy);
					writer.WriteUInt32(40); // 时间
					writer.WriteInt32(time);

					return writer.GetBytes();
				}

				/// <summary>
				/// Builds a JSON object from the present fields only, each followed by a comma;
				/// string fields pass through JSON.Stringify for quoting and escaping, numbers are
				/// appended as is.
				/// </summary>
				public override string ToString()
				{
					StringBuilder builder = new StringBuilder("{");
					if (this.HasType())
					{
						builder.Append("\"type\":").Append(this.type.ToString()).Append(",");
					}
					if (this.HasName())
					{
						builder.Append("\"name\":").Append(JSON.Stringify(this.name)).Append(",");
					}
					if (this.HasIsWin())
					{
						builder.Append("\"isWin\":").Append(this.isWin.ToString()).Append(",");
					}
					if (this.HasTrophy())
					{
						builder.Append("\"trophy\":").Append(JSON.Stringify(this.trophy)).Append(",");
					}
					if (this.HasTime())
					{
						builder.Append("\"time\":").Append(this.time.ToString()).Append(",");
					}
					// A length above 1 means at least one field followed the opening brace, so the
					// last character is a trailing comma to drop; with no fields present the
					// result is {}.
					if (builder.Length > 1)
					{
						builder.Remove(builder.Length - 1, 1);
					}
					return builder.Append("}").ToString();
				}
			}

			/// <summary>
			/// One opponent entry, carried as a nested message inside S_Pillage_getChallengers.
			/// </summary>
			public class Challenger
			{
				public int id;
				public int type;
				public string name;
				public int level;
			
				/// <summary>
				/// Presence mask: bit 1 id, 2 type, 4 name, 8 level, set by Decode; NonSerialized
				/// keeps it out of .NET runtime serialization.
				/// </summary>
				[System.NonSerialized]
				private uint m_Flag0;
				public bool HasId()
				{
					return 0 != (m_Flag0 & 1);
				}
				public bool HasType()
				{
					return 0 != (m_Flag0 & 2);
				}
				public bool HasName()
				{
					return 0 != (m_Flag0 & 4);
				}
				public bool HasLevel()
				{
					return 0 != (m_Flag0 & 8);
				}
				/// <summary>
				/// name starts as an empty string rather than null because Encode writes it
				/// unconditionally.
				/// </summary>
				public Challenger()
				{
					this.name = string.Empty;
				}

				public byte[] GetBytes()
				{
					// Always writes all four fields; the presence mask plays no part in encoding.
					return Encode(this.id, this.type, this.name, this.level);
				}

				public Challenger Clone()
				{
					// The copy reports every Has method as true, since the bytes it decodes from
					// contain all four fields.
					return Decode(this.GetBytes());
				}

				public static Challenger Decode(byte[] data)
				{
					return Decode(data, new Challenger());
				}

				/// <summary>
				/// Same merge behaviour as Report.Decode: only fields present in data are
				/// overwritten or flagged, and a repeated field number keeps the last value read.
				/// </summary>
				public static Challenger Decode(byte[] data, Challenger msg)
				{
					uint tag = 0;
					ProtoReader reader = new ProtoReader(data);
					while (reader.TryReadFieldHeader(out tag))
					{
						uint idx = tag >> 3;
						if (idx == 1) // id
						{
							msg.m_Flag0 |= 1;
							msg.id = reader.ReadInt32();
						}
						else if (idx == 2) // type
						{
							msg.m_Flag0 |= 2;
							msg.type = reader.ReadInt32();
						}
						else if (idx == 3) // name
						{
							msg.m_Flag0 |= 4;
							msg.name = reader.ReadString();
						}
						else if (idx == 4) // level
						{
							msg.m_Flag0 |= 8;
							msg.level = reader.ReadInt32();
						}
						else
						{
							// Unknown field numbers are passed over by wire type, so a payload
							// with extra fields still decodes the four known ones.
							reader.Skip((WireType)(tag & 7));
						}
					}

					return msg;
				}

				/// <summary>
				/// Headers 8, 16 and 32 are fields 1, 2 and 4 as varints; 26 is field 3
				/// length-delimited (3 &lt;&lt; 3 | 2) for the name string.
				/// </summary>
				public static byte[] Encode(int id, int type, string name, int level)
				{
					ProtoWriter writer = new ProtoWriter();
					writer.WriteUInt32(8); // 唯一ID
					writer.WriteInt32(id);
					writer.WriteUInt32(16); // 类别
					writer.WriteInt32(type);
					writer.WriteUInt32(26); // 名称
					writer.WriteString(name);
					writer.WriteUInt32(32); // 级别
					writer.WriteInt32(level);

					return writer.GetBytes();
				}

				/// <summary>
				/// For a decoded Challenger whose data held only id 5 and level 3, this yields
				/// {"id":5,"level":3}, with type and name left out because their bits are clear.
				/// </summary>
				public override string ToString()
				{
					StringBuilder builder = new StringBuilder("{");
					if (this.HasId())
					{
						builder.Append("\"id\":").Append(this.id.ToString()).Append(",");
					}
					if (this.HasType())
					{
						builder.Append("\"type\":").Append(this.type.ToString()).Append(",");
					}
					if (this.HasName())
					{
						builder.Append("\"name\":").Append(JSON.Stringify(this.name)).Append(",");
					}
					if (this.HasLevel())
					{
						builder.Append("\"level\":").Append(this.level.ToString()).Append(",");
					}
					if (builder.Length > 1)
					{
						builder.Remove(builder.Length - 1, 1);
					}
					return builder.Append("}").ToString();
				}
			}
		}

		/// <summary>
		/// Request carrying one integer, itemId, as field 1.
		/// </summary>
		public class C_Pillage_getChallengers
		{
			public int itemId;
		
			[System.NonSerialized]
			private uint m_Flag0;
			public bool HasItemId()
			{
				return 0 != (m_Flag0 & 1);
			}

			public byte[] GetBytes()
			{
				return Encode(this.itemId);
			}

			public C_Pillage_getChallengers Clone()
			{
				return Decode(this.GetBytes());
			}

			public static C_Pillage_getChallengers Decode(byte[] data)
			{
				return Decode(data, new C_Pillage_getChallengers());
			}

			/// <summary>
			/// Any field other than 1 is skipped; a payload without field 1 leaves itemId and
			/// HasItemId unchanged on msg.
			/// </summary>
			public static C_Pillage_getChallengers Decode(byte[] data, C_Pillage_getChallengers msg)
			{
				uint tag = 0;
				ProtoReader reader = new ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag))
				{
					uint idx = tag >> 3;
					if (idx == 1) // itemId
					{
						msg.m_Flag0 |= 1;
						msg.itemId = reader.ReadInt32();
					}
					else
					{
						reader.Skip((WireType)(tag & 7));
					}
				}

				return msg;
			}

			/// <summary>
			/// Header 8 is field 1 with varint wire type; itemId is written even when zero.
			/// </summary>
			public static byte[] Encode(int itemId)
			{
				ProtoWriter writer = new ProtoWriter();
				writer.WriteUInt32(8); // 道具ID
				writer.WriteInt32(itemId);

				return writer.GetBytes();
			}

			public override string ToString()
			{
				StringBuilder builder = new StringBuilder("{");
				if (this.HasItemId())
				{
					builder.Append("\"itemId\":").Append(this.itemId.ToString()).Append(",");
				}
				// Drops the trailing comma after itemId when it was appended, giving {} otherwise.
				if (builder.Length > 1)
				{
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		/// <summary>
		/// Response holding the list of opponents; the list field is readonly, so the instance
		/// created in the constructor is the one Decode appends to and callers edit in place.
		/// </summary>
		public class S_Pillage_getChallengers
		{
			public readonly List<Pillage.Challenger> challengers;
		

			public S_Pillage_getChallengers()
			{
				this.challengers = new List<Pillage.Challenger>();
			}

			/// <summary>
			/// Presence here is just non-emptiness with no flag bit, so a message that carried zero
			/// entries and one that never carried the field look the same.
			/// </summary>
			public bool HasChallengers()
			{
				return this.challengers.Count > 0;
			}

			public byte[] GetBytes()
			{
				return Encode(this.challengers);
			}

			public S_Pillage_getChallengers Clone()
			{
				return Decode(this.GetBytes());
			}

			public static S_Pillage_getChallengers Decode(byte[] data)
			{
				return Decode(data, new S_Pillage_getChallengers());
			}

			/// <summary>
			/// Each field-1 entry is one length-delimited Challenger; entries accumulate, so
			/// decoding into a message that already holds challengers appends rather than replaces.
			/// </summary>
			public static S_Pillage_getChallengers Decode(byte[] data, S_Pillage_getChallengers msg)
			{
				uint tag = 0;
				ProtoReader reader = new ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag))
				{
					uint idx = tag >> 3;
					if (idx == 1) // challengers
					{
						// ReadBytes returns the nested payload, which is decoded into a new
						// Challenger and added in arrival order.
						msg.challengers.Add(Protocol.Pillage.Challenger.Decode(reader.ReadBytes()));
					}
					else
					{
						reader.Skip((WireType)(tag & 7));
					}
				}

				return msg;
			}

			/// <summary>
			/// Repeated field: header 10 (field 1, wire type 2) precedes each element's own
			/// encoding, one header per element. A null or empty list produces no fields at all.
			/// </summary>
			public static byte[] Encode(List<Protocol.Pillage.Challenger> challengers)
			{
				ProtoWriter writer = new ProtoWriter();
				if (challengers != null && challengers.Count > 0)
				{
					foreach (Protocol.Pillage.Challenger current in challengers)
					{
						writer.WriteUInt32(10); // 挑战列表
						writer.WriteBytes(current.GetBytes());
					}
				}

				return writer.GetBytes();
			}

			public override string ToString()
			{
				StringBuilder builder = new StringBuilder("{");
				if (this.HasChallengers())
				{
					builder.Append("\"challengers\":[");
					foreach (Protocol.Pillage.Challenger current in this.challengers)
					{
						builder.Append(current.ToString()).Append(",");
					}
					// HasChallengers guarantees at least one element, so the removed character is
					// the last element's comma and never the '['; the array is then closed and a
					// comma added for the outer trim below.
					builder.Remove(builder.Length - 1, 1).Append("],");
				}
				if (builder.Length > 1)
				{
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		
		/// <summary>
		/// Request naming a target by id and type plus an itemId, all as varint fields 1 to 3.
		/// </summary>
		public class C_Pillage_challenge
		{
			public int id;
			public int type;
			public int itemId;
		
			[System.NonSerialized]
			private uint m_Flag0;
			public bool HasId()
			{
				return 0 != (m_Flag0 & 1);
			}
			public bool HasType()
			{
				return 0 != (m_Flag0 & 2);
			}
			public bool HasItemId()
			{
				return 0 != (m_Flag0 & 4);
			}

			public byte[] GetBytes()
			{
				return Encode(this.id, this.type, this.itemId);
			}

			public C_Pillage_challenge Clone()
			{
				return Decode(this.GetBytes());
			}

			public static C_Pillage_challenge Decode(byte[] data)
			{
				return Decode(data, new C_Pillage_challenge());
			}

			/// <summary>
			/// Presence bits 1, 2 and 4 track id, type and itemId respectively.
			/// </summary>
			public static C_Pillage_challenge Decode(byte[] data, C_Pillage_challenge msg)
			{
				uint tag = 0;
				ProtoReader reader = new ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag))
				{
					uint idx = tag >> 3;
					if (idx == 1) // id
					{
						msg.m_Flag0 |= 1;
						msg.id = reader.ReadInt32();
					}
					else if (idx == 2) // type
					{
						msg.m_Flag0 |= 2;
						msg.type = reader.ReadInt32();
					}
					else if (idx == 3) // itemId
					{
						msg.m_Flag0 |= 4;
						msg.itemId = reader.ReadInt32();
					}
					else
					{
						reader.Skip((WireType)(tag & 7));
					}
				}

				return msg;
			}

			public static byte[] Encode(int id, int type, int itemId)
			{
				ProtoWriter writer = new ProtoWriter();
				// Headers 8, 16 and 24 are fields 1, 2 and 3, each with varint wire type 0.
				writer.WriteUInt32(8);
				writer.WriteInt32(id);
				writer.WriteUInt32(16);
				writer.WriteInt32(type);
				writer.WriteUInt32(24); // 道具ID
				writer.WriteInt32(itemId);

				return writer.GetBytes();
			}

			public override string ToString()
			{
				StringBuilder builder = new StringBuilder("{");
				if (this.HasId())
				{
					builder.Append("\"id\":").Append(this.id.ToString()).Append(",");
				}
				if (this.HasType())
				{
					builder.Append("\"type\":").Append(this.type.ToString()).Append(",");
				}
				if (this.HasItemId())
				{
					builder.Append("\"itemId\":").Append(this.itemId.ToString()).Append(",");
				}
				if (builder.Length > 1)
				{
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		/// <summary>
		/// Result message: isWin and prizeId as integers, trophy as a string in field 2.
		/// </summary>
		public class S_Pillage_challenge
		{
			public int isWin;
			public string trophy;
			public int prizeId;
		
			[System.NonSerialized]
			private uint m_Flag0;
			public bool HasIsWin()
			{
				return 0 != (m_Flag0 & 1);
			}
			public bool HasTrophy()
			{
				return 0 != (m_Flag0 & 2);
			}
			public bool HasPrizeId()
			{
				return 0 != (m_Flag0 & 4);
			}
			/// <summary>
			/// trophy starts empty rather than null because Encode always writes it.
			/// </summary>
			public S_Pillage_challenge()
			{
				this.trophy = string.Empty;
			}

			public byte[] GetBytes()
			{
				return Encode(this.isWin, this.trophy, this.prizeId);
			}

			public S_Pillage_challenge Clone()
			{
				return Decode(this.GetBytes());
			}

			public static S_Pillage_challenge Decode(byte[] data)
			{
				return Decode(data, new S_Pillage_challenge());
			}

			/// <summary>
			/// Merges into msg; only fields present in data set their presence bits.
			/// </summary>
			public static S_Pillage_challenge Decode(byte[] data, S_Pillage_challenge msg)
			{
				uint tag = 0;
				ProtoReader reader = new ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag))
				{
					uint idx = tag >> 3;
					if (idx == 1) // isWin
					{
						msg.m_Flag0 |= 1;
						msg.isWin = reader.ReadInt32();
					}
					else if (idx == 2) // trophy
					{
						msg.m_Flag0 |= 2;
						msg.trophy = reader.ReadString();
					}
					else if (idx == 3) // prizeId
					{
						msg.m_Flag0 |= 4;
						msg.prizeId = reader.ReadInt32();
					}
					else
					{
						reader.Skip((WireType)(tag & 7));
					}
				}

				return msg;
			}

			public static byte[] Encode(int isWin, string trophy, int prizeId)
			{
				ProtoWriter writer = new ProtoWriter();
				// 8 and 24 are varint headers for fields 1 and 3; 18 is field 2 length-delimited
				// for the trophy string.
				writer.WriteUInt32(8);
				writer.WriteInt32(isWin);
				writer.WriteUInt32(18);
				writer.WriteString(trophy);
				writer.WriteUInt32(24); // 道具ID
				writer.WriteInt32(prizeId);

				return writer.GetBytes();
			}

			public override string ToString()
			{
				StringBuilder builder = new StringBuilder("{");
				if (this.HasIsWin())
				{
					builder.Append("\"isWin\":").Append(this.isWin.ToString()).Append(",");
				}
				if (this.HasTrophy())
				{
					builder.Append("\"trophy\":").Append(JSON.Stringify(this.trophy)).Append(",");
				}
				if (this.HasPrizeId())
				{
					builder.Append("\"prizeId\":").Append(this.prizeId.ToString()).Append(",");
				}
				if (builder.Length > 1)
				{
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		/// <summary>
		/// Message with no fields: it encodes to a zero-length array and prints as {}.
		/// </summary>
		public class C_Pillage_prize
		{
			public byte[] GetBytes()
			{
				return Encode();
			}

			public C_Pillage_prize Clone()
			{
				return Decode(this.GetBytes());
			}

			public static C_Pillage_prize Decode(byte[] data)
			{
				return Decode(data, new C_Pillage_prize());
			}

			/// <summary>
			/// Reads and discards every field, so any payload decodes to the same empty message and
			/// msg is returned untouched.
			/// </summary>
			public static C_Pillage_prize Decode(byte[] data, C_Pillage_prize msg)
			{
				uint tag = 0;
				ProtoReader reader = new ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag))
				{
					reader.Skip((WireType)(tag & 7));
				}

				return msg;
			}

			public static byte[] Encode()
			{
				return new byte[0];
			}

			public override string ToString()
			{
				return "{}";
			}
		}

		/// <summary>
		/// Field-less request; its only content is its message type.
		/// </summary>
		public class C_Pillage_getReports
		{
			public byte[] GetBytes()
			{
				return Encode();
			}

			public C_Pillage_getReports Clone()
			{
				return Decode(this.GetBytes());
			}

			public static C_Pillage_getReports Decode(byte[] data)
			{
				return Decode(data, new C_Pillage_getReports());
			}

			/// <summary>
			/// Every header is skipped by wire type, so extra fields in data are ignored.
			/// </summary>
			public static C_Pillage_getReports Decode(byte[] data, C_Pillage_getReports msg)
			{
				uint tag = 0;
				ProtoReader reader = new ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag))
				{
					reader.Skip((WireType)(tag & 7));
				}

				return msg;
			}

			public static byte[] Encode()
			{
				return new byte[0];
			}

			public override string ToString()
			{
				return "{}";
			}
		}

		/// <summary>
		/// Response holding a list of Report entries under repeated field 1, built the same way as
		/// S_Pillage_getChallengers.
		/// </summary>
		public class S_Pillage_getReports
		{
			public readonly List<Pillage.Report> reports;
		

			public S_Pillage_getReports()
			{
				this.reports = new List<Pillage.Report>();
			}

			public bool HasReports()
			{
				return this.reports.Count > 0;
			}

			public byte[] GetBytes()
			{
				return Encode(this.reports);
			}

			public S_Pillage_getReports Clone()
			{
				return Decode(this.GetBytes());
			}

			public static S_Pillage_getReports Decode(byte[] data)
			{
				return Decode(data, new S_Pillage_getReports());
			}

			public static S_Pillage_getReports Decode(byte[] data, S_Pillage_getReports msg)
			{
				uint tag = 0;
				ProtoReader reader = new ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag))
				{
					uint idx = tag >> 3;
					if (idx == 1) // reports
					{
						// Each entry is decoded into a new Report and appended, so reports
						// accumulate across repeated field-1 entries and across decodes into the
						// same msg.
						msg.reports.Add(Pillage.Report.Decode(reader.ReadBytes()));
					}
					else
					{
						reader.Skip((WireType)(tag & 7));
					}
				}

				return msg;
			}

			/// <summary>
			/// One header 10 per report, each followed by that report's length-delimited encoding;
			/// null or empty writes nothing.
			/// </summary>
			public static byte[] Encode(List<Pillage.Report> reports)
			{
				ProtoWriter writer = new ProtoWriter();
				if (reports != null && reports.Count > 0)
				{
					foreach (Pillage.Report current in reports)
					{
						writer.WriteUInt32(10); // 战掠报告
						writer.WriteBytes(current.GetBytes());
					}
				}

				return writer.GetBytes();
			}

			public override string ToString()
			{
				StringBuilder builder = new StringBuilder("{");
				if (this.HasReports())
				{
					builder.Append("\"reports\":[");
					foreach (Pillage.Report current in this.reports)
					{
						builder.Append(current.ToString()).Append(",");
					}
					// At least one report was appended, so the removed character is a comma, not
					// the opening bracket.
					builder.Remove(builder.Length - 1, 1).Append("],");
				}
				if (builder.Length > 1)
				{
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		/// <summary>
		/// Field-less request, encoded as an empty array.
		/// </summary>
		public class C_Pillage_avoidWar
		{
			public byte[] GetBytes()
			{
				return Encode();
			}

			public C_Pillage_avoidWar Clone()
			{
				return Decode(this.GetBytes());
			}

			public static C_Pillage_avoidWar Decode(byte[] data)
			{
				return Decode(data, new C_Pillage_avoidWar());
			}

			public static C_Pillage_avoidWar Decode(byte[] data, C_Pillage_avoidWar msg)
			{
				uint tag = 0;
				ProtoReader reader = new ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag))
				{
					reader.Skip((WireType)(tag & 7));
				}

				return msg;
			}

			public static byte[] Encode()
			{
				return new byte[0];
			}

			public override string ToString()
			{
				return "{}";
			}
		}
		
		/// <summary>
		/// Carries no fields of its own; it encodes to nothing and serves as the enclosing type for
		/// Commodity.
		/// </summary>
		public class Shop
		{
			public byte[] GetBytes()
			{
				return Encode();
			}

			public Shop Clone()
			{
				return Decode(this.GetBytes());
			}

			public static Shop Decode(byte[] data)
			{
				return Decode(data, new Shop());
			}

			public static Shop Decode(byte[] data, Shop msg)
			{
				uint tag = 0;
				ProtoReader reader = new ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag))
				{
					reader.Skip((WireType)(tag & 7));
				}

				return msg;
			}

			public static byte[] Encode()
			{
				return new byte[0];
			}

			public override string ToString()
			{
				return "{}";
			}
			
			/// <summary>
			/// Shop item record with twelve fields: nine integers and three strings (price, saleST,
			/// saleET).
			/// </summary>
			public class Commodity
			{
				public int id;
				public int itemType;
				public int itemId;
				public int sellST;
				public int sellET;
				public string price;
				public int sign;
				public string saleST;
				public string saleET;
				public int rebate;
				public int buyMax;
				public int minVouch;
			
				/// <summary>
				/// Presence mask: field n sets bit 1 &lt;&lt; (n - 1), so the twelve fields use 1
				/// through 2048; for example saleET, field 9, is 1 &lt;&lt; 8 = 256.
				/// </summary>
				[System.NonSerialized]
				private uint m_Flag0;
				public bool HasId()
				{
					return 0 != (m_Flag0 & 1);
				}
				public bool HasItemType()
				{
					return 0 != (m_Flag0 & 2);
				}
				public bool HasItemId()
				{
					return 0 != (m_Flag0 & 4);
				}
				public bool HasSellST()
				{
					return 0 != (m_Flag0 & 8);
				}
				public bool HasSellET()
				{
					return 0 != (m_Flag0 & 16);
				}
				public bool HasPrice()
				{
					return 0 != (m_Flag0 & 32);
				}
				public bool HasSign()
				{
					return 0 != (m_Flag0 & 64);
				}
				public bool HasSaleST()
				{
					return 0 != (m_Flag0 & 128);
				}
				public bool HasSaleET()
				{
					return 0 != (m_Flag0 & 256);
				}
				public bool HasRebate()
				{
					return 0 != (m_Flag0 & 512);
				}
				public bool HasBuyMax()
				{
					return 0 != (m_Flag0 & 1024);
				}
				public bool HasMinVouch()
				{
					return 0 != (m_Flag0 & 2048);
				}
				/// <summary>
				/// The three string fields start empty rather than null because Encode writes every
				/// field.
				/// </summary>
				public Commodity()
				{
					this.price = string.Empty;
					this.saleST = string.Empty;
					this.saleET = string.Empty;
				}

				public byte[] GetBytes()
				{
					return Encode(this.id, this.itemType, this.itemId, this.sellST, this.sellET, this.price, this.sign, this.saleST, this.saleET, this.rebate, this.buyMax, this.minVouch);
				}

				public Commodity Clone()
				{
					return Decode(this.GetBytes());
				}

				public static Commodity Decode(byte[] data)
				{
					return Decode(data, new Commodity());
				}

				/// <summary>
				/// sellST and sellET are read as integers while saleST and saleET are read as
				/// strings, so the branches differ by reader call as well as bit.
				/// </summary>
				public static Commodity Decode(byte[] data, Commodity msg)
				{
					uint tag = 0;
					ProtoReader reader = new ProtoReader(data);
					while (reader.TryReadFieldHeader(out tag))
					{
						uint idx = tag >> 3;
						if (idx == 1) // id
						{
							msg.m_Flag0 |= 1;
							msg.id = reader.ReadInt32();
						}
						else if (idx == 2) // itemType
						{
							msg.m_Flag0 |= 2;
							msg.itemType = reader.ReadInt32();
						}
						else if (idx == 3) // itemId
						{
							msg.m_Flag0 |= 4;
							msg.itemId = reader.ReadInt32();
						}
						else if (idx == 4) // sellST
						{
							msg.m_Flag0 |= 8;
							msg.sellST = reader.ReadInt32();
						}
						else if (idx == 5) // sellET
						{
							msg.m_Flag0 |= 16;
							msg.sellET = reader.ReadInt32();
						}
						else if (idx == 6) // price
						{
							msg.m_Flag0 |= 32;
							msg.price = reader.ReadString();
						}
						else if (idx == 7) // sign
						{
							msg.m_Flag0 |= 64;
							msg.sign = reader.ReadInt32();
						}
						else if (idx == 8) // saleST
						{
							msg.m_Flag0 |= 128;
							msg.saleST = reader.ReadString();
						}
						else if (idx == 9) // saleET
						{
							msg.m_Flag0 |= 256;
							msg.saleET = reader.ReadString();
						}
						else if (idx == 10) // rebate
						{
							msg.m_Flag0 |= 512;
							msg.rebate = reader.ReadInt32();
						}
						else if (idx == 11) // buyMax
						{
							msg.m_Flag0 |= 1024;
							msg.buyMax = reader.ReadInt32();
						}
						else if (idx == 12) // minVouch
						{
							msg.m_Flag0 |= 2048;
							msg.minVouch = reader.ReadInt32();
						}
						else
						{
							reader.Skip((WireType)(tag & 7));
						}
					}

					return msg;
				}

				/// <summary>
				/// String fields use length-delimited headers 50 (6 &lt;&lt; 3 | 2), 66 (8 &lt;&lt;
				/// 3 | 2) and 74 (9 &lt;&lt; 3 | 2); every other header is field number times 8 for
				/// a varint, from 8 up to 96. The parameter order must stay in step with the call
				/// in GetBytes.
				/// </summary>
				public static byte[] Encode(int id, int itemType, int itemId, int sellST, int sellET, string price, int sign, string saleST, string saleET, int rebate, int buyMax, int minVouch)
				{
					ProtoWriter writer = new ProtoWriter();
					writer.WriteUInt32(8); // id
					writer.WriteInt32(id);
					writer.WriteUInt32(16); // itemType
					writer.WriteInt32(itemType);
					writer.WriteUInt32(24); // 道具ID
					writer.WriteInt32(itemId);
					writer.WriteUInt32(32); // 开始出售时间戳
					writer.WriteInt32(sellST);
					writer.WriteUInt32(40); // 结束出售时间戳
					writer.WriteInt32(sellET);
					writer.WriteUInt32(50); // 售价
					writer.WriteString(price);
					writer.WriteUInt32(56); // 商品标签值
					writer.WriteInt32(sign);
					writer.WriteUInt32(66); // 开始优惠时间
					writer.WriteString(saleST);
					writer.WriteUInt32(74); // 结束优惠时间
					writer.WriteString(saleET);
					writer.WriteUInt32(80); // 是否返利
					writer.WriteInt32(rebate);
					writer.WriteUInt32(88); // 购买数量
					writer.WriteInt32(buyMax);
					writer.WriteUInt32(96); // 购买要求抵用券数量
					writer.WriteInt32(minVouch);

					return writer.GetBytes();
				}

				/// <summary>
				/// Prints only present fields in field-number order, quoting the three strings
				/// through JSON.Stringify.
				/// </summary>
				public override string ToString()
				{
					StringBuilder builder = new StringBuilder("{");
					if (this.HasId())
					{
						builder.Append("\"id\":").Append(this.id.ToString()).Append(",");
					}
					if (this.HasItemType())
					{
						builder.Append("\"itemType\":").Append(this.itemType.ToString()).Append(",");
					}
					if (this.HasItemId())
					{
						builder.Append("\"itemId\":").Append(this.itemId.ToString()).Append(",");
					}
					if (this.HasSellST())
					{
						builder.Append("\"sellST\":").Append(this.sellST.ToString()).Append(",");
					}
					if (this.HasSellET())
					{
						builder.Append("\"sellET\":").Append(this.sellET.ToString()).Append(",");
					}
					if (this.HasPrice())
					{
						builder.Append("\"price\":").Append(JSON.Stringify(this.price)).Append(",");
					}
					if (this.HasSign())
					{
						builder.Append("\"sign\":").Append(this.sign.ToString()).Append(",");
					}
					if (this.HasSaleST())
					{
						builder.Append("\"saleST\":").Append(JSON.Stringify(this.saleST)).Append(",");
					}
					if (this.HasSaleET())
					{
						builder.Append("\"saleET\":").Append(JSON.Stringify(this.saleET)).Append(",");
					}
					if (this.HasRebate())
					{
						builder.Append("\"rebate\":").Append(this.rebate.ToString()).Append(",");
					}
					if (this.HasBuyMax())
					{
						builder.Append("\"buyMax\":").Append(this.buyMax.ToString()).Append(",");
					}
					if (this.HasMinVouch())
					{
						builder.Append("\"minVouch\":").Append(this.minVouch.ToString()).Append(",");
					}
					// Removes the comma after the last present field; with no fields present the
					// result is {}.
					if (builder.Length > 1)
					{
						builder.Remove(builder.Length - 1, 1);
					}
					return builder.Append("}").ToString();
				}
			}
		}

		/// <summary>
		/// Field-less request whose Decode skips any content it is given.
		/// </summary>
		public class C_Shop_getCommodities
		{
			public byte[] GetBytes()
			{
				return Encode();
			}

			public C_Shop_getCommodities Clone()
			{
				return Decode(this.GetBytes());
			}

			public static C_Shop_getCommodities Decode(byte[] data)
			{
				return Decode(data, new C_Shop_getCommodities());
			}

			public static C_Shop_getCommodities Decode(byte[] data, C_Shop_getCommodities msg)
			{
				uint tag = 0;
				ProtoReader reader = new ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag))
				{
					reader.Skip((WireType)(tag & 7));
				}

				return msg;
			}

			public static byte[] Encode()
			{
				return new byte[0];
			}

			public override string ToString()
			{
				return "{}";
			}
		}

		/// <summary>
		/// Response carrying a single nested Commodity under field 1, with its own presence bit.
		/// </summary>
		public class S_Shop_getCommodities
		{
			[System.NonSerialized]
			private uint m_Flag0;
			public Shop.Commodity commodities;
			public bool HasCommodities()
			{
				return 0 != (m_Flag0 & 1);
			}
			/// <summary>
			/// commodities starts as a non-null instance so Decode can decode into it in place.
			/// </summary>
			public S_Shop_getCommodities()
			{
				this.commodities = new Shop.Commodity();
			}

			public byte[] GetBytes()
			{
				return Encode(this.commodities);
			}

			public S_Shop_getCommodities Clone()
			{
				return Decode(this.GetBytes());
			}

			public static S_Shop_getCommodities Decode(byte[] data)
			{
				return Decode(data, new S_Shop_getCommodities());
			}

			public static S_Shop_getCommodities Decode(byte[] data, S_Shop_getCommodities msg)
			{
				uint tag = 0;
				ProtoReader reader = new ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag))
				{
					uint idx = tag >> 3;
					if (idx == 1) // commodities
					{
						msg.m_Flag0 |= 1;
						// Decodes into the existing commodities object rather than replacing it,
						// so repeated field-1 entries merge into one Commodity and fields it
						// already held survive when absent from the payload.
						Shop.Commodity.Decode(reader.ReadBytes(), msg.commodities);
					}
					else
					{
						reader.Skip((WireType)(tag & 7));
					}
				}

				return msg;
			}

			public static byte[] Encode(Shop.Commodity commodities)
			{
				ProtoWriter writer = new ProtoWriter();
				// Header 10 (field 1, length-delimited) is written before the null check, so field
				// 1 is always present; a null argument becomes a default Commodity's bytes, and
				// decoding the result always sets HasCommodities.
				writer.WriteUInt32(10);
				if (commodities != null)
				{
					writer.WriteBytes(commodities.GetBytes());
				}
				else
				{
					writer.WriteBytes(new Shop.Commodity ().GetBytes());
				}

				return writer.GetBytes();
			}

			public override string ToString()
			{
				StringBuilder builder = new StringBuilder("{");
				if (this.HasCommodities())
				{
					// Nests the commodity's own JSON text as the value, unquoted.
					builder.Append("\"commodities\":").Append(this.commodities.ToString()).Append(",");
				}
				if (builder.Length > 1)
				{
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		public partial class C_Shop_purchase
		{
			/// <summary>
			/// Purchase request: the commodity id in field 1 and the quantity num in field 2.
			/// </summary>
			public int id;
			public int num;
		
			[System.NonSerialized]
			private uint m_Flag0;
			public bool HasId()
			{
				return 0 != (m_Flag0 & 1);
			}
			public bool HasNum()
			{
				return 0 != (m_Flag0 & 2);
			}

			public byte[] GetBytes()
			{
				return Encode(this.id, this.num);
			}

			public C_Shop_purchase Clone()
			{
				return Decode(this.GetBytes());
			}

			public static C_Shop_purchase Decode(byte[] data)
			{
				return Decode(data, new C_Shop_purchase());
			}

			/// <summary>
			/// Presence bit 1 tracks id and bit 2 tracks num; other field numbers are skipped by
			/// wire type and leave msg unchanged.
			/// </summary>
			public static C_Shop_purchase Decode(byte[] data, C_Shop_purchase msg)
			{
				uint tag = 0;
				ProtoReader reader = new ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag))
				{
					uint idx = tag >> 3;
					if (idx == 1) // id
					{
						msg.m_Flag0 |= 1;
						msg.id = reader.ReadInt32();
					}
					else if (idx == 2) // num
					{
						msg.m_Flag0 |= 2;
						msg.num = reader.ReadInt32();
					}
					else
					{
						reader.Skip((WireType)(tag & 7));
					}
				}

				return msg;
			}
		}
	}
}
