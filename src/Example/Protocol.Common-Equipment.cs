/*
 * Defines protobuf-style message classes for common replies, item fusion, daily tasks and
 * equipment, all nested in the partial Protocol class. Every message follows the same pattern. A
 * static Encode writes each field as a tag, which is the field number shifted left three bits OR
 * the wire type, followed by its value through ProtoWriter. Decode reads tags until the data runs
 * out, routes known field numbers into fields and skips unknown ones. Scalar fields record their
 * presence in a private bit mask that ToString reads to build a JSON-like string, while list
 * fields count as present when non-empty.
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

		public partial class S_Common_return
		{
			/// <summary>
			/// Writes all six fields in field-number order. Tag 10 is field 1 with wire type 2
			/// (length-delimited), 16 is field 2 with type 0 (varint), and 26, 34 and 42 are string
			/// fields 3, 4 and 5. Tag 48 is varint field 6. The scalar and string fields are
			/// written whether or not they hold a meaningful value.
			/// </summary>
			public static byte[] Encode(string reqAct, int code, string msg, List<string> args, string debug, int unixTime)
			{
				var writer = new ProtoWriter();
				writer.WriteUInt32(10);
				writer.WriteString(reqAct);
				writer.WriteUInt32(16);
				writer.WriteInt32(code);
				writer.WriteUInt32(26);
				writer.WriteString(msg);
				// Each list element gets its own tag 34 and string value, so a list of three
				// writes three tag/value pairs. A null or empty list writes nothing for field 4.
				if (args !=null && args.Count > 0) {
					foreach(var _v in args) {
						writer.WriteUInt32(34);
						writer.WriteString(_v);
					}
				}
				writer.WriteUInt32(42);
				writer.WriteString(debug);
				writer.WriteUInt32(48);
				writer.WriteInt32(unixTime);
				return writer.GetBytes();
			}
			/// <summary>
			/// Appends only the fields whose Has check passes, each followed by a comma. Strings
			/// pass through JSON.Stringify, while the ints are appended as plain numbers.
			/// </summary>
			public override string ToString()
			{
				var builder = new StringBuilder("{");

				if (HasReqAct()) {
					builder.Append("\"reqAct\":").Append(JSON.Stringify(reqAct)).Append(",");
				}
				if (HasCode()) {
					builder.Append("\"code\":").Append(code).Append(","); // int
				}
				if (HasMsg()) {
					builder.Append("\"msg\":").Append(JSON.Stringify(msg)).Append(",");
				}
				if (HasArgs()) {
					builder.Append("\"args\":[");
					foreach(var _v in args) {
						builder.Append(JSON.Stringify(_v)).Append(",");
					}
					// Drops the comma after the last element and closes the array. The comma
					// appended after "]" is either followed by more fields or trimmed by the final
					// check.
					builder.Remove(builder.Length - 1, 1).Append("],");
				}
				if (HasDebug()) {
					builder.Append("\"debug\":").Append(JSON.Stringify(debug)).Append(",");
				}
				if (HasUnixTime()) {
					builder.Append("\"unixTime\":").Append(unixTime).Append(","); // int
				}
				// If any field was appended, the builder ends in a comma that must go. If none
				// was, the length is 1 (just "{") and the result is "{}".
				if (builder.Length > 1) {
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		/// <summary>
		/// Message with two varint fields: id as field 1 and num as field 2.
		/// </summary>
		public class C_Compound_fuse
		{
			public int id;
			/// <summary>
			/// Starts at 1 rather than 0. If decoded data lacks field 2, num stays 1 while HasNum()
			/// reports false.
			/// </summary>
			public int num = 1;
			/// <summary>
			/// Presence bits: 1 for id and 2 for num. Only Decode sets them, so assigning the
			/// public fields directly leaves the Has checks false and those fields out of ToString.
			/// </summary>
			[NonSerialized]
			private uint m_Flag0;
			
			public bool HasId() { return ((m_Flag0 & 1u) != 0u); }
			public bool HasNum() { return ((m_Flag0 & 2u) != 0u); }

			
			public byte[] GetBytes()
			{
				return Encode(id, num);			
			}
			
			/// <summary>
			/// Round-trips through bytes. Encode writes every field, so the clone has all presence
			/// bits set even when the source had none.
			/// </summary>
			public C_Compound_fuse Clone()
			{
				return Decode(GetBytes());
			}
			public static C_Compound_fuse Decode(byte[] data)
			{
				return Decode(data, new C_Compound_fuse());
			}
			/// <summary>
			/// Fills the given instance in place. Bits are ORed in and never cleared, and a field
			/// seen twice keeps its last value. For example, tag 16 gives field 16&gt;&gt;3 = 2
			/// with wire type 16&amp;7 = 0.
			/// </summary>
			public static C_Compound_fuse Decode(byte[] data, C_Compound_fuse msg)
			{
				uint tag; 
				var reader = new ProtoReader(data);
				while(reader.TryReadFieldHeader(out tag)) {
					var fieldNum = tag >> 3;
					switch(fieldNum) {
					case 1:
						msg.m_Flag0 |= 1u;
						msg.id = reader.ReadInt32();
					break;
					case 2:
						msg.m_Flag0 |= 2u;
						msg.num = reader.ReadInt32();
					break;
					default:
						// Any unrecognised field number is skipped according to its wire type (the
						// low three bits of the tag), so the loop moves past it and decoding
						// continues.
						reader.Skip((WireType)(tag & 7));
						break;
					}
				}
				return msg;
			}

			/// <summary>
			/// Writes id under tag 8 (field 1, varint) and num under tag 16 (field 2, varint), zero
			/// values included.
			/// </summary>
			public static byte[] Encode(int id, int num)
			{
				var writer = new ProtoWriter();
				writer.WriteUInt32(8);
				writer.WriteInt32(id);
				writer.WriteUInt32(16);
				writer.WriteInt32(num);
				return writer.GetBytes();
			}
			/// <summary>
			/// Only fields marked present by Decode appear; an instance that was never decoded
			/// prints "{}".
			/// </summary>
			public override string ToString()
			{
				var builder = new StringBuilder("{");

				if (HasId()) {
					builder.Append("\"id\":").Append(id).Append(","); // int
				}
				if (HasNum()) {
					builder.Append("\"num\":").Append(num).Append(","); // int
				}
				if (builder.Length > 1) {
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		/// <summary>
		/// Holds no fields of its own and serves as a grouping for Status and Info. Its Encode
		/// produces zero bytes.
		/// </summary>
		public class DailyTask
		{

			/// <summary>
			/// Task states 0 and 1. Info.status is stored as a plain int, so it is never checked
			/// against these values.
			/// </summary>
			public enum Status {
				DOING = 0,
				FINISH = 1,
			}

			/// <summary>
			/// One task entry with three varint fields. Presence bits are 1 for id, 2 for taskId
			/// and 4 for status.
			/// </summary>
			public class Info
			{
				public int id;
				public int taskId;
				public int status;
				[NonSerialized]
				private uint m_Flag0;
				
				public bool HasId() { return ((m_Flag0 & 1u) != 0u); }
				public bool HasTaskId() { return ((m_Flag0 & 2u) != 0u); }
				public bool HasStatus() { return ((m_Flag0 & 4u) != 0u); }
	
				
				public byte[] GetBytes()
				{					
					return Encode(id, taskId, status);			
				}
				
				public Info Clone()
				{
					return Decode(GetBytes());
				}
				public static Info Decode(byte[] data)
				{
					return Decode(data, new Info());
				}
				/// <summary>
				/// Same loop as the other decoders. Fields 1 to 3 set their bit and value; anything
				/// else is skipped by wire type.
				/// </summary>
				public static Info Decode(byte[] data, Info msg)
				{
					uint tag; 
					var reader = new ProtoReader(data);
					while(reader.TryReadFieldHeader(out tag)) {
						var fieldNum = tag >> 3;
						switch(fieldNum) {
						case 1:
							msg.m_Flag0 |= 1u;
							msg.id = reader.ReadInt32();
						break;
						case 2:
							msg.m_Flag0 |= 2u;
							msg.taskId = reader.ReadInt32();
						break;
						case 3:
							msg.m_Flag0 |= 4u;
							msg.status = reader.ReadInt32();
						break;
						default:
							reader.Skip((WireType)(tag & 7));
							break;
						}
					}
					return msg;
				}

				/// <summary>
				/// Tags 8, 16 and 24 are fields 1, 2 and 3, each as a varint, and all three are
				/// always written.
				/// </summary>
				public static byte[] Encode(int id, int taskId, int status)
				{
					var writer = new ProtoWriter();
					writer.WriteUInt32(8);
					writer.WriteInt32(id);
					writer.WriteUInt32(16);
					writer.WriteInt32(taskId);
					writer.WriteUInt32(24);
					writer.WriteInt32(status);
					return writer.GetBytes();
				}
				public override string ToString()
				{
					var builder = new StringBuilder("{");

					if (HasId()) {
						builder.Append("\"id\":").Append(id).Append(","); // int
					}
					if (HasTaskId()) {
						builder.Append("\"taskId\":").Append(taskId).Append(","); // int
					}
					if (HasStatus()) {
						builder.Append("\"status\":").Append(status).Append(","); // int
					}
					if (builder.Length > 1) {
						builder.Remove(builder.Length - 1, 1);
					}
					return builder.Append("}").ToString();
				}
			
			}
						
			public byte[] GetBytes()
			{
				return Encode();			
			}
			
			public DailyTask Clone()
			{
				return Decode(GetBytes());
			}
			public static DailyTask Decode(byte[] data)
			{
				return Decode(data, new DailyTask());
			}
			/// <summary>
			/// There are no known fields, so every field in the data is skipped and msg comes back
			/// unchanged.
			/// </summary>
			public static DailyTask Decode(byte[] data, DailyTask msg)
			{
				uint tag; 
				var reader = new ProtoReader(data);
				while(reader.TryReadFieldHeader(out tag)) {
					var fieldNum = tag >> 3;
					switch(fieldNum) {
					default:
						reader.Skip((WireType)(tag & 7));
						break;
					}
				}
				return msg;
			}

			/// <summary>
			/// A fresh zero-length array each call. Decoding it leaves the loop at once.
			/// </summary>
			public static byte[] Encode()
			{
				return new byte[0];
			}
			public override string ToString()
			{
				var builder = new StringBuilder("{");

				// Nothing is ever appended after "{", so this branch never runs and the result is
				// always "{}".
				if (builder.Length > 1) {
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		/// <summary>
		/// Field-less message: its encoding is zero bytes and its text form is always "{}".
		/// </summary>
		public class C_DailyTask_main
		{

			
			
						
			public byte[] GetBytes()
			{
				return Encode();			
			}
			
			public C_DailyTask_main Clone()
			{
				return Decode(GetBytes());
			}
			public static C_DailyTask_main Decode(byte[] data)
			{
				return Decode(data, new C_DailyTask_main());
			}
			public static C_DailyTask_main Decode(byte[] data, C_DailyTask_main msg)
			{
				uint tag; 
				var reader = new ProtoReader(data);
				while(reader.TryReadFieldHeader(out tag)) {
					var fieldNum = tag >> 3;
					switch(fieldNum) {
					default:
						reader.Skip((WireType)(tag & 7));
						break;
					}
				}
				return msg;
			}

			public static byte[] Encode()
			{
				return new byte[0];
			}
			public override string ToString()
			{
				var builder = new StringBuilder("{");

				if (builder.Length > 1) {
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		/// <summary>
		/// Carries a list of DailyTask.Info entries as repeated field 1.
		/// </summary>
		public class S_DailyTask_main
		{
			/// <summary>
			/// Readonly, so the list instance is never replaced; Decode only appends to it.
			/// </summary>
			public readonly List<DailyTask.Info> tasks = new List<DailyTask.Info>();
			
			
			
			/// <summary>
			/// Presence here comes from the element count, not a bit mask.
			/// </summary>
			public bool HasTasks() { return tasks.Count > 0; }

			public byte[] GetBytes()
			{
				return Encode(tasks);			
			}
			
			public S_DailyTask_main Clone()
			{
				return Decode(GetBytes());
			}
			public static S_DailyTask_main Decode(byte[] data)
			{
				return Decode(data, new S_DailyTask_main());
			}
			public static S_DailyTask_main Decode(byte[] data, S_DailyTask_main msg)
			{
				uint tag; 
				var reader = new ProtoReader(data);
				while(reader.TryReadFieldHeader(out tag)) {
					var fieldNum = tag >> 3;
					switch(fieldNum) {
					case 1:
						// Each field-1 entry is a length-delimited block holding one Info
						// encoding, which is decoded into a new Info and appended. Decoding into
						// an existing msg keeps earlier entries, so two decodes of two tasks each
						// give four.
						msg.tasks.Add(DailyTask.Info.Decode(reader.ReadBytes()));
					break;
					default:
						reader.Skip((WireType)(tag & 7));
						break;
					}
				}
				return msg;
			}

			/// <summary>
			/// Each task is written as tag 10 (field 1, length-delimited) followed by that task's
			/// own GetBytes() as a byte block. A null or empty list yields an empty array.
			/// </summary>
			public static byte[] Encode(List<DailyTask.Info> tasks)
			{
				var writer = new ProtoWriter();
				if (tasks != null && tasks.Count > 0) {
					foreach(var _v in tasks) {
						writer.WriteUInt32(10);
						writer.WriteBytes(_v.GetBytes());
					}
				}

				return writer.GetBytes();
			}
			/// <summary>
			/// Nested entries are rendered with their own ToString, so a task shows only the fields
			/// its presence bits mark.
			/// </summary>
			public override string ToString()
			{
				var builder = new StringBuilder("{");

				if (HasTasks()) {
				builder.Append("\"tasks\":[");
				foreach(var _v in tasks) {
					builder.Append(_v.ToString()).Append(",");
				}
					builder.Remove(builder.Length - 1, 1).Append("],");
				}
				if (builder.Length > 1) {
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		/// <summary>
		/// Single varint field id (field 1, bit 1). Encode always writes it, even when zero.
		/// </summary>
		public class C_DailyTask_award
		{
			public int id;
			[NonSerialized]
			private uint m_Flag0;
			
			public bool HasId() { return ((m_Flag0 & 1u) != 0u); }

			
			public byte[] GetBytes()
			{
				return Encode(id);			
			}
			
			public C_DailyTask_award Clone()
			{
				return Decode(GetBytes());
			}
			public static C_DailyTask_award Decode(byte[] data)
			{
				return Decode(data, new C_DailyTask_award());
			}
			public static C_DailyTask_award Decode(byte[] data, C_DailyTask_award msg)
			{
				uint tag; 
				var reader = new ProtoReader(data);
				while(reader.TryReadFieldHeader(out tag)) {
					var fieldNum = tag >> 3;
					switch(fieldNum) {
					case 1:
						msg.m_Flag0 |= 1u;
						msg.id = reader.ReadInt32();
					break;
					default:
						reader.Skip((WireType)(tag & 7));
						break;
					}
				}
				return msg;
			}

			public static byte[] Encode(int id)
			{
				var writer = new ProtoWriter();
				writer.WriteUInt32(8);
				writer.WriteInt32(id);
				return writer.GetBytes();
			}
			public override string ToString()
			{
				var builder = new StringBuilder("{");

				if (HasId()) {
					builder.Append("\"id\":").Append(id).Append(","); // int
				}
				if (builder.Length > 1) {
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		/// <summary>
		/// Field-less wrapper grouping the info type; it encodes to zero bytes and always prints
		/// "{}".
		/// </summary>
		public class Equipment
		{

			/// <summary>
			/// One equipment record of five varint fields numbered 1 to 5, with presence bits 1, 2,
			/// 4, 8 and 16 in field order.
			/// </summary>
			public class info
			{
				public int id;
				public int sid;
				public int strength;
				public int star;
				public int heroId;
				[NonSerialized]
				private uint m_Flag0;
				
				public bool HasId() { return ((m_Flag0 & 1u) != 0u); }
				public bool HasSid() { return ((m_Flag0 & 2u) != 0u); }
				public bool HasStrength() { return ((m_Flag0 & 4u) != 0u); }
				public bool HasStar() { return ((m_Flag0 & 8u) != 0u); }
				public bool HasHeroId() { return ((m_Flag0 & 16u) != 0u); }
	
				
				public byte[] GetBytes()
				{					
					return Encode(id, sid, strength, star, heroId);			
				}
				
				public info Clone()
				{
					return Decode(GetBytes());
				}
				public static info Decode(byte[] data)
				{
					return Decode(data, new info());
				}
				/// <summary>
				/// Field numbers 1 to 5 each set their bit and value; a repeated field number
				/// overwrites the earlier value.
				/// </summary>
				public static info Decode(byte[] data, info msg)
				{
					uint tag; 
					var reader = new ProtoReader(data);
					while(reader.TryReadFieldHeader(out tag)) {
						var fieldNum = tag >> 3;
						switch(fieldNum) {
						case 1:
							msg.m_Flag0 |= 1u;
							msg.id = reader.ReadInt32();
						break;
						case 2:
							msg.m_Flag0 |= 2u;
							msg.sid = reader.ReadInt32();
						break;
						case 3:
							msg.m_Flag0 |= 4u;
							msg.strength = reader.ReadInt32();
						break;
						case 4:
							msg.m_Flag0 |= 8u;
							msg.star = reader.ReadInt32();
						break;
						case 5:
							msg.m_Flag0 |= 16u;
							msg.heroId = reader.ReadInt32();
						break;
						default:
							reader.Skip((WireType)(tag & 7));
							break;
						}
					}
					return msg;
				}

				/// <summary>
				/// Tags 8, 16, 24, 32 and 40 are fields 1 to 5 as varints, and all five are always
				/// written. For example, 40 = (5 &lt;&lt; 3) | 0.
				/// </summary>
				public static byte[] Encode(int id, int sid, int strength, int star, int heroId)
				{
					var writer = new ProtoWriter();
					writer.WriteUInt32(8);
					writer.WriteInt32(id);
					writer.WriteUInt32(16);
					writer.WriteInt32(sid);
					writer.WriteUInt32(24);
					writer.WriteInt32(strength);
					writer.WriteUInt32(32);
					writer.WriteInt32(star);
					writer.WriteUInt32(40);
					writer.WriteInt32(heroId);
					return writer.GetBytes();
				}
				public override string ToString()
				{
					var builder = new StringBuilder("{");

					if (HasId()) {
						builder.Append("\"id\":").Append(id).Append(","); // int
					}
					if (HasSid()) {
						builder.Append("\"sid\":").Append(sid).Append(","); // int
					}
					if (HasStrength()) {
						builder.Append("\"strength\":").Append(strength).Append(","); // int
					}
					if (HasStar()) {
						builder.Append("\"star\":").Append(star).Append(","); // int
					}
					if (HasHeroId()) {
						builder.Append("\"heroId\":").Append(heroId).Append(","); // int
					}
					if (builder.Length > 1) {
						builder.Remove(builder.Length - 1, 1);
					}
					return builder.Append("}").ToString();
				}
			
			}
						
			public byte[] GetBytes()
			{
				return Encode();			
			}
			
			public Equipment Clone()
			{
				return Decode(GetBytes());
			}
			public static Equipment Decode(byte[] data)
			{
				return Decode(data, new Equipment());
			}
			/// <summary>
			/// Every field is skipped, since the wrapper has none of its own.
			/// </summary>
			public static Equipment Decode(byte[] data, Equipment msg)
			{
				uint tag; 
				var reader = new ProtoReader(data);
				while(reader.TryReadFieldHeader(out tag)) {
					var fieldNum = tag >> 3;
					switch(fieldNum) {
					default:
						reader.Skip((WireType)(tag & 7));
						break;
					}
				}
				return msg;
			}

			public static byte[] Encode()
			{
				return new byte[0];
			}
			public override string ToString()
			{
				var builder = new StringBuilder("{");

				if (builder.Length > 1) {
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		/// <summary>
		/// Field-less message: its bytes are empty and its text is "{}".
		/// </summary>
		public class C_Equipment_main
		{

			
			
						
			public byte[] GetBytes()
			{
				return Encode();			
			}
			
			public C_Equipment_main Clone()
			{
				return Decode(GetBytes());
			}
			public static C_Equipment_main Decode(byte[] data)
			{
				return Decode(data, new C_Equipment_main());
			}
			public static C_Equipment_main Decode(byte[] data, C_Equipment_main msg)
			{
				uint tag; 
				var reader = new ProtoReader(data);
				while(reader.TryReadFieldHeader(out tag)) {
					var fieldNum = tag >> 3;
					switch(fieldNum) {
					default:
						reader.Skip((WireType)(tag & 7));
						break;
					}
				}
				return msg;
			}

			public static byte[] Encode()
			{
				return new byte[0];
			}
			public override string ToString()
			{
				var builder = new StringBuilder("{");

				if (builder.Length > 1) {
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		/// <summary>
		/// List of equipment records carried as repeated length-delimited field 1.
		/// </summary>
		public class S_Equipment_main
		{
			public readonly List<Equipment.info> equipments = new List<Equipment.info>();
			
			
			
			public bool HasEquipments() { return equipments.Count > 0; }

			public byte[] GetBytes()
			{
				return Encode(equipments);			
			}
			
			public S_Equipment_main Clone()
			{
				return Decode(GetBytes());
			}
			public static S_Equipment_main Decode(byte[] data)
			{
				return Decode(data, new S_Equipment_main());
			}
			public static S_Equipment_main Decode(byte[] data, S_Equipment_main msg)
			{
				uint tag; 
				var reader = new ProtoReader(data);
				while(reader.TryReadFieldHeader(out tag)) {
					var fieldNum = tag >> 3;
					switch(fieldNum) {
					case 1:
						// Each block decodes into a fresh info object that is appended, so
						// existing entries in msg are kept.
						msg.equipments.Add(Equipment.info.Decode(reader.ReadBytes()));
					break;
					default:
						reader.Skip((WireType)(tag & 7));
						break;
					}
				}
				return msg;
			}

			/// <summary>
			/// Writes tag 10 and the record's encoding for each element. Records are encoded with
			/// all five fields, whatever their presence bits.
			/// </summary>
			public static byte[] Encode(List<Equipment.info> equipments)
			{
				var writer = new ProtoWriter();
				if (equipments != null && equipments.Count > 0) {
					foreach(var _v in equipments) {
						writer.WriteUInt32(10);
						writer.WriteBytes(_v.GetBytes());
					}
				}

				return writer.GetBytes();
			}
			public override string ToString()
			{
				var builder = new StringBuilder("{");

				if (HasEquipments()) {
				builder.Append("\"equipments\":[");
				foreach(var _v in equipments) {
					builder.Append(_v.ToString()).Append(",");
				}
					builder.Remove(builder.Length - 1, 1).Append("],");
				}
				if (builder.Length > 1) {
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		/// <summary>
		/// Single varint field id (field 1, bit 1).
		/// </summary>
		public class C_Equipment_info
		{
			public int id;
			[NonSerialized]
			private uint m_Flag0;
			
			public bool HasId() { return ((m_Flag0 & 1u) != 0u); }

			
			public byte[] GetBytes()
			{
				return Encode(id);			
			}
			
			public C_Equipment_info Clone()
			{
				return Decode(GetBytes());
			}
			public static C_Equipment_info Decode(byte[] data)
			{
				return Decode(data, new C_Equipment_info());
			}
			public static C_Equipment_info Decode(byte[] data, C_Equipment_info msg)
			{
				uint tag; 
				var reader = new ProtoReader(data);
				while(reader.TryReadFieldHeader(out tag)) {
					var fieldNum = tag >> 3;
					switch(fieldNum) {
					case 1:
						msg.m_Flag0 |= 1u;
						msg.id = reader.ReadInt32();
					break;
					default:
						reader.Skip((WireType)(tag & 7));
						break;
					}
				}
				return msg;
			}

			public static byte[] Encode(int id)
			{
				var writer = new ProtoWriter();
				writer.WriteUInt32(8);
				writer.WriteInt32(id);
				return writer.GetBytes();
			}
			public override string ToString()
			{
				var builder = new StringBuilder("{");

				if (HasId()) {
					builder.Append("\"id\":").Append(id).Append(","); // int
				}
				if (builder.Length > 1) {
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		/// <summary>
		/// Wraps one equipment record as length-delimited field 1.
		/// </summary>
		public class S_Equipment_info
		{
			/// <summary>
			/// Starts as a non-null empty record, so GetBytes always emits field 1 unless the field
			/// is set to null.
			/// </summary>
			public Equipment.info info = new Equipment.info();
			[NonSerialized]
			private uint m_Flag0;
			
			public bool HasInfo() { return ((m_Flag0 & 1u) != 0u); }

			
			public byte[] GetBytes()
			{
				return Encode(info);			
			}
			
			public S_Equipment_info Clone()
			{
				return Decode(GetBytes());
			}
			public static S_Equipment_info Decode(byte[] data)
			{
				return Decode(data, new S_Equipment_info());
			}
			public static S_Equipment_info Decode(byte[] data, S_Equipment_info msg)
			{
				uint tag; 
				var reader = new ProtoReader(data);
				while(reader.TryReadFieldHeader(out tag)) {
					var fieldNum = tag >> 3;
					switch(fieldNum) {
					case 1:
						msg.m_Flag0 |= 1u;
						// Decodes into the existing msg.info instead of a new object. Several
						// field-1 blocks therefore merge: later values overwrite earlier ones and
						// presence bits accumulate.
						Equipment.info.Decode(reader.ReadBytes(), msg.info);
					break;
					default:
						reader.Skip((WireType)(tag & 7));
						break;
					}
				}
				return msg;
			}

			/// <summary>
			/// Writes tag 10 and the nested encoding only when info is non-null; otherwise the
			/// result is an empty array.
			/// </summary>
			public static byte[] Encode(Equipment.info info)
			{
				var writer = new ProtoWriter();
				if (info != null) {
					writer.WriteUInt32(10);
					writer.WriteBytes(info.GetBytes());
				}
				return writer.GetBytes();
			}
			public override string ToString()
			{
				var builder = new StringBuilder("{");

				// Presence comes from this wrapper's bit, which only Decode sets, not from the
				// nested record's own bits.
				if (HasInfo()) {
					builder.Append("\"info\":").Append(info.ToString()).Append(",");
				}
				if (builder.Length > 1) {
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		/// <summary>
		/// Repeated int id as field 1, plus a single heroId as field 2 with presence bit 1.
		/// </summary>
		public class C_Equipment_equip
		{
			public readonly List<int> id = new List<int>();
			public int heroId;
			[NonSerialized]
			private uint m_Flag0;
			
			public bool HasId() { return id.Count > 0; }
			public bool HasHeroId() { return ((m_Flag0 & 1u) != 0u); }

			
			public byte[] GetBytes()
			{
				return Encode(id, heroId);			
			}
			
			public C_Equipment_equip Clone()
			{
				return Decode(GetBytes());
			}
			public static C_Equipment_equip Decode(byte[] data)
			{
				return Decode(data, new C_Equipment_equip());
			}
			public static C_Equipment_equip Decode(byte[] data, C_Equipment_equip msg)
			{
				uint tag; 
				var reader = new ProtoReader(data);
				while(reader.TryReadFieldHeader(out tag)) {
					var fieldNum = tag >> 3;
					switch(fieldNum) {
					case 1:
						// Reads one varint per field-1 tag and appends it, so ids arrive one tag
						// at a time.
						msg.id.Add(reader.ReadInt32());
					break;
					case 2:
						msg.m_Flag0 |= 1u;
						msg.heroId = reader.ReadInt32();
					break;
					default:
						reader.Skip((WireType)(tag & 7));
						break;
					}
				}
				return msg;
			}

			/// <summary>
			/// Each id gets its own tag 8 and varint, so [3, 7] with heroId 2 writes tag 8, 3, tag
			/// 8, 7, tag 16, 2. heroId is always written.
			/// </summary>
			public static byte[] Encode(List<int> id, int heroId)
			{
				var writer = new ProtoWriter();
				if (id != null && id.Count > 0) {
					foreach(var _v in id) {
						writer.WriteUInt32(8);
						writer.WriteInt32(_v);
					}
				}
				writer.WriteUInt32(16);
				writer.WriteInt32(heroId);
				return writer.GetBytes();
			}
			public override string ToString()
			{
				var builder = new StringBuilder("{");

				// The list's ints are appended as plain numbers between brackets, with the last
				// comma replaced by "],".
				if (HasId()) {
				builder.Append("\"id\":[");
				foreach(var _v in id) {
					builder.Append(_v).Append(",");
				}
					builder.Remove(builder.Length - 1, 1).Append("],");
				}
				if (HasHeroId()) {
					builder.Append("\"heroId\":").Append(heroId).Append(","); // int
				}
				if (builder.Length > 1) {
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		/// <summary>
		/// Two varint fields: id (field 1, bit 1) and automatic (field 2, bit 2).
		/// </summary>
		public class C_Equipment_strength
		{
			public int id;
			public int automatic;
			[NonSerialized]
			private uint m_Flag0;
			
			public bool HasId() { return ((m_Flag0 & 1u) != 0u); }
			public bool HasAutomatic() { return ((m_Flag0 & 2u) != 0u); }

			
			public byte[] GetBytes()
			{
				return Encode(id, automatic);			
			}
			
			public C_Equipment_strength Clone()
			{
				return Decode(GetBytes());
			}
			public static C_Equipment_strength Decode(byte[] data)
			{
				return Decode(data, new C_Equipment_strength());
			}
			public static C_Equipment_strength Decode(byte[] data, C_Equipment_strength msg)
			{
				uint tag; 
				var reader = new ProtoReader(data);
				while(reader.TryReadFieldHeader(out tag)) {
					var fieldNum = tag >> 3;
					switch(fieldNum) {
					case 1:
						msg.m_Flag0 |= 1u;
						msg.id = reader.ReadInt32();
					break;
					case 2:
						msg.m_Flag0 |= 2u;
						msg.automatic = reader.ReadInt32();
					break;
					default:
						reader.Skip((WireType)(tag & 7));
						break;
					}
				}
				return msg;
			}

			/// <summary>
			/// Both fields are written unconditionally under tags 8 and 16.
			/// </summary>
			public static byte[] Encode(int id, int automatic)
			{
				var writer = new ProtoWriter();
				writer.WriteUInt32(8);
				writer.WriteInt32(id);
				writer.WriteUInt32(16);
				writer.WriteInt32(automatic);
				return writer.GetBytes();
			}
			public override string ToString()
			{
				var builder = new StringBuilder("{");

				if (HasId()) {
					builder.Append("\"id\":").Append(id).Append(","); // int
				}
				if (HasAutomatic()) {
					builder.Append("\"automatic\":").Append(automatic).Append(","); // int
				}
				if (builder.Length > 1) {
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		/// <summary>
		/// Single varint field id (field 1, bit 1). Encoding and decoding work as in
		/// C_Equipment_info.
		/// </summary>
		public class C_Equipment_upGrade
		{
			public int id;
			[NonSerialized]
			private uint m_Flag0;
			
			public bool HasId() { return ((m_Flag0 & 1u) != 0u); }

			
			public byte[] GetBytes()
			{
				return Encode(id);			
			}
			
			public C_Equipment_upGrade Clone()
			{
				return Decode(GetBytes());
			}
			public static C_Equipment_upGrade Decode(byte[] data)
			{
				return Decode(data, new C_Equipment_upGrade());
			}
			public static C_Equipment_upGrade Decode(byte[] data, C_Equipment_upGrade msg)
			{
				uint tag; 
				var reader = new ProtoReader(data);
				while(reader.TryReadFieldHeader(out tag)) {
					var fieldNum = tag >> 3;
					switch(fieldNum) {
					case 1:
						msg.m_Flag0 |= 1u;
						msg.id = reader.ReadInt32();
					break;
					default:
						reader.Skip((WireType)(tag & 7));
						break;
					}
				}
				return msg;
			}

			public static byte[] Encode(int id)
			{
				var writer = new ProtoWriter();
				writer.WriteUInt32(8);
				writer.WriteInt32(id);
				return writer.GetBytes();
			}
			public override string ToString()
			{
				var builder = new StringBuilder("{");

				if (HasId()) {
					builder.Append("\"id\":").Append(id).Append(","); // int
				}
				if (builder.Length > 1) {
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		/// <summary>
		/// Repeated int field 1 with no presence bits; HasIds depends only on the list being
		/// non-empty.
		/// </summary>
		public class C_Equipment_dismantling
		{
			public readonly List<int> ids = new List<int>();
			
			
			
			public bool HasIds() { return ids.Count > 0; }

			public byte[] GetBytes()
			{
				return Encode(ids);			
			}
			
			public C_Equipment_dismantling Clone()
			{
				return Decode(GetBytes());
			}
			public static C_Equipment_dismantling Decode(byte[] data)
			{
				return Decode(data, new C_Equipment_dismantling());
			}
			public static C_Equipment_dismantling Decode(byte[] data, C_Equipment_dismantling msg)
			{
				uint tag; 
				var reader = new ProtoReader(data);
				while(reader.TryReadFieldHeader(out tag)) {
					var fieldNum = tag >> 3;
					switch(fieldNum) {
					case 1:
						// Each field-1 varint is appended, and earlier contents of msg.ids are
						// kept.
						msg.ids.Add(reader.ReadInt32());
					break;
					default:
						reader.Skip((WireType)(tag & 7));
						break;
					}
				}
				return msg;
			}

			/// <summary>
			/// Each id is written under its own tag 8. A null or empty list gives an empty array.
			/// </summary>
			public static byte[] Encode(List<int> ids)
			{
				var writer = new ProtoWriter();
				if (ids != null && ids.Count > 0) {
					foreach(var _v in ids) {
						writer.WriteUInt32(8);
						writer.WriteInt32(_v);
					}
				}

				return writer.GetBytes();
			}
			/// <summary>
			/// Prints "{}" when the list is empty. Otherwise the ids appear as a JSON array.
			/// </summary>
			public override string ToString()
			{
				var builder = new StringBuilder("{");

				if (HasIds()) {
				builder.Append("\"ids\":[");
				foreach(var _v in ids) {
					builder.Append(_v).Append(",");
				}
					builder.Remove(builder.Length - 1, 1).Append("],");
				}
				if (builder.Length > 1) {
					builder.Remove(builder.Length - 1, 1);
				}
				return builder.Append("}").ToString();
			}
		}

		public partial class S_Equipment_dismantling
		{
			/// <summary>
			/// Readonly string list returned as the reply's trophies. Its contents, not a presence
			/// bit, drive HasTrophies.
			/// </summary>
			public readonly List<string> trophies = new List<string>();
			
			
			
			public bool HasTrophies() { return trophies.Count > 0; }

			/// <summary>
			/// Passes the list to the static Encode overload.
			/// </summary>
			public byte[] GetBytes()
			{
				return Encode(trophies);			
			}
			
			/// <summary>
			/// Copies by encoding to bytes and decoding them into a new instance.
			/// </summary>
			public S_Equipment_dismantling Clone()
			{
				return Decode(GetBytes());
			}
			/// <summary>
			/// Decodes into a new instance through the two-argument Decode overload.
			/// </summary>
			public static S_Equipment_dismantling Decode(byte[] data)
			{
				return Decode(data, new S_Equipment_dismantling());
			}
		}

	}
}
