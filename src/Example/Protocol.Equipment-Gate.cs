/*
 * Converts the equipment, friend, fund and gate messages to and from protobuf wire format using
 * the Spark.ProtoBuf reader and writer, and renders each one as a JSON-like string. In each class,
 * a static Encode takes field values and writes header-then-value pairs. A static Decode walks
 * field headers, dispatches on the field number and skips unknown fields. GetBytes passes the
 * instance's fields to Encode, and Clone round-trips through GetBytes and Decode. Scalar fields
 * record which ones were decoded in a private bit mask read by the Has methods, while repeated
 * fields count as present when non-empty. Nested Friend.User and Gate.Info records travel inside
 * list messages as length-delimited blocks parsed by the nested type's own Decode.
 */
namespace Example {
	public partial class Protocol {
		public partial class S_Equipment_dismantling {
			
			/// <summary>
			/// Fills the given instance instead of a fresh one, so each string read under field 1
			/// is appended after whatever trophies already holds; decoding the same bytes twice
			/// into one instance doubles the list.
			/// </summary>
			public static S_Equipment_dismantling Decode(byte[] data, S_Equipment_dismantling msg) {
				uint tag = 0;
				Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag)) {
					// A header packs the field number above a three-bit wire type: header 0x0A
					// (10) gives field 10 >> 3 = 1 and wire type 10 & 7 = 2.
					uint fieldNum = tag >> 3;
					switch (fieldNum) {
						case 1: msg.trophies.Add(reader.ReadString()); break;
						// Fields with any other number are passed over according to their wire
						// type, so input carrying extra fields still decodes and those fields are
						// dropped.
						default: reader.Skip((Spark.ProtoBuf.WireType)(tag & 7)); break;
					}
				}
				return msg;
			}
			
			/// <summary>
			/// A null list and an empty list both write no fields at all, and either one decodes
			/// back to an empty trophies list.
			/// </summary>
			public static byte[] Encode(System.Collections.Generic.List<string> trophies) {
				Spark.ProtoBuf.ProtoWriter writer = new Spark.ProtoBuf.ProtoWriter();
				if (trophies != null && trophies.Count > 0) {
					foreach (string item in trophies) {
						// 0x0A is field 1 with wire type 2 (length-delimited); each string gets
						// its own header, one per element, which is the shape the Decode loop
						// reads back.
						writer.WriteUInt32(0x0A);
						writer.WriteString(item);
					}
				}
				return writer.GetBytes();
			}
			
			public override string ToString() {
				// Builds a JSON-like object; when no trophies are printed nothing is appended, the
				// buffer stays at length 1 and the result is "{}".
				System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
				if (this.HasTrophies()) {
					sb.Append("\"trophies\":[");
					foreach (var item in trophies) {
						sb.Append(Spark.JSON.Stringify(item)).Append(",");
					}
					// Drops the comma after the last element, closes the array and adds a
					// separating comma for the final trim to remove: two items go from
					// {"trophies":[x,y, to {"trophies":[x,y], and finally {"trophies":[x,y]}.
					sb.Remove(sb.Length - 1, 1).Append("],");
				}
				// Removes the trailing comma left by the last appended field; the length check
				// leaves a lone "{" untouched when nothing was written.
				if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
				return sb.Append("}").ToString();
			}
		}
		
		/// <summary>
		/// Declares no fields of its own: it encodes to zero bytes, decodes by skipping every field
		/// and prints as "{}", while also scoping the nested User record.
		/// </summary>
		public class Friend {
			
			public byte[] GetBytes() {
				return Encode();
			}
			public Friend Clone() {
				// With no fields to carry, the round trip through GetBytes just yields a new empty
				// instance.
				return Friend.Decode(this.GetBytes());
			}
			public static Friend Decode(byte[] data) {
				return Friend.Decode(data, new Friend());
			}
			public static Friend Decode(byte[] data, Friend msg) {
				uint tag = 0;
				Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag)) {
					uint fieldNum = tag >> 3;
					switch (fieldNum) {
						// With no known fields every header falls to the skip branch, so the whole
						// input is consumed and discarded.
						default: reader.Skip((Spark.ProtoBuf.WireType)(tag & 7)); break;
					}
				}
				return msg;
			}
			
			public static byte[] Encode() {
				return new byte[0];
			}
			
			public override string ToString() {
				System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
				// Never true here because nothing is appended after "{", so the result is always
				// "{}".
				if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
				return sb.Append("}").ToString();
			}
			
			/// <summary>
			/// Profile record used as the element type of the friend list messages below; its five
			/// scalar fields sit beside a bit mask of which ones came from decoded bytes.
			/// </summary>
			public class User {
				public int id;
				public string name = string.Empty;
				public string icon = string.Empty;
				public int level;
				public int vip;
				/// <summary>
				/// Bits are 1 id, 2 name, 4 icon, 8 level, 16 vip; only Decode sets them and
				/// nothing clears them, so assigning a field directly leaves its Has method false
				/// and ToString omits it.
				/// </summary>
				[System.NonSerialized] private uint m_Flag0;
				
				public bool HasId() {
					return (m_Flag0 & 1) != 0;
				}
				public bool HasName() {
					return (m_Flag0 & 2) != 0;
				}
				public bool HasIcon() {
					return (m_Flag0 & 4) != 0;
				}
				public bool HasLevel() {
					return (m_Flag0 & 8) != 0;
				}
				public bool HasVip() {
					return (m_Flag0 & 16) != 0;
				}
				
				/// <summary>
				/// Passes all five fields to Encode regardless of the flag bits, so a field never
				/// set is written with its default, 0 or the empty string.
				/// </summary>
				public byte[] GetBytes() {
					return Encode(this.id, this.name, this.icon, this.level, this.vip);
				}
				/// <summary>
				/// Because Encode writes every field, the clone reports all five Has methods true
				/// even when the source had some unset.
				/// </summary>
				public User Clone() {
					return User.Decode(this.GetBytes());
				}
				public static User Decode(byte[] data) {
					return User.Decode(data, new User());
				}
				/// <summary>
				/// A repeated field number overwrites the earlier value while its flag bit stays
				/// set; a field absent from the input keeps whatever msg held before.
				/// </summary>
				public static User Decode(byte[] data, User msg) {
					uint tag = 0;
					Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
					while (reader.TryReadFieldHeader(out tag)) {
						uint fieldNum = tag >> 3;
						switch (fieldNum) {
							case 1:
								msg.m_Flag0 |= 1;
								msg.id = reader.ReadInt32();
								break;
							case 2:
								msg.m_Flag0 |= 2;
								msg.name = reader.ReadString();
								break;
							case 3:
								msg.m_Flag0 |= 4;
								msg.icon = reader.ReadString();
								break;
							case 4:
								msg.m_Flag0 |= 8;
								msg.level = reader.ReadInt32();
								break;
							case 5:
								msg.m_Flag0 |= 16;
								msg.vip = reader.ReadInt32();
								break;
							default: reader.Skip((Spark.ProtoBuf.WireType)(tag & 7)); break;
						}
					}
					return msg;
				}
				
				/// <summary>
				/// Writes the five fields in field-number order, each header being (field &lt;&lt;
				/// 3) | wire type: 0x08, 0x20 and 0x28 are fields 1, 4 and 5 as varints, and 0x12
				/// and 0x1A are fields 2 and 3 as length-delimited strings, e.g. 0x1A = 26 gives
				/// field 3, wire type 2.
				/// </summary>
				public static byte[] Encode(int id, string name, string icon, int level, int vip) {
					Spark.ProtoBuf.ProtoWriter writer = new Spark.ProtoBuf.ProtoWriter();
					writer.WriteUInt32(0x08);
					writer.WriteInt32(id);
					writer.WriteUInt32(0x12);
					writer.WriteString(name);
					writer.WriteUInt32(0x1A);
					writer.WriteString(icon);
					writer.WriteUInt32(0x20);
					writer.WriteInt32(level);
					writer.WriteUInt32(0x28);
					writer.WriteInt32(vip);
					return writer.GetBytes();
				}
			
				/// <summary>
				/// Lists only fields whose flag bit is set, in field order, each followed by a
				/// comma that the trim below removes from the last one; a User with only id 5
				/// decoded prints {"id":5}.
				/// </summary>
				public override string ToString() {
					System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
					if (this.HasId()) sb.Append("\"id\":").Append(id.ToString()).Append(",");
					if (this.HasName()) sb.Append("\"name\":").Append(Spark.JSON.Stringify(name)).Append(",");
					if (this.HasIcon()) sb.Append("\"icon\":").Append(Spark.JSON.Stringify(icon)).Append(",");
					if (this.HasLevel()) sb.Append("\"level\":").Append(level.ToString()).Append(",");
					if (this.HasVip()) sb.Append("\"vip\":").Append(vip.ToString()).Append(",");
					if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
					return sb.Append("}").ToString();
				}
			}			
		}
		
		/// <summary>
		/// Has no fields, so Encode, Decode, Clone and ToString reduce to empty bytes, a loop that
		/// skips everything, a new instance and "{}".
		/// </summary>
		public class C_Friend_friends {
			
			public byte[] GetBytes() {
				return Encode();
			}
			public C_Friend_friends Clone() {
				return C_Friend_friends.Decode(this.GetBytes());
			}
			public static C_Friend_friends Decode(byte[] data) {
				return C_Friend_friends.Decode(data, new C_Friend_friends());
			}
			public static C_Friend_friends Decode(byte[] data, C_Friend_friends msg) {
				uint tag = 0;
				Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag)) {
					uint fieldNum = tag >> 3;
					switch (fieldNum) {
						default: reader.Skip((Spark.ProtoBuf.WireType)(tag & 7)); break;
					}
				}
				return msg;
			}
			
			/// <summary>
			/// Returns a fresh zero-length array on each call without creating a writer.
			/// </summary>
			public static byte[] Encode() {
				return new byte[0];
			}
			
			public override string ToString() {
				System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
				if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
				return sb.Append("}").ToString();
			}
		}
		
		/// <summary>
		/// Holds a list of Friend.User records, each sent as its own length-delimited field 1
		/// entry.
		/// </summary>
		public class S_Friend_friends {
			/// <summary>
			/// The readonly reference only stops the list being replaced; Decode and callers add to
			/// it, and HasUsers treats any element as presence.
			/// </summary>
			public readonly System.Collections.Generic.List<Protocol.Friend.User> users = new System.Collections.Generic.List<Protocol.Friend.User>();
			public bool HasUsers() {
				return users.Count > 0;
			}
			
			public byte[] GetBytes() {
				return Encode(this.users);
			}
			public S_Friend_friends Clone() {
				return S_Friend_friends.Decode(this.GetBytes());
			}
			public static S_Friend_friends Decode(byte[] data) {
				return S_Friend_friends.Decode(data, new S_Friend_friends());
			}
			public static S_Friend_friends Decode(byte[] data, S_Friend_friends msg) {
				uint tag = 0;
				Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag)) {
					uint fieldNum = tag >> 3;
					switch (fieldNum) {
						// ReadBytes takes one embedded record's bytes, which User.Decode parses
						// into a new User; each header adds one element, so wire order becomes
						// list order.
						case 1: msg.users.Add(Protocol.Friend.User.Decode(reader.ReadBytes())); break;
						default: reader.Skip((Spark.ProtoBuf.WireType)(tag & 7)); break;
					}
				}
				return msg;
			}
			
			/// <summary>
			/// Each user is encoded separately through its own GetBytes, so every user carries all
			/// five fields even if some were never set.
			/// </summary>
			public static byte[] Encode(System.Collections.Generic.List<Protocol.Friend.User> users) {
				Spark.ProtoBuf.ProtoWriter writer = new Spark.ProtoBuf.ProtoWriter();
				if (users != null && users.Count > 0) {
					foreach (Protocol.Friend.User item in users) {
						// 0x0A marks field 1 as length-delimited; WriteBytes carries the nested
						// record as one byte block.
						writer.WriteUInt32(0x0A);
						writer.WriteBytes(item.GetBytes());
					}
				}
				return writer.GetBytes();
			}
			
			public override string ToString() {
				System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
				if (this.HasUsers()) {
					sb.Append("\"users\":[");
					foreach (var item in users) {
						// Embeds each user's own ToString output, so users show only their flagged
						// fields, and a user with none prints as {}.
						sb.Append(item.ToString()).Append(",");
					}
					// HasUsers guaranteed at least one element, so the removed character is always
					// the comma after the last user.
					sb.Remove(sb.Length - 1, 1).Append("],");
				}
				if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
				return sb.Append("}").ToString();
			}
		}
		
		/// <summary>
		/// Carries no fields, behaving exactly like C_Friend_friends: empty encoding, skip-only
		/// decoding and "{}" output.
		/// </summary>
		public class C_Friend_presentee {
			
			public byte[] GetBytes() {
				return Encode();
			}
			public C_Friend_presentee Clone() {
				return C_Friend_presentee.Decode(this.GetBytes());
			}
			public static C_Friend_presentee Decode(byte[] data) {
				return C_Friend_presentee.Decode(data, new C_Friend_presentee());
			}
			public static C_Friend_presentee Decode(byte[] data, C_Friend_presentee msg) {
				uint tag = 0;
				Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag)) {
					uint fieldNum = tag >> 3;
					switch (fieldNum) {
						default: reader.Skip((Spark.ProtoBuf.WireType)(tag & 7)); break;
					}
				}
				return msg;
			}
			
			public static byte[] Encode() {
				return new byte[0];
			}
			
			public override string ToString() {
				System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
				if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
				return sb.Append("}").ToString();
			}
		}
		
		/// <summary>
		/// Same shape and wire layout as S_Friend_friends, repeated Friend.User records under field
		/// 1, so bytes produced by either one decode as the other.
		/// </summary>
		public class S_Friend_presentee {
			public readonly System.Collections.Generic.List<Protocol.Friend.User> users = new System.Collections.Generic.List<Protocol.Friend.User>();
			public bool HasUsers() {
				return users.Count > 0;
			}
			
			public byte[] GetBytes() {
				return Encode(this.users);
			}
			public S_Friend_presentee Clone() {
				return S_Friend_presentee.Decode(this.GetBytes());
			}
			public static S_Friend_presentee Decode(byte[] data) {
				return S_Friend_presentee.Decode(data, new S_Friend_presentee());
			}
			/// <summary>
			/// Decoding into an existing instance appends to users rather than replacing them.
			/// </summary>
			public static S_Friend_presentee Decode(byte[] data, S_Friend_presentee msg) {
				uint tag = 0;
				Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag)) {
					uint fieldNum = tag >> 3;
					switch (fieldNum) {
						case 1: msg.users.Add(Protocol.Friend.User.Decode(reader.ReadBytes())); break;
						default: reader.Skip((Spark.ProtoBuf.WireType)(tag & 7)); break;
					}
				}
				return msg;
			}
			
			public static byte[] Encode(System.Collections.Generic.List<Protocol.Friend.User> users) {
				Spark.ProtoBuf.ProtoWriter writer = new Spark.ProtoBuf.ProtoWriter();
				if (users != null && users.Count > 0) {
					foreach (Protocol.Friend.User item in users) {
						writer.WriteUInt32(0x0A);
						writer.WriteBytes(item.GetBytes());
					}
				}
				return writer.GetBytes();
			}
			
			public override string ToString() {
				System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
				if (this.HasUsers()) {
					sb.Append("\"users\":[");
					foreach (var item in users) {
						sb.Append(item.ToString()).Append(",");
					}
					// With two users the buffer goes from {"users":[{...},{...}, to
					// {"users":[{...},{...}], and the final trim closes it as
					// {"users":[{...},{...}]}.
					sb.Remove(sb.Length - 1, 1).Append("],");
				}
				if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
				return sb.Append("}").ToString();
			}
		}
		
		/// <summary>
		/// Sends ids as repeated int values under field 1, each with its own header.
		/// </summary>
		public class C_Friend_apply {
			public readonly System.Collections.Generic.List<int> ids = new System.Collections.Generic.List<int>();
			public bool HasIds() {
				return ids.Count > 0;
			}
			
			public byte[] GetBytes() {
				return Encode(this.ids);
			}
			public C_Friend_apply Clone() {
				return C_Friend_apply.Decode(this.GetBytes());
			}
			public static C_Friend_apply Decode(byte[] data) {
				return C_Friend_apply.Decode(data, new C_Friend_apply());
			}
			public static C_Friend_apply Decode(byte[] data, C_Friend_apply msg) {
				uint tag = 0;
				Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag)) {
					uint fieldNum = tag >> 3;
					switch (fieldNum) {
						// Each header carries exactly one int read as a varint, matching the
						// one-header-per-element layout Encode writes.
						case 1: msg.ids.Add(reader.ReadInt32()); break;
						default: reader.Skip((Spark.ProtoBuf.WireType)(tag & 7)); break;
					}
				}
				return msg;
			}
			
			public static byte[] Encode(System.Collections.Generic.List<int> ids) {
				Spark.ProtoBuf.ProtoWriter writer = new Spark.ProtoBuf.ProtoWriter();
				if (ids != null && ids.Count > 0) {
					foreach (int item in ids) {
						// 0x08 is field 1 with wire type 0 (varint), written once per id, so ids
						// [3, 7] encode as header, 3, header, 7.
						writer.WriteUInt32(0x08);
						writer.WriteInt32(item);
					}
				}
				return writer.GetBytes();
			}
			
			public override string ToString() {
				System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
				if (this.HasIds()) {
					sb.Append("\"ids\":[");
					foreach (var item in ids) {
						sb.Append(item.ToString()).Append(",");
					}
					// For ids [3, 7] the buffer holds {"ids":[3,7, here; dropping the comma and
					// appending ], gives {"ids":[3,7], and the final trim yields {"ids":[3,7]}.
					sb.Remove(sb.Length - 1, 1).Append("],");
				}
				if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
				return sb.Append("}").ToString();
			}
		}
		
		/// <summary>
		/// Identical layout to C_Friend_apply: ids as repeated varints under field 1.
		/// </summary>
		public class C_Friend_delFriends {
			public readonly System.Collections.Generic.List<int> ids = new System.Collections.Generic.List<int>();
			public bool HasIds() {
				return ids.Count > 0;
			}
			
			public byte[] GetBytes() {
				return Encode(this.ids);
			}
			public C_Friend_delFriends Clone() {
				return C_Friend_delFriends.Decode(this.GetBytes());
			}
			public static C_Friend_delFriends Decode(byte[] data) {
				return C_Friend_delFriends.Decode(data, new C_Friend_delFriends());
			}
			/// <summary>
			/// Duplicate ids are kept as separate entries; nothing here removes repeats.
			/// </summary>
			public static C_Friend_delFriends Decode(byte[] data, C_Friend_delFriends msg) {
				uint tag = 0;
				Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag)) {
					uint fieldNum = tag >> 3;
					switch (fieldNum) {
						case 1: msg.ids.Add(reader.ReadInt32()); break;
						default: reader.Skip((Spark.ProtoBuf.WireType)(tag & 7)); break;
					}
				}
				return msg;
			}
			
			public static byte[] Encode(System.Collections.Generic.List<int> ids) {
				Spark.ProtoBuf.ProtoWriter writer = new Spark.ProtoBuf.ProtoWriter();
				// Null and empty lists both encode to no bytes, which decode back to an empty ids
				// list.
				if (ids != null && ids.Count > 0) {
					foreach (int item in ids) {
						writer.WriteUInt32(0x08);
						writer.WriteInt32(item);
					}
				}
				return writer.GetBytes();
			}
			
			public override string ToString() {
				System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
				if (this.HasIds()) {
					sb.Append("\"ids\":[");
					foreach (var item in ids) {
						sb.Append(item.ToString()).Append(",");
					}
					sb.Remove(sb.Length - 1, 1).Append("],");
				}
				if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
				return sb.Append("}").ToString();
			}
		}
		
		/// <summary>
		/// Another ids list with the same field 1 varint layout as C_Friend_apply and
		/// C_Friend_delFriends.
		/// </summary>
		public class C_Friend_claim {
			public readonly System.Collections.Generic.List<int> ids = new System.Collections.Generic.List<int>();
			public bool HasIds() {
				// Presence for a repeated field is just a non-empty list; unlike scalar fields
				// there is no flag bit.
				return ids.Count > 0;
			}
			
			public byte[] GetBytes() {
				return Encode(this.ids);
			}
			public C_Friend_claim Clone() {
				return C_Friend_claim.Decode(this.GetBytes());
			}
			public static C_Friend_claim Decode(byte[] data) {
				return C_Friend_claim.Decode(data, new C_Friend_claim());
			}
			public static C_Friend_claim Decode(byte[] data, C_Friend_claim msg) {
				uint tag = 0;
				Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag)) {
					uint fieldNum = tag >> 3;
					switch (fieldNum) {
						case 1: msg.ids.Add(reader.ReadInt32()); break;
						default: reader.Skip((Spark.ProtoBuf.WireType)(tag & 7)); break;
					}
				}
				return msg;
			}
			
			public static byte[] Encode(System.Collections.Generic.List<int> ids) {
				Spark.ProtoBuf.ProtoWriter writer = new Spark.ProtoBuf.ProtoWriter();
				if (ids != null && ids.Count > 0) {
					foreach (int item in ids) {
						writer.WriteUInt32(0x08);
						writer.WriteInt32(item);
					}
				}
				return writer.GetBytes();
			}
			
			public override string ToString() {
				System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
				if (this.HasIds()) {
					sb.Append("\"ids\":[");
					foreach (var item in ids) {
						sb.Append(item.ToString()).Append(",");
					}
					sb.Remove(sb.Length - 1, 1).Append("],");
				}
				if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
				return sb.Append("}").ToString();
			}
		}
		
		/// <summary>
		/// Single int field 1 with a flag bit recording whether it was decoded.
		/// </summary>
		public class C_Fund_main {
			public int id;
			[System.NonSerialized] private uint m_Flag0;
			public bool HasId() {
				return (m_Flag0 & 1) != 0;
			}
			
			/// <summary>
			/// Always encodes id, so an unset id goes out as 0 and a decoded copy then reports
			/// HasId true.
			/// </summary>
			public byte[] GetBytes() {
				return Encode(this.id);
			}
			public C_Fund_main Clone() {
				return C_Fund_main.Decode(this.GetBytes());
			}
			public static C_Fund_main Decode(byte[] data) {
				return C_Fund_main.Decode(data, new C_Fund_main());
			}
			public static C_Fund_main Decode(byte[] data, C_Fund_main msg) {
				uint tag = 0;
				Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag)) {
					uint fieldNum = tag >> 3;
					switch (fieldNum) {
						case 1:
							// Only decoding sets this bit; assigning id in code does not.
							msg.m_Flag0 |= 1;
							msg.id = reader.ReadInt32();
							break;
						default: reader.Skip((Spark.ProtoBuf.WireType)(tag & 7)); break;
					}
				}
				return msg;
			}
			
			public static byte[] Encode(int id) {
				Spark.ProtoBuf.ProtoWriter writer = new Spark.ProtoBuf.ProtoWriter();
				writer.WriteUInt32(0x08);
				writer.WriteInt32(id);
				return writer.GetBytes();
			}
			
			public override string ToString() {
				System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
				if (this.HasId()) sb.Append("\"id\":").Append(id.ToString()).Append(",");
				if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
				return sb.Append("}").ToString();
			}
		}
		
		/// <summary>
		/// Two int fields, id (bit 1) and time (bit 2), each flagged only when decoded.
		/// </summary>
		public class S_Fund_main {
			public int id;
			public int time;
			[System.NonSerialized] private uint m_Flag0;
			public bool HasId() {
				return (m_Flag0 & 1) != 0;
			}
			public bool HasTime() {
				return (m_Flag0 & 2) != 0;
			}
			
			public byte[] GetBytes() {
				return Encode(this.id, this.time);
			}
			public S_Fund_main Clone() {
				return S_Fund_main.Decode(this.GetBytes());
			}
			public static S_Fund_main Decode(byte[] data) {
				return S_Fund_main.Decode(data, new S_Fund_main());
			}
			/// <summary>
			/// Fields may arrive in any order or be missing; a missing one keeps its prior value in
			/// msg and its flag unchanged.
			/// </summary>
			public static S_Fund_main Decode(byte[] data, S_Fund_main msg) {
				uint tag = 0;
				Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag)) {
					uint fieldNum = tag >> 3;
					switch (fieldNum) {
						case 1:
							msg.m_Flag0 |= 1;
							msg.id = reader.ReadInt32();
							break;
						case 2:
							msg.m_Flag0 |= 2;
							msg.time = reader.ReadInt32();
							break;
						default: reader.Skip((Spark.ProtoBuf.WireType)(tag & 7)); break;
					}
				}
				return msg;
			}
			
			public static byte[] Encode(int id, int time) {
				Spark.ProtoBuf.ProtoWriter writer = new Spark.ProtoBuf.ProtoWriter();
				writer.WriteUInt32(0x08);
				writer.WriteInt32(id);
				// 0x10 = 2 << 3 | 0, field 2 as a varint.
				writer.WriteUInt32(0x10);
				writer.WriteInt32(time);
				return writer.GetBytes();
			}
			
			public override string ToString() {
				System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
				if (this.HasId()) sb.Append("\"id\":").Append(id.ToString()).Append(",");
				// If only time was decoded, the output holds just the time key and no id key.
				if (this.HasTime()) sb.Append("\"time\":").Append(time.ToString()).Append(",");
				if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
				return sb.Append("}").ToString();
			}
		}
		
		/// <summary>
		/// Carries no fields: zero-byte encoding, skip-only decoding and "{}" output.
		/// </summary>
		public class C_Fund_award {
			
			public byte[] GetBytes() {
				return Encode();
			}
			public C_Fund_award Clone() {
				return C_Fund_award.Decode(this.GetBytes());
			}
			public static C_Fund_award Decode(byte[] data) {
				return C_Fund_award.Decode(data, new C_Fund_award());
			}
			public static C_Fund_award Decode(byte[] data, C_Fund_award msg) {
				uint tag = 0;
				Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag)) {
					uint fieldNum = tag >> 3;
					switch (fieldNum) {
						default: reader.Skip((Spark.ProtoBuf.WireType)(tag & 7)); break;
					}
				}
				return msg;
			}
			
			public static byte[] Encode() {
				return new byte[0];
			}
			
			public override string ToString() {
				System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
				if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
				return sb.Append("}").ToString();
			}
		}
		
		/// <summary>
		/// No fields of its own; it encodes to nothing and scopes the nested Info record that
		/// S_Gate_main lists.
		/// </summary>
		public class Gate {
			
			public byte[] GetBytes() {
				return Encode();
			}
			public Gate Clone() {
				return Gate.Decode(this.GetBytes());
			}
			public static Gate Decode(byte[] data) {
				return Gate.Decode(data, new Gate());
			}
			public static Gate Decode(byte[] data, Gate msg) {
				uint tag = 0;
				Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag)) {
					uint fieldNum = tag >> 3;
					switch (fieldNum) {
						default: reader.Skip((Spark.ProtoBuf.WireType)(tag & 7)); break;
					}
				}
				return msg;
			}
			
			public static byte[] Encode() {
				return new byte[0];
			}
			
			public override string ToString() {
				System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
				if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
				return sb.Append("}").ToString();
			}
			
			/// <summary>
			/// Three int fields, with flag bits 1, 2 and 4 for id, star and canMopUpTime.
			/// </summary>
			public class Info {
				public int id;
				public int star;
				public int canMopUpTime;
				[System.NonSerialized] private uint m_Flag0;
				
				public bool HasId() {
					return (m_Flag0 & 1) != 0;
				}
				public bool HasStar() {
					return (m_Flag0 & 2) != 0;
				}
				public bool HasCanMopUpTime() {
					return (m_Flag0 & 4) != 0;
				}
				
				public byte[] GetBytes() {
					return Encode(this.id, this.star, this.canMopUpTime);
				}
				public Info Clone() {
					return Info.Decode(this.GetBytes());
				}
				public static Info Decode(byte[] data) {
					return Info.Decode(data, new Info());
				}
				/// <summary>
				/// Each known field sets its bit before storing the value; unknown field numbers
				/// are skipped without touching the mask.
				/// </summary>
				public static Info Decode(byte[] data, Info msg) {
					uint tag = 0;
					Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
					while (reader.TryReadFieldHeader(out tag)) {
						uint fieldNum = tag >> 3;
						switch (fieldNum) {
							case 1:
								msg.m_Flag0 |= 1;
								msg.id = reader.ReadInt32();
								break;
							case 2:
								msg.m_Flag0 |= 2;
								msg.star = reader.ReadInt32();
								break;
							case 3:
								msg.m_Flag0 |= 4;
								msg.canMopUpTime = reader.ReadInt32();
								break;
							default: reader.Skip((Spark.ProtoBuf.WireType)(tag & 7)); break;
						}
					}
					return msg;
				}
				
				/// <summary>
				/// Headers 0x08, 0x10 and 0x18 are fields 1, 2 and 3 as varints, and all three are
				/// written on every call.
				/// </summary>
				public static byte[] Encode(int id, int star, int canMopUpTime) {
					Spark.ProtoBuf.ProtoWriter writer = new Spark.ProtoBuf.ProtoWriter();
					writer.WriteUInt32(0x08);
					writer.WriteInt32(id);
					writer.WriteUInt32(0x10);
					writer.WriteInt32(star);
					writer.WriteUInt32(0x18);
					writer.WriteInt32(canMopUpTime);
					return writer.GetBytes();
				}
			
				public override string ToString() {
					System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
					if (this.HasId()) sb.Append("\"id\":").Append(id.ToString()).Append(",");
					if (this.HasStar()) sb.Append("\"star\":").Append(star.ToString()).Append(",");
					// An Info decoded with only id and star set prints {"id":...,"star":...} with
					// no canMopUpTime key.
					if (this.HasCanMopUpTime()) sb.Append("\"canMopUpTime\":").Append(canMopUpTime.ToString()).Append(",");
					if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
					return sb.Append("}").ToString();
				}
			}			
		}
		
		public class C_Gate_main {
			
			public byte[] GetBytes() {
				return Encode();
			}
			public C_Gate_main Clone() {
				return C_Gate_main.Decode(this.GetBytes());
			}
			public static C_Gate_main Decode(byte[] data) {
				return C_Gate_main.Decode(data, new C_Gate_main());
			}
			public static C_Gate_main Decode(byte[] data, C_Gate_main msg) {
				uint tag = 0;
				Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag)) {
					uint fieldNum = tag >> 3;
					switch (fieldNum) {
						default: reader.Skip((Spark.ProtoBuf.WireType)(tag & 7)); break;
					}
				}
				return msg;
			}
			
			public static byte[] Encode() {
				return new byte[0];
			}
			
			public override string ToString() {
				System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
				if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
				return sb.Append("}").ToString();
			}
		}
		
		public class S_Gate_main {
			/// <summary>
			/// List of Gate.Info records; HasCompletedGates reports true as soon as it holds one
			/// element.
			/// </summary>
			public readonly System.Collections.Generic.List<Protocol.Gate.Info> completedGates = new System.Collections.Generic.List<Protocol.Gate.Info>();
			public bool HasCompletedGates() {
				return completedGates.Count > 0;
			}
			
			public byte[] GetBytes() {
				return Encode(this.completedGates);
			}
			public S_Gate_main Clone() {
				return S_Gate_main.Decode(this.GetBytes());
			}
			public static S_Gate_main Decode(byte[] data) {
				return S_Gate_main.Decode(data, new S_Gate_main());
			}
			public static S_Gate_main Decode(byte[] data, S_Gate_main msg) {
				uint tag = 0;
				Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag)) {
					uint fieldNum = tag >> 3;
					switch (fieldNum) {
						// Each field 1 entry is one Gate.Info block; an empty block still adds an
						// Info, with all three flags clear.
						case 1: msg.completedGates.Add(Protocol.Gate.Info.Decode(reader.ReadBytes())); break;
						default: reader.Skip((Spark.ProtoBuf.WireType)(tag & 7)); break;
					}
				}
				return msg;
			}
			
			public static byte[] Encode(System.Collections.Generic.List<Protocol.Gate.Info> completedGates) {
				Spark.ProtoBuf.ProtoWriter writer = new Spark.ProtoBuf.ProtoWriter();
				if (completedGates != null && completedGates.Count > 0) {
					foreach (Protocol.Gate.Info item in completedGates) {
						// 0x0A marks field 1 length-delimited, one header and block per Info.
						writer.WriteUInt32(0x0A);
						writer.WriteBytes(item.GetBytes());
					}
				}
				return writer.GetBytes();
			}
			
			public override string ToString() {
				System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
				if (this.HasCompletedGates()) {
					sb.Append("\"completedGates\":[");
					foreach (var item in completedGates) {
						// Each Info prints only its flagged fields, while an Info produced by
						// Clone or Decode of Encode output shows all three.
						sb.Append(item.ToString()).Append(",");
					}
					sb.Remove(sb.Length - 1, 1).Append("],");
				}
				if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
				return sb.Append("}").ToString();
			}
		}
		
		/// <summary>
		/// Single int field 1, flagged when decoded and always written by Encode.
		/// </summary>
		public class C_Gate_challenge {
			public int id;
			[System.NonSerialized] private uint m_Flag0;
			public bool HasId() {
				return (m_Flag0 & 1) != 0;
			}
			
			public byte[] GetBytes() {
				return Encode(this.id);
			}
			public C_Gate_challenge Clone() {
				return C_Gate_challenge.Decode(this.GetBytes());
			}
			public static C_Gate_challenge Decode(byte[] data) {
				return C_Gate_challenge.Decode(data, new C_Gate_challenge());
			}
			public static C_Gate_challenge Decode(byte[] data, C_Gate_challenge msg) {
				uint tag = 0;
				Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag)) {
					uint fieldNum = tag >> 3;
					switch (fieldNum) {
						case 1:
							msg.m_Flag0 |= 1;
							msg.id = reader.ReadInt32();
							break;
						default: reader.Skip((Spark.ProtoBuf.WireType)(tag & 7)); break;
					}
				}
				return msg;
			}
			
			public static byte[] Encode(int id) {
				Spark.ProtoBuf.ProtoWriter writer = new Spark.ProtoBuf.ProtoWriter();
				// 0x08 is field 1 as a varint; an id of 0 is still written.
				writer.WriteUInt32(0x08);
				writer.WriteInt32(id);
				return writer.GetBytes();
			}
			
			public override string ToString() {
				System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
				if (this.HasId()) sb.Append("\"id\":").Append(id.ToString()).Append(",");
				if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
				return sb.Append("}").ToString();
			}
		}
		
		/// <summary>
		/// Repeated strings under field 1, one header per string.
		/// </summary>
		public class C_Gate_checkResult {
			public readonly System.Collections.Generic.List<string> warInfo = new System.Collections.Generic.List<string>();
			public bool HasWarInfo() {
				return warInfo.Count > 0;
			}
			
			public byte[] GetBytes() {
				return Encode(this.warInfo);
			}
			public C_Gate_checkResult Clone() {
				return C_Gate_checkResult.Decode(this.GetBytes());
			}
			public static C_Gate_checkResult Decode(byte[] data) {
				return C_Gate_checkResult.Decode(data, new C_Gate_checkResult());
			}
			public static C_Gate_checkResult Decode(byte[] data, C_Gate_checkResult msg) {
				uint tag = 0;
				Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
				while (reader.TryReadFieldHeader(out tag)) {
					uint fieldNum = tag >> 3;
					switch (fieldNum) {
						// Each field 1 header yields one appended string, so the list length
						// equals the number of headers read.
						case 1: msg.warInfo.Add(reader.ReadString()); break;
						default: reader.Skip((Spark.ProtoBuf.WireType)(tag & 7)); break;
					}
				}
				return msg;
			}
			
			public static byte[] Encode(System.Collections.Generic.List<string> warInfo) {
				Spark.ProtoBuf.ProtoWriter writer = new Spark.ProtoBuf.ProtoWriter();
				if (warInfo != null && warInfo.Count > 0) {
					foreach (string item in warInfo) {
						// 0x0A: field 1 length-delimited, repeated once per string in list order.
						writer.WriteUInt32(0x0A);
						writer.WriteString(item);
					}
				}
				return writer.GetBytes();
			}
			
			public override string ToString() {
				System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
				if (this.HasWarInfo()) {
					sb.Append("\"warInfo\":[");
					foreach (var item in warInfo) {
						// Strings go through Spark.JSON.Stringify, whereas the int lists use plain
						// ToString.
						sb.Append(Spark.JSON.Stringify(item)).Append(",");
					}
					sb.Remove(sb.Length - 1, 1).Append("],");
				}
				// Trims the comma after the closing bracket so the output ends as ...]} instead of
				// ...],}.
				if (sb.Length > 1) sb.Remove(sb.Length - 1, 1);
				return sb.Append("}").ToString();
			}
		}
	}
}
