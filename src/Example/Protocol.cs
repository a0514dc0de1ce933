/*
 * Defines the wire messages as classes nested in Protocol, and each one can turn itself into
 * protobuf-style bytes with a Spark ProtoWriter and rebuild itself from bytes with a Spark
 * ProtoReader. The message classes share one pattern. GetBytes passes the instance's fields to a
 * static Encode, Clone round-trips through GetBytes and Decode, and Decode(byte[]) creates a fresh
 * instance for Decode(byte[], msg). That two-argument Decode walks the field headers, fills the
 * matching fields and skips the rest. Scalar fields record their presence in a bit mask that only
 * decoding sets, while list fields count as present when they are non-empty. A static constructor
 * maps a string name to each class's one-argument Decode, and the static Protocol.Decode uses that
 * map to decode a message chosen by name at run time, passing the data through one shared argument
 * array.
 */
namespace Example {

public partial class Protocol {
  /// <summary>
  /// Maps a message name to that class's static Decode(byte[]) method. The name is either a bare
  /// class name such as "C_Arena_main" or an Outer.Inner name such as "Arena.User". The static
  /// constructor fills it, and Decode(string, byte[]) reads it.
  /// </summary>
  private static System.Collections.Generic.Dictionary<string, System.Reflection.MethodInfo> mMessageTypes;
  /// <summary>
  /// One-slot argument array handed to MethodInfo.Invoke. Decode(string, byte[]) overwrites slot 0
  /// with its data on each call instead of allocating a new array.
  /// </summary>
  private static object[] mParamValues;

  /// <summary>
  /// Holds no instance state; the message classes and the name-based Decode are reached through the
  /// type itself.
  /// </summary>
  public Protocol() {
  }

  /// <summary>
  /// Arena carries no fields of its own on the wire. It encodes to an empty array, its decoder
  /// discards every field it reads, and it encloses Arena.User.
  /// </summary>
  public class Arena {
    public Arena() {
    }

    /// <summary>
    /// Delegates to the static Encode, which takes no arguments because this message has no fields.
    /// </summary>
    public byte[] GetBytes() {
      return Encode();
    }

    /// <summary>
    /// Copies by encoding and then decoding; for this fieldless message the result is a new empty
    /// Arena.
    /// </summary>
    public Protocol.Arena Clone() {
      return Decode(GetBytes());
    }

    public static Protocol.Arena Decode(byte[] data) {
      return Decode(data, new Protocol.Arena());
    }

    /// <summary>
    /// Reads header after header until the reader reports no more. No field numbers are known here,
    /// so each field is skipped by its wire type (the low three bits of the tag), and msg comes
    /// back unchanged.
    /// </summary>
    public static Protocol.Arena Decode(byte[] data, Protocol.Arena msg) {
      uint tag = 0;
      Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
      while (reader.TryReadFieldHeader(out tag)) {
        reader.Skip((Spark.ProtoBuf.WireType)(tag & 0x7));
      }
      return msg;
    }

    /// <summary>
    /// Returns a new zero-length array without using a ProtoWriter. Decode of that array finds no
    /// header and returns the empty message.
    /// </summary>
    public static byte[] Encode() {
      return new byte[]{};
    }

    /// <summary>
    /// Fixed text, the same form the other ToString methods produce when they have no field to
    /// print.
    /// </summary>
    public override string ToString() {
      return "{}";
    }

    /// <summary>
    /// Four int fields numbered 1 to 4 on the wire. The presence of each is tracked in m_Flag0, so
    /// ToString can tell a decoded zero from a field that never arrived.
    /// </summary>
    public class User {
      public int id;
      public int name;
      public int icon;
      public int rank;
      /// <summary>
      /// Presence mask: 0x1 is id, 0x2 name, 0x4 icon and 0x8 rank. Only Decode sets bits, so
      /// assigning a public field directly leaves its bit clear and its Has method returns false.
      /// NonSerialized keeps the mask out of runtime serialization.
      /// </summary>
      [System.NonSerialized]
      uint m_Flag0;

      public User() {
      }

      /// <summary>
      /// True once a field-1 entry has been decoded into this instance; later Decode calls into the
      /// same msg never clear the bit.
      /// </summary>
      public bool HasId() {
        return (m_Flag0 & 0x000001) != 0;
      }

      public bool HasName() {
        return (m_Flag0 & 0x000002) != 0;
      }

      public bool HasIcon() {
        return (m_Flag0 & 0x000004) != 0;
      }

      public bool HasRank() {
        return (m_Flag0 & 0x000008) != 0;
      }

      /// <summary>
      /// Passes all four values to Encode whatever the flags say, so fields that were never set go
      /// out as zero.
      /// </summary>
      public byte[] GetBytes() {
        return Encode(id, name, icon, rank);
      }

      /// <summary>
      /// Because Encode writes every field, the copy has all four Has methods true even when the
      /// source had none set. For example, a new User() clones to
      /// {"id":0,"name":0,"icon":0,"rank":0}.
      /// </summary>
      public Protocol.Arena.User Clone() {
        return Decode(GetBytes());
      }

      /// <summary>
      /// Starts from a fresh instance, so all flags begin at zero and only the fields present in
      /// data get marked.
      /// </summary>
      public static Protocol.Arena.User Decode(byte[] data) {
        return Decode(data, new Protocol.Arena.User());
      }

      /// <summary>
      /// Merges into the given msg. Each recognised field overwrites its value and ORs in its bit,
      /// so a field that appears twice keeps the last value, and fields absent from data keep
      /// whatever msg already held.
      /// </summary>
      public static Protocol.Arena.User Decode(byte[] data, Protocol.Arena.User msg) {
        uint tag = 0;
        Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
        while (reader.TryReadFieldHeader(out tag)) {
          // The tag packs the field number above three wire-type bits. For example, tag 24 gives
          // 24 >> 3 = 3, which is icon, and 24 & 7 = 0, which is a varint.
          switch (tag >> 3) {
            case 1:
              // id
              msg.m_Flag0 |= 0x000001;
              msg.id = reader.ReadInt32();
              break;
            case 2:
              // name
              msg.m_Flag0 |= 0x000002;
              msg.name = reader.ReadInt32();
              break;
            case 3:
              // icon
              msg.m_Flag0 |= 0x000004;
              msg.icon = reader.ReadInt32();
              break;
            case 4:
              // rank
              msg.m_Flag0 |= 0x000008;
              msg.rank = reader.ReadInt32();
              break;
            // Unknown field numbers are skipped by wire type rather than rejected, so data
            // carrying extra fields still decodes.
            default:
              reader.Skip((Spark.ProtoBuf.WireType)(tag & 0x7));
              break;
          }
        }
        return msg;
      }

      /// <summary>
      /// Writes each field as a header followed by its value. Each header is (number &lt;&lt; 3) |
      /// 0 for a varint int, which gives 8, 16, 24 and 32 for fields 1 to 4. Every field is
      /// written, so the output is never empty.
      /// </summary>
      public static byte[] Encode(int id, int name, int icon, int rank) {
        Spark.ProtoBuf.ProtoWriter writer = new Spark.ProtoBuf.ProtoWriter();
        // 8 is 1 << 3 with wire type 0, which Decode maps back to case 1, id.
        writer.WriteUInt32(8);
        writer.WriteInt32(id);
        writer.WriteUInt32(16);
        writer.WriteInt32(name);
        writer.WriteUInt32(24);
        writer.WriteInt32(icon);
        writer.WriteUInt32(32);
        writer.WriteInt32(rank);
        // The writer's GetBytes yields the finished buffer, which S_Arena_ranks.Encode embeds as
        // one length-delimited entry.
        return writer.GetBytes();
      }

      /// <summary>
      /// Builds a JSON-like object listing only the flagged fields, each followed by a comma that
      /// gets trimmed at the end.
      /// </summary>
      public override string ToString() {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
        if (HasId()) {
          sb.Append("\"id\":").Append(id.ToString()).Append(",");
        }
        if (HasName()) {
          sb.Append("\"name\":").Append(name.ToString()).Append(",");
        }
        if (HasIcon()) {
          sb.Append("\"icon\":").Append(icon.ToString()).Append(",");
        }
        if (HasRank()) {
          sb.Append("\"rank\":").Append(rank.ToString()).Append(",");
        }
        // A length above 1 means at least one field was appended, so the last character is a
        // trailing comma. With only id 5 flagged, the buffer {"id":5, becomes {"id":5} after
        // trimming and the closing brace. With no flags the buffer stays { and the result is {}.
        if (sb.Length > 1) {
          sb.Remove(sb.Length - 1, 1);
        }
        return sb.Append("}").ToString();
      }
    }

  }

  /// <summary>
  /// Empty message in the same shape as Arena: it has no fields, encodes to nothing and skips every
  /// field it decodes.
  /// </summary>
  public class C_Arena_main {
    public C_Arena_main() {
    }

    public byte[] GetBytes() {
      return Encode();
    }

    public Protocol.C_Arena_main Clone() {
      return Decode(GetBytes());
    }

    public static Protocol.C_Arena_main Decode(byte[] data) {
      return Decode(data, new Protocol.C_Arena_main());
    }

    /// <summary>
    /// Discards any content, so bytes that do carry fields still decode to an empty instance.
    /// </summary>
    public static Protocol.C_Arena_main Decode(byte[] data, Protocol.C_Arena_main msg) {
      uint tag = 0;
      Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
      while (reader.TryReadFieldHeader(out tag)) {
        reader.Skip((Spark.ProtoBuf.WireType)(tag & 0x7));
      }
      return msg;
    }

    /// <summary>
    /// Zero bytes on the wire; the message type alone carries the meaning.
    /// </summary>
    public static byte[] Encode() {
      return new byte[]{};
    }

    public override string ToString() {
      return "{}";
    }
  }

  /// <summary>
  /// Same empty pattern, so Clone returns a new instance with no state.
  /// </summary>
  public class S_Arena_main {
    public S_Arena_main() {
    }

    public byte[] GetBytes() {
      return Encode();
    }

    public Protocol.S_Arena_main Clone() {
      return Decode(GetBytes());
    }

    public static Protocol.S_Arena_main Decode(byte[] data) {
      return Decode(data, new Protocol.S_Arena_main());
    }

    /// <summary>
    /// Skips every header; the loop only advances the reader.
    /// </summary>
    public static Protocol.S_Arena_main Decode(byte[] data, Protocol.S_Arena_main msg) {
      uint tag = 0;
      Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
      while (reader.TryReadFieldHeader(out tag)) {
        reader.Skip((Spark.ProtoBuf.WireType)(tag & 0x7));
      }
      return msg;
    }

    public static byte[] Encode() {
      return new byte[]{};
    }

    public override string ToString() {
      return "{}";
    }
  }

  /// <summary>
  /// Another empty message. GetBytes yields zero bytes, which the name-based Decode turns back into
  /// a new C_Arena_challenge through the entry the static constructor registers.
  /// </summary>
  public class C_Arena_challenge {
    public C_Arena_challenge() {
    }

    public byte[] GetBytes() {
      return Encode();
    }

    public Protocol.C_Arena_challenge Clone() {
      return Decode(GetBytes());
    }

    public static Protocol.C_Arena_challenge Decode(byte[] data) {
      return Decode(data, new Protocol.C_Arena_challenge());
    }

    public static Protocol.C_Arena_challenge Decode(byte[] data, Protocol.C_Arena_challenge msg) {
      uint tag = 0;
      Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
      while (reader.TryReadFieldHeader(out tag)) {
        reader.Skip((Spark.ProtoBuf.WireType)(tag & 0x7));
      }
      return msg;
    }

    public static byte[] Encode() {
      return new byte[]{};
    }

    public override string ToString() {
      return "{}";
    }
  }

  /// <summary>
  /// Carries a repeated string as field 1. It has no flag bit; presence is judged from the list
  /// itself.
  /// </summary>
  public class C_Arena_checkResult {
    /// <summary>
    /// readonly fixes the list instance, not its contents; code adds entries to it, and Decode
    /// appends the decoded ones.
    /// </summary>
    public readonly System.Collections.Generic.List<string> warInfo = new System.Collections.Generic.List<string>();

    public C_Arena_checkResult() {
    }

    /// <summary>
    /// An empty list counts as absent, so a list sent empty and a list never sent look the same.
    /// </summary>
    public bool HasWarInfo() {
      return warInfo.Count > 0;
    }

    public byte[] GetBytes() {
      return Encode(warInfo);
    }

    public Protocol.C_Arena_checkResult Clone() {
      return Decode(GetBytes());
    }

    public static Protocol.C_Arena_checkResult Decode(byte[] data) {
      return Decode(data, new Protocol.C_Arena_checkResult());
    }

    /// <summary>
    /// Each field-1 entry adds one string, so decoding into an existing msg appends rather than
    /// replaces. Decoding the same bytes twice into one msg doubles the list.
    /// </summary>
    public static Protocol.C_Arena_checkResult Decode(byte[] data, Protocol.C_Arena_checkResult msg) {
      uint tag = 0;
      Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
      while (reader.TryReadFieldHeader(out tag)) {
        switch (tag >> 3) {
          // Repeated strings arrive as separate length-delimited entries, one per element, kept in
          // their order.
          case 1:
            // warInfo
            msg.warInfo.Add(reader.ReadString());
            break;
          default:
            reader.Skip((Spark.ProtoBuf.WireType)(tag & 0x7));
            break;
        }
      }
      return msg;
    }

    /// <summary>
    /// A null or empty list writes nothing and produces an empty array, which decodes to an empty
    /// list.
    /// </summary>
    public static byte[] Encode(System.Collections.Generic.List<string> warInfo) {
      Spark.ProtoBuf.ProtoWriter writer = new Spark.ProtoBuf.ProtoWriter();
      if (warInfo != null && warInfo.Count > 0) {
        foreach (string val in warInfo) {
          // 10 is (1 << 3) | 2: field 1 with the length-delimited wire type, written before each
          // string.
          writer.WriteUInt32(10);
          writer.WriteString(val);
        }
      }
      return writer.GetBytes();
    }

    /// <summary>
    /// Each element is rendered through Spark.JSON.Stringify, the elements are joined by commas and
    /// wrapped in brackets under the key warInfo.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
      if (HasWarInfo()) {
        sb.Append("\"warInfo\":[");
        foreach (string val in warInfo) {
          sb.Append(Spark.JSON.Stringify(val)).Append(",");
        }
        // Drops the comma after the last element and closes the array. The comma after ] is then
        // the trailing one that the check below removes.
        sb.Remove(sb.Length - 1, 1).Append("],");
      }
      if (sb.Length > 1) {
        sb.Remove(sb.Length - 1, 1);
      }
      return sb.Append("}").ToString();
    }
  }

  /// <summary>
  /// Empty request message; it encodes to zero bytes and ignores any decoded fields.
  /// </summary>
  public class C_Arena_lottery {
    public C_Arena_lottery() {
    }

    public byte[] GetBytes() {
      return Encode();
    }

    public Protocol.C_Arena_lottery Clone() {
      return Decode(GetBytes());
    }

    public static Protocol.C_Arena_lottery Decode(byte[] data) {
      return Decode(data, new Protocol.C_Arena_lottery());
    }

    /// <summary>
    /// Every field is skipped, so any payload leaves msg untouched.
    /// </summary>
    public static Protocol.C_Arena_lottery Decode(byte[] data, Protocol.C_Arena_lottery msg) {
      uint tag = 0;
      Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
      while (reader.TryReadFieldHeader(out tag)) {
        reader.Skip((Spark.ProtoBuf.WireType)(tag & 0x7));
      }
      return msg;
    }

    public static byte[] Encode() {
      return new byte[]{};
    }

    public override string ToString() {
      return "{}";
    }
  }

  /// <summary>
  /// A single string in field 1, with a presence flag.
  /// </summary>
  public class S_Arena_lottery {
    /// <summary>
    /// Starts as an empty string, so Encode has a value to write even when nothing was assigned.
    /// </summary>
    public string trophies = string.Empty;
    /// <summary>
    /// Bit 0x1 marks trophies as decoded; direct assignment does not set it.
    /// </summary>
    [System.NonSerialized]
    uint m_Flag0;

    public S_Arena_lottery() {
    }

    public bool HasTrophies() {
      return (m_Flag0 & 0x000001) != 0;
    }

    public byte[] GetBytes() {
      return Encode(trophies);
    }

    public Protocol.S_Arena_lottery Clone() {
      return Decode(GetBytes());
    }

    public static Protocol.S_Arena_lottery Decode(byte[] data) {
      return Decode(data, new Protocol.S_Arena_lottery());
    }

    public static Protocol.S_Arena_lottery Decode(byte[] data, Protocol.S_Arena_lottery msg) {
      uint tag = 0;
      Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
      while (reader.TryReadFieldHeader(out tag)) {
        switch (tag >> 3) {
          case 1:
            // trophies
            msg.m_Flag0 |= 0x000001;
            // Overwrites any earlier value, so if field 1 appears twice the last string wins.
            msg.trophies = reader.ReadString();
            break;
          default:
            reader.Skip((Spark.ProtoBuf.WireType)(tag & 0x7));
            break;
        }
      }
      return msg;
    }

    /// <summary>
    /// Writes header 10 and the string every time. Even an empty trophies produces a field on the
    /// wire, so a Clone reports HasTrophies true.
    /// </summary>
    public static byte[] Encode(string trophies) {
      Spark.ProtoBuf.ProtoWriter writer = new Spark.ProtoBuf.ProtoWriter();
      writer.WriteUInt32(10);
      writer.WriteString(trophies);
      return writer.GetBytes();
    }

    /// <summary>
    /// Prints trophies only when it was decoded, quoted through Spark.JSON.Stringify.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
      if (HasTrophies()) {
        sb.Append("\"trophies\":").Append(Spark.JSON.Stringify(trophies)).Append(",");
      }
      if (sb.Length > 1) {
        sb.Remove(sb.Length - 1, 1);
      }
      return sb.Append("}").ToString();
    }
  }

  /// <summary>
  /// Empty request message in the same pattern as C_Arena_main.
  /// </summary>
  public class C_Arena_ranks {
    public C_Arena_ranks() {
    }

    public byte[] GetBytes() {
      return Encode();
    }

    public Protocol.C_Arena_ranks Clone() {
      return Decode(GetBytes());
    }

    public static Protocol.C_Arena_ranks Decode(byte[] data) {
      return Decode(data, new Protocol.C_Arena_ranks());
    }

    public static Protocol.C_Arena_ranks Decode(byte[] data, Protocol.C_Arena_ranks msg) {
      uint tag = 0;
      Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
      while (reader.TryReadFieldHeader(out tag)) {
        reader.Skip((Spark.ProtoBuf.WireType)(tag & 0x7));
      }
      return msg;
    }

    public static byte[] Encode() {
      return new byte[]{};
    }

    public override string ToString() {
      return "{}";
    }
  }

  /// <summary>
  /// Holds a repeated embedded message: each entry is an Arena.User encoded on its own and nested
  /// as bytes in field 1.
  /// </summary>
  public class S_Arena_ranks {
    /// <summary>
    /// readonly fixes the list instance; Decode appends to it, and code fills it before GetBytes.
    /// </summary>
    public readonly System.Collections.Generic.List<Protocol.Arena.User> users = new System.Collections.Generic.List<Protocol.Arena.User>();

    public S_Arena_ranks() {
    }

    public bool HasUsers() {
      return users.Count > 0;
    }

    public byte[] GetBytes() {
      return Encode(users);
    }

    public Protocol.S_Arena_ranks Clone() {
      return Decode(GetBytes());
    }

    public static Protocol.S_Arena_ranks Decode(byte[] data) {
      return Decode(data, new Protocol.S_Arena_ranks());
    }

    public static Protocol.S_Arena_ranks Decode(byte[] data, Protocol.S_Arena_ranks msg) {
      uint tag = 0;
      Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
      while (reader.TryReadFieldHeader(out tag)) {
        switch (tag >> 3) {
          case 1:
            // users
            msg.users.Add(Protocol.Arena.User.Decode(reader.ReadBytes()));
            break;
          default:
            reader.Skip((Spark.ProtoBuf.WireType)(tag & 0x7));
            break;
        }
      }
      return msg;
    }

    /// <summary>
    /// A null or empty list gives an empty array, which decodes back to an empty users list.
    /// </summary>
    public static byte[] Encode(System.Collections.Generic.List<Protocol.Arena.User> users) {
      Spark.ProtoBuf.ProtoWriter writer = new Spark.ProtoBuf.ProtoWriter();
      if (users != null && users.Count > 0) {
        foreach (Protocol.Arena.User val in users) {
          // Header 10 marks field 1 as length-delimited, and WriteBytes then carries that User's
          // own encoding, in which all four fields are written.
          writer.WriteUInt32(10);
          writer.WriteBytes(val.GetBytes());
        }
      }
      return writer.GetBytes();
    }

    /// <summary>
    /// Nests each user's ToString inside a users array. The trailing-comma trimming works the same
    /// way as in C_Arena_checkResult.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
      if (HasUsers()) {
        sb.Append("\"users\":[");
        foreach (Protocol.Arena.User val in users) {
          // A user with no flagged fields prints as {}, so the array can hold empty objects.
          sb.Append(val.ToString()).Append(",");
        }
        sb.Remove(sb.Length - 1, 1).Append("],");
      }
      if (sb.Length > 1) {
        sb.Remove(sb.Length - 1, 1);
      }
      return sb.Append("}").ToString();
    }
  }

  /// <summary>
  /// Empty message, same shape as C_Arena_main.
  /// </summary>
  public class C_Babel_main {
    public C_Babel_main() {
    }

    public byte[] GetBytes() {
      return Encode();
    }

    public Protocol.C_Babel_main Clone() {
      return Decode(GetBytes());
    }

    public static Protocol.C_Babel_main Decode(byte[] data) {
      return Decode(data, new Protocol.C_Babel_main());
    }

    public static Protocol.C_Babel_main Decode(byte[] data, Protocol.C_Babel_main msg) {
      uint tag = 0;
      Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
      while (reader.TryReadFieldHeader(out tag)) {
        reader.Skip((Spark.ProtoBuf.WireType)(tag & 0x7));
      }
      return msg;
    }

    public static byte[] Encode() {
      return new byte[]{};
    }

    public override string ToString() {
      return "{}";
    }
  }

  /// <summary>
  /// Empty message; its Decode skips every field.
  /// </summary>
  public class S_Babel_main {
    public S_Babel_main() {
    }

    public byte[] GetBytes() {
      return Encode();
    }

    public Protocol.S_Babel_main Clone() {
      return Decode(GetBytes());
    }

    public static Protocol.S_Babel_main Decode(byte[] data) {
      return Decode(data, new Protocol.S_Babel_main());
    }

    public static Protocol.S_Babel_main Decode(byte[] data, Protocol.S_Babel_main msg) {
      uint tag = 0;
      Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
      while (reader.TryReadFieldHeader(out tag)) {
        reader.Skip((Spark.ProtoBuf.WireType)(tag & 0x7));
      }
      return msg;
    }

    public static byte[] Encode() {
      return new byte[]{};
    }

    public override string ToString() {
      return "{}";
    }
  }

  public partial class C_Babel_reset {
    /// <summary>
    /// Empty constructor; this class declares no fields.
    /// </summary>
    public C_Babel_reset() {
    }

    public byte[] GetBytes() {
      return Encode();
    }

    public Protocol.C_Babel_reset Clone() {
      return Decode(GetBytes());
    }

    /// <summary>
    /// Creates a fresh instance and delegates to the two-argument Decode, which gives this class
    /// the one-argument signature that the static constructor looks up.
    /// </summary>
    public static Protocol.C_Babel_reset Decode(byte[] data) {
      return Decode(data, new Protocol.C_Babel_reset());
    }
  }


  /// <summary>
  /// Runs once, before Protocol is first used, and builds the name-to-decoder table. A name
  /// registered twice would make Dictionary.Add throw, which fails type initialization and every
  /// later use of Protocol.
  /// </summary>
  static Protocol() {
    // Allocated once and shared by every call to Decode(string, byte[]).
    mParamValues = new object[1];
    // Parameter list for GetMethod, so it picks the Decode overload taking exactly one byte[] and
    // not the two-argument merging form.
    System.Type[] dataType = new System.Type[]{typeof(byte[])};
    System.Collections.Generic.Dictionary<string, System.Reflection.MethodInfo> messageTypes = new System.Collections.Generic.Dictionary<string, System.Reflection.MethodInfo>();
    // Top-level classes are keyed by their bare class name.
    messageTypes.Add("Arena", typeof(Protocol.Arena).GetMethod("Decode", dataType));
    // Nested classes are keyed as Outer.Inner, so a lookup for this type uses "Arena.User", not
    // the CLR nested-type name with a plus sign.
    messageTypes.Add("Arena.User", typeof(Protocol.Arena.User).GetMethod("Decode", dataType));
    messageTypes.Add("C_Arena_main", typeof(Protocol.C_Arena_main).GetMethod("Decode", dataType));
    messageTypes.Add("S_Arena_main", typeof(Protocol.S_Arena_main).GetMethod("Decode", dataType));
    messageTypes.Add("C_Arena_challenge", typeof(Protocol.C_Arena_challenge).GetMethod("Decode", dataType));
    messageTypes.Add("C_Arena_checkResult", typeof(Protocol.C_Arena_checkResult).GetMethod("Decode", dataType));
    messageTypes.Add("C_Arena_lottery", typeof(Protocol.C_Arena_lottery).GetMethod("Decode", dataType));
    messageTypes.Add("S_Arena_lottery", typeof(Protocol.S_Arena_lottery).GetMethod("Decode", dataType));
    messageTypes.Add("C_Arena_ranks", typeof(Protocol.C_Arena_ranks).GetMethod("Decode", dataType));
    messageTypes.Add("S_Arena_ranks", typeof(Protocol.S_Arena_ranks).GetMethod("Decode", dataType));
    messageTypes.Add("C_Babel_main", typeof(Protocol.C_Babel_main).GetMethod("Decode", dataType));
    messageTypes.Add("S_Babel_main", typeof(Protocol.S_Babel_main).GetMethod("Decode", dataType));
    messageTypes.Add("C_Babel_reset", typeof(Protocol.C_Babel_reset).GetMethod("Decode", dataType));
    messageTypes.Add("C_Babel_checkResult", typeof(Protocol.C_Babel_checkResult).GetMethod("Decode", dataType));
    messageTypes.Add("C_Babel_buyReset", typeof(Protocol.C_Babel_buyReset).GetMethod("Decode", dataType));
    messageTypes.Add("Boss", typeof(Protocol.Boss).GetMethod("Decode", dataType));
    messageTypes.Add("Boss.User", typeof(Protocol.Boss.User).GetMethod("Decode", dataType));
    messageTypes.Add("C_Boss_main", typeof(Protocol.C_Boss_main).GetMethod("Decode", dataType));
    messageTypes.Add("S_Boss_main", typeof(Protocol.S_Boss_main).GetMethod("Decode", dataType));
    messageTypes.Add("C_Boss_inspire", typeof(Protocol.C_Boss_inspire).GetMethod("Decode", dataType));
    messageTypes.Add("C_Boss_clearCd", typeof(Protocol.C_Boss_clearCd).GetMethod("Decode", dataType));
    messageTypes.Add("C_Boss_checkResult", typeof(Protocol.C_Boss_checkResult).GetMethod("Decode", dataType));
    messageTypes.Add("C_Boss_challengeEnd", typeof(Protocol.C_Boss_challengeEnd).GetMethod("Decode", dataType));
    messageTypes.Add("C_Boss_lottery", typeof(Protocol.C_Boss_lottery).GetMethod("Decode", dataType));
    messageTypes.Add("S_Boss_lottery", typeof(Protocol.S_Boss_lottery).GetMethod("Decode", dataType));
    messageTypes.Add("C_Boss_ranks", typeof(Protocol.C_Boss_ranks).GetMethod("Decode", dataType));
    messageTypes.Add("S_Boss_ranks", typeof(Protocol.S_Boss_ranks).GetMethod("Decode", dataType));
    messageTypes.Add("S_Common_push", typeof(Protocol.S_Common_push).GetMethod("Decode", dataType));
    messageTypes.Add("S_Common_response", typeof(Protocol.S_Common_response).GetMethod("Decode", dataType));
    messageTypes.Add("S_Common_return", typeof(Protocol.S_Common_return).GetMethod("Decode", dataType));
    messageTypes.Add("C_Compound_fuse", typeof(Protocol.C_Compound_fuse).GetMethod("Decode", dataType));
    messageTypes.Add("DailyTask", typeof(Protocol.DailyTask).GetMethod("Decode", dataType));
    messageTypes.Add("DailyTask.Info", typeof(Protocol.DailyTask.Info).GetMethod("Decode", dataType));
    messageTypes.Add("C_DailyTask_main", typeof(Protocol.C_DailyTask_main).GetMethod("Decode", dataType));
    messageTypes.Add("S_DailyTask_main", typeof(Protocol.S_DailyTask_main).GetMethod("Decode", dataType));
    messageTypes.Add("C_DailyTask_award", typeof(Protocol.C_DailyTask_award).GetMethod("Decode", dataType));
    messageTypes.Add("Equipment", typeof(Protocol.Equipment).GetMethod("Decode", dataType));
    messageTypes.Add("Equipment.info", typeof(Protocol.Equipment.info).GetMethod("Decode", dataType));
    messageTypes.Add("C_Equipment_main", typeof(Protocol.C_Equipment_main).GetMethod("Decode", dataType));
    messageTypes.Add("S_Equipment_main", typeof(Protocol.S_Equipment_main).GetMethod("Decode", dataType));
    messageTypes.Add("C_Equipment_info", typeof(Protocol.C_Equipment_info).GetMethod("Decode", dataType));
    messageTypes.Add("S_Equipment_info", typeof(Protocol.S_Equipment_info).GetMethod("Decode", dataType));
    messageTypes.Add("C_Equipment_equip", typeof(Protocol.C_Equipment_equip).GetMethod("Decode", dataType));
    messageTypes.Add("C_Equipment_strength", typeof(Protocol.C_Equipment_strength).GetMethod("Decode", dataType));
    messageTypes.Add("C_Equipment_upGrade", typeof(Protocol.C_Equipment_upGrade).GetMethod("Decode", dataType));
    messageTypes.Add("C_Equipment_dismantling", typeof(Protocol.C_Equipment_dismantling).GetMethod("Decode", dataType));
    messageTypes.Add("S_Equipment_dismantling", typeof(Protocol.S_Equipment_dismantling).GetMethod("Decode", dataType));
    messageTypes.Add("Friend", typeof(Protocol.Friend).GetMethod("Decode", dataType));
    messageTypes.Add("Friend.User", typeof(Protocol.Friend.User).GetMethod("Decode", dataType));
    messageTypes.Add("C_Friend_friends", typeof(Protocol.C_Friend_friends).GetMethod("Decode", dataType));
    messageTypes.Add("S_Friend_friends", typeof(Protocol.S_Friend_friends).GetMethod("Decode", dataType));
    messageTypes.Add("C_Friend_presentee", typeof(Protocol.C_Friend_presentee).GetMethod("Decode", dataType));
    messageTypes.Add("S_Friend_presentee", typeof(Protocol.S_Friend_presentee).GetMethod("Decode", dataType));
    messageTypes.Add("C_Friend_apply", typeof(Protocol.C_Friend_apply).GetMethod("Decode", dataType));
    messageTypes.Add("C_Friend_delFriends", typeof(Protocol.C_Friend_delFriends).GetMethod("Decode", dataType));
    messageTypes.Add("C_Friend_claim", typeof(Protocol.C_Friend_claim).GetMethod("Decode", dataType));
    messageTypes.Add("C_Fund_main", typeof(Protocol.C_Fund_main).GetMethod("Decode", dataType));
    messageTypes.Add("S_Fund_main", typeof(Protocol.S_Fund_main).GetMethod("Decode", dataType));
    messageTypes.Add("C_Fund_award", typeof(Protocol.C_Fund_award).GetMethod("Decode", dataType));
    messageTypes.Add("Gate", typeof(Protocol.Gate).GetMethod("Decode", dataType));
    messageTypes.Add("Gate.Info", typeof(Protocol.Gate.Info).GetMethod("Decode", dataType));
    messageTypes.Add("C_Gate_main", typeof(Protocol.C_Gate_main).GetMethod("Decode", dataType));
    messageTypes.Add("S_Gate_main", typeof(Protocol.S_Gate_main).GetMethod("Decode", dataType));
    messageTypes.Add("C_Gate_challenge", typeof(Protocol.C_Gate_challenge).GetMethod("Decode", dataType));
    messageTypes.Add("C_Gate_checkResult", typeof(Protocol.C_Gate_checkResult).GetMethod("Decode", dataType));
    messageTypes.Add("S_Gate_checkResult", typeof(Protocol.S_Gate_checkResult).GetMethod("Decode", dataType));
    messageTypes.Add("C_Gate_lottery", typeof(Protocol.C_Gate_lottery).GetMethod("Decode", dataType));
    messageTypes.Add("S_Gate_lottery", typeof(Protocol.S_Gate_lottery).GetMethod("Decode", dataType));
    messageTypes.Add("C_Gate_mopUp", typeof(Protocol.C_Gate_mopUp).GetMethod("Decode", dataType));
    messageTypes.Add("S_Gate_mopUp", typeof(Protocol.S_Gate_mopUp).GetMethod("Decode", dataType));
    messageTypes.Add("Hero", typeof(Protocol.Hero).GetMethod("Decode", dataType));
    messageTypes.Add("Hero.Data", typeof(Protocol.Hero.Data).GetMethod("Decode", dataType));
    messageTypes.Add("C_Hero_getHeroes", typeof(Protocol.C_Hero_getHeroes).GetMethod("Decode", dataType));
    messageTypes.Add("S_User_getHeroes", typeof(Protocol.S_User_getHeroes).GetMethod("Decode", dataType));
    messageTypes.Add("Item", typeof(Protocol.Item).GetMethod("Decode", dataType));
    messageTypes.Add("Item.Info", typeof(Protocol.Item.Info).GetMethod("Decode", dataType));
    messageTypes.Add("C_Item_main", typeof(Protocol.C_Item_main).GetMethod("Decode", dataType));
    messageTypes.Add("S_Item_main", typeof(Protocol.S_Item_main).GetMethod("Decode", dataType));
    messageTypes.Add("C_Item_combine", typeof(Protocol.C_Item_combine).GetMethod("Decode", dataType));
    messageTypes.Add("C_Item_useItem", typeof(Protocol.C_Item_useItem).GetMethod("Decode", dataType));
    messageTypes.Add("S_Item_useItem", typeof(Protocol.S_Item_useItem).GetMethod("Decode", dataType));
    messageTypes.Add("Jigsaw", typeof(Protocol.Jigsaw).GetMethod("Decode", dataType));
    messageTypes.Add("Jigsaw.Info", typeof(Protocol.Jigsaw.Info).GetMethod("Decode", dataType));
    messageTypes.Add("C_Jigsaw_main", typeof(Protocol.C_Jigsaw_main).GetMethod("Decode", dataType));
    messageTypes.Add("S_Jigsaw_main", typeof(Protocol.S_Jigsaw_main).GetMethod("Decode", dataType));
    messageTypes.Add("C_Jigsaw_refresh", typeof(Protocol.C_Jigsaw_refresh).GetMethod("Decode", dataType));
    messageTypes.Add("C_Jigsaw_challenge", typeof(Protocol.C_Jigsaw_challenge).GetMethod("Decode", dataType));
    messageTypes.Add("S_Jigsaw_challenge", typeof(Protocol.S_Jigsaw_challenge).GetMethod("Decode", dataType));
    messageTypes.Add("Login", typeof(Protocol.Login).GetMethod("Decode", dataType));
    messageTypes.Add("Login.Role", typeof(Protocol.Login.Role).GetMethod("Decode", dataType));
    messageTypes.Add("C_Login_main", typeof(Protocol.C_Login_main).GetMethod("Decode", dataType));
    messageTypes.Add("S_Login_main", typeof(Protocol.S_Login_main).GetMethod("Decode", dataType));
    messageTypes.Add("C_Lottery_roll", typeof(Protocol.C_Lottery_roll).GetMethod("Decode", dataType));
    messageTypes.Add("S_Lottery_roll", typeof(Protocol.S_Lottery_roll).GetMethod("Decode", dataType));
    messageTypes.Add("Mail", typeof(Protocol.Mail).GetMethod("Decode", dataType));
    messageTypes.Add("Mail.Info", typeof(Protocol.Mail.Info).GetMethod("Decode", dataType));
    messageTypes.Add("C_Mail_main", typeof(Protocol.C_Mail_main).GetMethod("Decode", dataType));
    messageTypes.Add("S_Mail_main", typeof(Protocol.S_Mail_main).GetMethod("Decode", dataType));
    messageTypes.Add("C_Mail_read", typeof(Protocol.C_Mail_read).GetMethod("Decode", dataType));
    messageTypes.Add("C_Online_award", typeof(Protocol.C_Online_award).GetMethod("Decode", dataType));
    messageTypes.Add("S_Online_award", typeof(Protocol.S_Online_award).GetMethod("Decode", dataType));
    messageTypes.Add("Pillage", typeof(Protocol.Pillage).GetMethod("Decode", dataType));
    messageTypes.Add("Pillage.Report", typeof(Protocol.Pillage.Report).GetMethod("Decode", dataType));
    messageTypes.Add("Pillage.Challenger", typeof(Protocol.Pillage.Challenger).GetMethod("Decode", dataType));
    messageTypes.Add("C_Pillage_getChallengers", typeof(Protocol.C_Pillage_getChallengers).GetMethod("Decode", dataType));
    messageTypes.Add("S_Pillage_getChallengers", typeof(Protocol.S_Pillage_getChallengers).GetMethod("Decode", dataType));
    messageTypes.Add("C_Pillage_challenge", typeof(Protocol.C_Pillage_challenge).GetMethod("Decode", dataType));
    messageTypes.Add("S_Pillage_challenge", typeof(Protocol.S_Pillage_challenge).GetMethod("Decode", dataType));
    messageTypes.Add("C_Pillage_prize", typeof(Protocol.C_Pillage_prize).GetMethod("Decode", dataType));
    messageTypes.Add("C_Pillage_getReports", typeof(Protocol.C_Pillage_getReports).GetMethod("Decode", dataType));
    messageTypes.Add("S_Pillage_getReports", typeof(Protocol.S_Pillage_getReports).GetMethod("Decode", dataType));
    messageTypes.Add("C_Pillage_avoidWar", typeof(Protocol.C_Pillage_avoidWar).GetMethod("Decode", dataType));
    messageTypes.Add("Shop", typeof(Protocol.Shop).GetMethod("Decode", dataType));
    messageTypes.Add("Shop.Commodity", typeof(Protocol.Shop.Commodity).GetMethod("Decode", dataType));
    messageTypes.Add("C_Shop_getCommodities", typeof(Protocol.C_Shop_getCommodities).GetMethod("Decode", dataType));
    messageTypes.Add("S_Shop_getCommodities", typeof(Protocol.S_Shop_getCommodities).GetMethod("Decode", dataType));
    messageTypes.Add("C_Shop_purchase", typeof(Protocol.C_Shop_purchase).GetMethod("Decode", dataType));
    messageTypes.Add("C_SignIn_main", typeof(Protocol.C_SignIn_main).GetMethod("Decode", dataType));
    messageTypes.Add("S_SignIn_main", typeof(Protocol.S_SignIn_main).GetMethod("Decode", dataType));
    messageTypes.Add("C_SignIn_award", typeof(Protocol.C_SignIn_award).GetMethod("Decode", dataType));
    messageTypes.Add("C_User_init", typeof(Protocol.C_User_init).GetMethod("Decode", dataType));
    messageTypes.Add("S_User_init", typeof(Protocol.S_User_init).GetMethod("Decode", dataType));
    messageTypes.Add("C_User_info", typeof(Protocol.C_User_info).GetMethod("Decode", dataType));
    messageTypes.Add("S_User_info", typeof(Protocol.S_User_info).GetMethod("Decode", dataType));
    messageTypes.Add("C_User_setName", typeof(Protocol.C_User_setName).GetMethod("Decode", dataType));
    messageTypes.Add("C_User_setIcon", typeof(Protocol.C_User_setIcon).GetMethod("Decode", dataType));
    messageTypes.Add("C_User_buyPveHp", typeof(Protocol.C_User_buyPveHp).GetMethod("Decode", dataType));
    messageTypes.Add("S_User_buyPveHp", typeof(Protocol.S_User_buyPveHp).GetMethod("Decode", dataType));
    messageTypes.Add("War", typeof(Protocol.War).GetMethod("Decode", dataType));
    messageTypes.Add("War.CombatUnit", typeof(Protocol.War.CombatUnit).GetMethod("Decode", dataType));
    messageTypes.Add("War.ConsumeUnit", typeof(Protocol.War.ConsumeUnit).GetMethod("Decode", dataType));
    messageTypes.Add("War.AttackRequest", typeof(Protocol.War.AttackRequest).GetMethod("Decode", dataType));
    messageTypes.Add("War.TargetRequest", typeof(Protocol.War.TargetRequest).GetMethod("Decode", dataType));
    messageTypes.Add("War.Inventory", typeof(Protocol.War.Inventory).GetMethod("Decode", dataType));
    messageTypes.Add("War.BeforeBuff", typeof(Protocol.War.BeforeBuff).GetMethod("Decode", dataType));
    messageTypes.Add("War.EnvironmentalEffects", typeof(Protocol.War.EnvironmentalEffects).GetMethod("Decode", dataType));
    messageTypes.Add("War.StartRequest", typeof(Protocol.War.StartRequest).GetMethod("Decode", dataType));
    messageTypes.Add("War.EndRequest", typeof(Protocol.War.EndRequest).GetMethod("Decode", dataType));
    // Published to the static field only after the table is complete.
    mMessageTypes = messageTypes;
  }

  /// <summary>
  /// Decodes data as the message registered under name and returns it as object, which the caller
  /// must cast. For example, Decode("S_Arena_ranks", bytes) returns an S_Arena_ranks with its users
  /// list filled.
  /// </summary>
  public static object Decode(string name, byte[] data) {
    // Checks through Spark.SparkTools.Assert that the name is registered; the message text ends
    // with the name. If execution went on for an unknown name, the indexer below would throw
    // KeyNotFoundException.
    Spark.SparkTools.Assert(mMessageTypes.ContainsKey(name), "没有找到消息类型: " + name);
    // Reuses the shared array: slot 0 is overwritten with this call's data just before Invoke
    // reads it.
    Protocol.mParamValues[0] = data;
    // The target is null because each registered Decode is static. An exception thrown inside
    // Decode reaches the caller wrapped in TargetInvocationException.
    return Protocol.mMessageTypes[name].Invoke(null, Protocol.mParamValues);
  }
}

}
