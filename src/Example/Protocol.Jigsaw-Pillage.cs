///////////////////////////////////////////////////////////
//           Auto generated code, do NOT modify.         //
///////////////////////////////////////////////////////////

using System;
using System.Collections.Generic;
using System.Text;
using Spark.ProtoBuf ;
using Spark ;

namespace Example {

   public partial class Protocol {
      /// <summary>
      /// 《拼图》玩家信息
      /// 
      /// **模块**: Jigsaw
      /// 
      /// **协议ID**: 0x8201
      /// </summary>
      public partial class S_Jigsaw_main {
          /// <summary>
          /// Makes a deep copy by encoding this message with GetBytes and decoding the bytes into a
          /// new instance. The copy shares no list or element objects with the original, because
          /// each gates entry is rebuilt by Jigsaw.Info.Decode.
          /// </summary>
          public Example.Protocol.S_Jigsaw_main Clone ( ) {
              return Decode ( GetBytes ( ) ) ;
          }
          /// <summary>
          /// Decodes into a new, empty S_Jigsaw_main. The overload below does the actual parsing.
          /// </summary>
          public static Example.Protocol.S_Jigsaw_main Decode ( byte [ ] data ) {
              return Decode ( data , new Example.Protocol.S_Jigsaw_main ( ) ) ;
          }
          /// <summary>
          /// Fills the given msg in place and returns that same object. gates is appended to and
          /// never cleared, so decoding two payloads of three gates each into one instance leaves
          /// six entries. Pass a fresh instance to get a clean result.
          /// </summary>
          public static Example.Protocol.S_Jigsaw_main Decode ( byte [ ] data , Example.Protocol.S_Jigsaw_main msg ) {
              uint tag = 0 ;
              ProtoReader stream = new ProtoReader ( data ) ;
              while ( stream . TryReadFieldHeader ( out tag ) ) {
                  // A header packs the field number above three wire-type bits. For tag 10, 10 >>
                  // 3 = 1 selects gates, and 10 & 7 = 2 is the length-delimited type that the else
                  // branch would use for skipping.
                  uint field = tag >> 3 ;
                  if ( field == 1 ) {
                      // Each occurrence of field 1 is one element, so the list keeps wire order.
                      // ReadBytes hands over that element's payload, which Jigsaw.Info.Decode
                      // parses with its own reader.
                      msg . gates . Add ( Protocol.Jigsaw.Info.Decode ( stream . ReadBytes ( ) ) ) ;
                  } else {
                      // skip unknown field while being forward compatible
                      stream . Skip ( (WireType) (tag & 7 ) ) ;
                  }
              }
              return msg ;
          }
          /// <summary>
          /// Builds the payload from a list rather than from an instance, so callers can encode
          /// without creating a message. A null or empty list writes nothing for field 1, and
          /// decoding that output gives an empty gates list.
          /// </summary>
          public static byte [ ] Encode ( List<Example.Protocol.Jigsaw.Info> gates ) {
              ProtoWriter stream = new ProtoWriter ( ) ;
              if ( gates != null && gates . Count > 0 ) {
                  // Elements are written one by one, each with its own tag 10 (field 1, wire type
                  // 2), rather than packed together. This matches Decode, which adds one element
                  // per header it reads.
                  foreach ( Example.Protocol.Jigsaw.Info __element in gates ) {
                      // gates
                      stream . WriteUInt32 ( 10 ) ;
                      // The element is first encoded on its own through its GetBytes. WriteBytes
                      // then stores it as a length-delimited value, which ReadBytes in Decode
                      // splits off again.
                      stream . WriteBytes ( __element . GetBytes ( ) ) ;
                  }
              }
              return stream . GetBytes ( ) ;
          }
          /// <summary>
          /// Builds JSON-style text, opening with "{" and appending each present field followed by
          /// a comma. gates is listed only when HasGates() reports true.
          /// </summary>
          public override string ToString ( ) {
              StringBuilder sb = new StringBuilder ( "{" ) ;
              if ( HasGates ( ) ) {
                  // Opens the array and appends every element's own ToString text plus a comma.
                  // With elements A and B, the builder holds {"gates":[A,B, at this point.
                  sb . Append ( "\"gates\":[" ) ;
                  foreach ( Example.Protocol.Jigsaw.Info v in gates ) {
                      sb . Append ( v . ToString ( ) ) . Append ( "," ) ;
                  }
                  // Drops the comma after the last element and closes the array with "],". In the
                  // example, {"gates":[A,B, becomes {"gates":[A,B],.
                  sb . Remove ( sb . Length - 1 , 1 ) . Append ( "]," ) ;
              }
              // A length of 1 means only "{" was written, so there is no trailing comma to remove
              // and the result is {}. Otherwise the last field's comma is removed before the
              // closing brace.
              if ( sb . Length > 1 ) {
                  sb . Remove ( sb . Length - 1 , 1 ) ;
              }
              return sb . Append ( "}" ) . ToString ( ) ;
          }
      } // 玩家信息

      /// <summary>
      /// 《拼图》刷新玩家信息
      /// 
      /// **模块**: Jigsaw
      /// 
      /// **协议ID**: 0x8201
      /// </summary>
      public class C_Jigsaw_refresh {
          /// <summary>
          /// The message has no fields, so an instance carries no state. It exists to be sent or
          /// received as-is.
          /// </summary>
          public C_Jigsaw_refresh ( ) {
          }
          /// <summary>
          /// Returns a new zero-length array on every call, because Encode takes no input.
          /// </summary>
          public byte [ ] GetBytes ( ) {
              return Encode ( ) ;
          }
          public Example.Protocol.C_Jigsaw_refresh Clone ( ) {
              return Decode ( GetBytes ( ) ) ;
          }
          public static Example.Protocol.C_Jigsaw_refresh Decode ( byte [ ] data ) {
              return Decode ( data , new Example.Protocol.C_Jigsaw_refresh ( ) ) ;
          }
          /// <summary>
          /// No field numbers are recognised here. Every header read is skipped by its wire type,
          /// so any bytes sent with this message are consumed and discarded, and msg comes back
          /// unchanged.
          /// </summary>
          public static Example.Protocol.C_Jigsaw_refresh Decode ( byte [ ] data , Example.Protocol.C_Jigsaw_refresh msg ) {
              uint tag = 0 ;
              ProtoReader stream = new ProtoReader ( data ) ;
              while ( stream . TryReadFieldHeader ( out tag ) ) {
                  // skip unknown field while being forward compatible
                  stream . Skip ( (WireType) (tag & 7 ) ) ;
              }
              return msg ;
          }
          /// <summary>
          /// With no fields, the encoded form is a zero-length payload.
          /// </summary>
          public static byte [ ] Encode ( ) {
              return new byte[0] ;
          }
          public override string ToString ( ) {
              // A fixed string, because the message has no fields to show.
              return "{}" ;
          } // 无参数
      }

      /// <summary>
      /// 《拼图》挑战
      /// 
      /// **模块**: Jigsaw
      /// 
      /// **协议ID**: 0x8202
      /// </summary>
      public class C_Jigsaw_challenge {
          /// <summary> 副本ID </summary>
          public int gateId ;
          /// <summary>
          /// Bit 0 records that field 1 (gateId) was seen by Decode. Assigning gateId directly does
          /// not set the bit. The NonSerialized attribute keeps this bookkeeping out of .NET field
          /// serialization.
          /// </summary>
          [System.NonSerialized] private uint m_Flag0 = 0 ;
          public C_Jigsaw_challenge ( ) {
          }
          /// <summary>
          /// Reports whether a decode saw field 1, not whether gateId is non-zero. A new instance
          /// with gateId set to 5 still returns false here.
          /// </summary>
          public bool HasGateId ( ) {
              return ( m_Flag0 & ( 0x1U << 0 ) ) != 0 ;
          }
          /// <summary>
          /// Encodes gateId whatever the flag says. Encode writes it unconditionally.
          /// </summary>
          public byte [ ] GetBytes ( ) {
              return Encode ( gateId ) ;
          }
          /// <summary>
          /// The round trip marks gateId as present in the copy even when the original never had it
          /// set. Cloning a new instance gives HasGateId() == true with gateId == 0.
          /// </summary>
          public Example.Protocol.C_Jigsaw_challenge Clone ( ) {
              return Decode ( GetBytes ( ) ) ;
          }
          public static Example.Protocol.C_Jigsaw_challenge Decode ( byte [ ] data ) {
              return Decode ( data , new Example.Protocol.C_Jigsaw_challenge ( ) ) ;
          }
          /// <summary>
          /// Each field-1 header sets the flag and overwrites gateId, so if field 1 appears twice
          /// the last value wins. Only the field number picks the branch; the wire-type bits are
          /// used only when skipping.
          /// </summary>
          public static Example.Protocol.C_Jigsaw_challenge Decode ( byte [ ] data , Example.Protocol.C_Jigsaw_challenge msg ) {
              uint tag = 0 ;
              ProtoReader stream = new ProtoReader ( data ) ;
              while ( stream . TryReadFieldHeader ( out tag ) ) {
                  uint field = tag >> 3 ;
                  if ( field == 1 ) {
                      // The flag is set before the value is read, so presence and value are
                      // updated together for this field.
                      msg . m_Flag0 |= 0x1U << 0 ;
                      msg . gateId = stream . ReadInt32 ( ) ;
                  } else {
                      // skip unknown field while being forward compatible
                      stream . Skip ( (WireType) (tag & 7 ) ) ;
                  }
              }
              return msg ;
          }
          /// <summary>
          /// Writes tag 8, which is (1 &lt;&lt; 3) | 0: field 1 with wire type 0 (varint), followed
          /// by the value. The field is always emitted, so a decoded result always has HasGateId()
          /// true.
          /// </summary>
          public static byte [ ] Encode ( int gateId ) {
              ProtoWriter stream = new ProtoWriter ( ) ;
              // required int32 gateId = 1;
              stream . WriteUInt32 ( 8 ) ;
              stream . WriteInt32 ( gateId ) ;
              return stream . GetBytes ( ) ;
          }
          /// <summary>
          /// Omits gateId unless its presence bit is set. An instance that was only assigned to,
          /// and never decoded, therefore prints as {}.
          /// </summary>
          public override string ToString ( ) {
              StringBuilder sb = new StringBuilder ( "{" ) ;
              if ( HasGateId ( ) ) {
                  // With gateId 7 the builder holds {"gateId":7, and the trailing comma is trimmed
                  // below, giving {"gateId":7}.
                  sb . Append ( "\"gateId\":" ) . Append ( gateId . ToString ( ) ) . Append ( "," ) ;
              }
              if ( sb . Length > 1 ) {
                  sb . Remove ( sb . Length - 1 , 1 ) ;
              }
              return sb . Append ( "}" ) . ToString ( ) ;
          }
      } // 挑战

      /// <summary>
      /// 《拼图》挑战结果
      /// 
      /// **模块**: Jigsaw
      /// 
      /// **协议ID**: 0x8202
      /// </summary>
      public class S_Jigsaw_challenge {
          /// <summary> 掉落道具 </summary>
          public  string trophies = string.Empty;
          /// <summary>
          /// Bit 0 marks trophies as decoded. The field's string.Empty default does not count as
          /// present.
          /// </summary>
          [System.NonSerialized] private uint m_Flag0 = 0 ;
          public S_Jigsaw_challenge ( ) {
          }
          /// <summary>
          /// A decoded empty string sets the bit just like any other value. An untouched instance,
          /// whose trophies is also empty, returns false, so this check is the only way to tell the
          /// two apart.
          /// </summary>
          public bool HasTrophies ( ) {
              return ( m_Flag0 & ( 0x1U << 0 ) ) != 0 ;
          }
          public byte [ ] GetBytes ( ) {
              // Passes the current trophies value to Encode, which writes it even if it was never
              // set.
              return Encode ( trophies ) ;
          }
          public Example.Protocol.S_Jigsaw_challenge Clone ( ) {
              return Decode ( GetBytes ( ) ) ;
          }
          public static Example.Protocol.S_Jigsaw_challenge Decode ( byte [ ] data ) {
              return Decode ( data , new Example.Protocol.S_Jigsaw_challenge ( ) ) ;
          }
          /// <summary>
          /// Parses the payload in the same way as the other single-field messages. A string read
          /// for field 1 replaces whatever trophies held, and other field numbers are skipped.
          /// </summary>
          public static Example.Protocol.S_Jigsaw_challenge Decode ( byte [ ] data , Example.Protocol.S_Jigsaw_challenge msg ) {
              uint tag = 0 ;
              ProtoReader stream = new ProtoReader ( data ) ;
              while ( stream . TryReadFieldHeader ( out tag ) ) {
                  uint field = tag >> 3 ;
                  if ( field == 1 ) {
                      msg . m_Flag0 |= 0x1U << 0 ;
                      msg . trophies = stream . ReadString ( ) ;
                  } else {
                      // skip unknown field while being forward compatible
                      stream . Skip ( (WireType) (tag & 7 ) ) ;
                  }
              }
              return msg ;
          }
          /// <summary>
          /// Tag 10 is (1 &lt;&lt; 3) | 2: field 1, length-delimited, which is how a string
          /// travels.
          /// </summary>
          public static byte [ ] Encode ( string trophies ) {
              ProtoWriter stream = new ProtoWriter ( ) ;
              // required string trophies = 1;
              stream . WriteUInt32 ( 10 ) ;
              stream . WriteString ( trophies ) ;
              return stream . GetBytes ( ) ;
          }
          public override string ToString ( ) {
              StringBuilder sb = new StringBuilder ( "{" ) ;
              if ( HasTrophies ( ) ) {
                  // String values go through JSON.Stringify, while integer fields elsewhere are
                  // appended bare with ToString.
                  sb . Append ( "\"trophies\":" ) . Append ( JSON.Stringify ( trophies ) ) . Append ( "," ) ;
              }
              if ( sb . Length > 1 ) {
                  sb . Remove ( sb . Length - 1 , 1 ) ;
              }
              return sb . Append ( "}" ) . ToString ( ) ;
          }
      } // 挑战结果

      /// <summary>
      /// 《登录》角色
      /// 
      /// **模块**: Login
      /// 
      /// **协议ID**: 0x8001
      /// </summary>
      public class Login {
          /// <summary>
          /// Login has no fields of its own. Its encoded form is empty, and it mainly serves as the
          /// outer type for Login.Role.
          /// </summary>
          public Login ( ) {
          }
          public byte [ ] GetBytes ( ) {
              return Encode ( ) ;
          }
          public Example.Protocol.Login Clone ( ) {
              return Decode ( GetBytes ( ) ) ;
          }
          public static Example.Protocol.Login Decode ( byte [ ] data ) {
              return Decode ( data , new Example.Protocol.Login ( ) ) ;
          }
          /// <summary>
          /// Recognises no field numbers, so every field in the payload is skipped and msg is
          /// returned as it was.
          /// </summary>
          public static Example.Protocol.Login Decode ( byte [ ] data , Example.Protocol.Login msg ) {
              uint tag = 0 ;
              ProtoReader stream = new ProtoReader ( data ) ;
              while ( stream . TryReadFieldHeader ( out tag ) ) {
                  // skip unknown field while being forward compatible
                  stream . Skip ( (WireType) (tag & 7 ) ) ;
              }
              return msg ;
          }
          public static byte [ ] Encode ( ) {
              return new byte[0] ;
          }
          public override string ToString ( ) {
              return "{}" ;
          } // none
          /// <summary>
          /// Role is carried inside S_Login_main as repeated field 3. It has four fields numbered
          /// id=1, name=2, icon=3, level=4, which is not their declaration order.
          /// </summary>
          public class Role {
              /// <summary> 角色ID </summary>
              public int id ;
              /// <summary> 头像偏移 </summary>
              public int icon ;
              /// <summary> 等级 </summary>
              public int level ;
              /// <summary> 角色名 </summary>
              public  string name = string.Empty;
              /// <summary>
              /// Presence bits follow field numbers minus one: id 0, name 1, icon 2, level 3. name
              /// is declared last but uses bit 1 because it is field 2.
              /// </summary>
              [System.NonSerialized] private uint m_Flag0 = 0 ;
              public Role ( ) {
              }
              public bool HasId ( ) {
                  return ( m_Flag0 & ( 0x1U << 0 ) ) != 0 ;
              }
              /// <summary>
              /// Bit 1 belongs to name (field 2), not to icon, which is declared second.
              /// </summary>
              public bool HasName ( ) {
                  return ( m_Flag0 & ( 0x1U << 1 ) ) != 0 ;
              }
              public bool HasIcon ( ) {
                  return ( m_Flag0 & ( 0x1U << 2 ) ) != 0 ;
              }
              public bool HasLevel ( ) {
                  return ( m_Flag0 & ( 0x1U << 3 ) ) != 0 ;
              }
              public byte [ ] GetBytes ( ) {
                  // Arguments follow field-number order (id, name, icon, level). Encode takes icon
                  // and level as adjacent ints, so swapping them would compile and swap them on
                  // the wire.
                  return Encode ( id , name , icon , level ) ;
              }
              public Example.Protocol.Login.Role Clone ( ) {
                  return Decode ( GetBytes ( ) ) ;
              }
              public static Example.Protocol.Login.Role Decode ( byte [ ] data ) {
                  return Decode ( data , new Example.Protocol.Login.Role ( ) ) ;
              }
              /// <summary>
              /// Dispatches on the field number. Each known field sets its presence bit and
              /// overwrites its value, and unknown numbers are skipped by wire type.
              /// </summary>
              public static Example.Protocol.Login.Role Decode ( byte [ ] data , Example.Protocol.Login.Role msg ) {
                  uint tag = 0 ;
                  ProtoReader stream = new ProtoReader ( data ) ;
                  while ( stream . TryReadFieldHeader ( out tag ) ) {
                      // For example, tag 18 gives 18 >> 3 = 2, selecting name, and 18 & 7 = 2, the
                      // length-delimited type.
                      uint field = tag >> 3 ;
                      if ( field == 1 ) {
                          msg . m_Flag0 |= 0x1U << 0 ;
                          msg . id = stream . ReadInt32 ( ) ;
                      } else if ( field == 2 ) {
                          msg . m_Flag0 |= 0x1U << 1 ;
                          msg . name = stream . ReadString ( ) ;
                      } else if ( field == 3 ) {
                          msg . m_Flag0 |= 0x1U << 2 ;
                          msg . icon = stream . ReadInt32 ( ) ;
                      } else if ( field == 4 ) {
                          msg . m_Flag0 |= 0x1U << 3 ;
                          msg . level = stream . ReadInt32 ( ) ;
                      } else {
                          // skip unknown field while being forward compatible
                          stream . Skip ( (WireType) (tag & 7 ) ) ;
                      }
                  }
                  return msg ;
              }
              /// <summary>
              /// Writes all four fields in field-number order with tags 8 (field 1, varint), 18
              /// (field 2, length-delimited), 24 (field 3, varint) and 32 (field 4, varint). Every
              /// field is always written, so a decoded Role reports all four Has checks as true.
              /// </summary>
              public static byte [ ] Encode ( int id , string name , int icon , int level ) {
                  ProtoWriter stream = new ProtoWriter ( ) ;
                  // required int32 id = 1;
                  stream . WriteUInt32 ( 8 ) ;
                  stream . WriteInt32 ( id ) ;
                  // required string name = 2;
                  stream . WriteUInt32 ( 18 ) ;
                  stream . WriteString ( name ) ;
                  // required int32 icon = 3;
                  stream . WriteUInt32 ( 24 ) ;
                  stream . WriteInt32 ( icon ) ;
                  // required int32 level = 4;
                  stream . WriteUInt32 ( 32 ) ;
                  stream . WriteInt32 ( level ) ;
                  return stream . GetBytes ( ) ;
              }
              /// <summary>
              /// Fields appear in the fixed order id, name, icon, level, and each is included only
              /// if its presence bit is set.
              /// </summary>
              public override string ToString ( ) {
                  StringBuilder sb = new StringBuilder ( "{" ) ;
                  if ( HasId ( ) ) {
                      sb . Append ( "\"id\":" ) . Append ( id . ToString ( ) ) . Append ( "," ) ;
                  }
                  if ( HasName ( ) ) {
                      sb . Append ( "\"name\":" ) . Append ( JSON.Stringify ( name ) ) . Append ( "," ) ;
                  }
                  if ( HasIcon ( ) ) {
                      sb . Append ( "\"icon\":" ) . Append ( icon . ToString ( ) ) . Append ( "," ) ;
                  }
                  if ( HasLevel ( ) ) {
                      sb . Append ( "\"level\":" ) . Append ( level . ToString ( ) ) . Append ( "," ) ;
                  }
                  if ( sb . Length > 1 ) {
                      sb . Remove ( sb . Length - 1 , 1 ) ;
                  }
                  return sb . Append ( "}" ) . ToString ( ) ;
              }
          }
      } // 角色

      /// <summary>
      /// 《角色》客户端登录
      /// 
      /// **模块**: Login
      /// 
      /// **协议ID**: 0x8002
      /// </summary>
      public class C_Login_main {
          /// <summary> 登录态票据 </summary>
          public  string klsso = string.Empty;
          /// <summary>
          /// Bit 0 marks klsso as decoded. The string.Empty default leaves it clear.
          /// </summary>
          [System.NonSerialized] private uint m_Flag0 = 0 ;
          public C_Login_main ( ) {
          }
          /// <summary>
          /// True only after a decode that included field 1. An empty string received on the wire
          /// still counts as present.
          /// </summary>
          public bool HasKlsso ( ) {
              return ( m_Flag0 & ( 0x1U << 0 ) ) != 0 ;
          }
          public byte [ ] GetBytes ( ) {
              // klsso is always encoded, even when it was never assigned.
              return Encode ( klsso ) ;
          }
          public Example.Protocol.C_Login_main Clone ( ) {
              return Decode ( GetBytes ( ) ) ;
          }
          public static Example.Protocol.C_Login_main Decode ( byte [ ] data ) {
              return Decode ( data , new Example.Protocol.C_Login_main ( ) ) ;
          }
          /// <summary>
          /// Reads field 1 as a string into klsso and sets its bit; a later occurrence overwrites
          /// an earlier one. All other fields are skipped.
          /// </summary>
          public static Example.Protocol.C_Login_main Decode ( byte [ ] data , Example.Protocol.C_Login_main msg ) {
              uint tag = 0 ;
              ProtoReader stream = new ProtoReader ( data ) ;
              while ( stream . TryReadFieldHeader ( out tag ) ) {
                  uint field = tag >> 3 ;
                  if ( field == 1 ) {
                      msg . m_Flag0 |= 0x1U << 0 ;
                      msg . klsso = stream . ReadString ( ) ;
                  } else {
                      // skip unknown field while being forward compatible
                      stream . Skip ( (WireType) (tag & 7 ) ) ;
                  }
              }
              return msg ;
          }
          /// <summary>
          /// Tag 10 marks field 1 as length-delimited, ahead of the string bytes.
          /// </summary>
          public static byte [ ] Encode ( string klsso ) {
              ProtoWriter stream = new ProtoWriter ( ) ;
              // required string klsso = 1;
              stream . WriteUInt32 ( 10 ) ;
              stream . WriteString ( klsso ) ;
              return stream . GetBytes ( ) ;
          }
          public override string ToString ( ) {
              StringBuilder sb = new StringBuilder ( "{" ) ;
              if ( HasKlsso ( ) ) {
                  sb . Append ( "\"klsso\":" ) . Append ( JSON.Stringify ( klsso ) ) . Append ( "," ) ;
              }
              if ( sb . Length > 1 ) {
                  sb . Remove ( sb . Length - 1 , 1 ) ;
              }
              return sb . Append ( "}" ) . ToString ( ) ;
          }
      } // 客户端登录

      /// <summary>
      /// 《角色》服务器登录
      /// 
      /// **模块**: Login
      /// 
      /// **协议ID**: 0x8002
      /// </summary>
      public class S_Login_main {
          /// <summary> 会话ID </summary>
          public  string sessionId = string.Empty;
          /// <summary> 通行证 </summary>
          public int passportId ;
          /// <summary> 角色列表 </summary>
          public readonly List<Example.Protocol.Login.Role> roles = new List<Example.Protocol.Login.Role> ( ) ;
          /// <summary>
          /// Only the two scalar fields have bits: sessionId uses bit 0 and passportId bit 1.
          /// Presence of roles is judged from the list's count instead.
          /// </summary>
          [System.NonSerialized] private uint m_Flag0 = 0 ;
          public S_Login_main ( ) {
          }
          public bool HasSessionId ( ) {
              return ( m_Flag0 & ( 0x1U << 0 ) ) != 0 ;
          }
          public bool HasPassportId ( ) {
              return ( m_Flag0 & ( 0x1U << 1 ) ) != 0 ;
          }
          /// <summary>
          /// An absent roles field and a sent but empty list look the same here, because Encode
          /// writes nothing for an empty list.
          /// </summary>
          public bool HasRoles ( ) {
              return roles . Count > 0 ;
          }
          public byte [ ] GetBytes ( ) {
              // Passes the live roles list, so the encoded bytes reflect whatever the list holds
              // at the time of the call.
              return Encode ( sessionId , passportId , roles ) ;
          }
          public Example.Protocol.S_Login_main Clone ( ) {
              return Decode ( GetBytes ( ) ) ;
          }
          public static Example.Protocol.S_Login_main Decode ( byte [ ] data ) {
              return Decode ( data , new Example.Protocol.S_Login_main ( ) ) ;
          }
          /// <summary>
          /// Scalars are overwritten and roles are appended to. Decoding the same payload twice
          /// into one instance keeps one sessionId but doubles the number of roles.
          /// </summary>
          public static Example.Protocol.S_Login_main Decode ( byte [ ] data , Example.Protocol.S_Login_main msg ) {
              uint tag = 0 ;
              ProtoReader stream = new ProtoReader ( data ) ;
              while ( stream . TryReadFieldHeader ( out tag ) ) {
                  uint field = tag >> 3 ;
                  if ( field == 1 ) {
                      msg . m_Flag0 |= 0x1U << 0 ;
                      msg . sessionId = stream . ReadString ( ) ;
                  } else if ( field == 2 ) {
                      msg . m_Flag0 |= 0x1U << 1 ;
                      msg . passportId = stream . ReadInt32 ( ) ;
                  } else if ( field == 3 ) {
                      // Each field-3 entry becomes a new Role, parsed from its own payload with
                      // its own reader. Presence bits are tracked per Role.
                      msg . roles . Add ( Protocol.Login.Role.Decode ( stream . ReadBytes ( ) ) ) ;
                  } else {
                      // skip unknown field while being forward compatible
                      stream . Skip ( (WireType) (tag & 7 ) ) ;
                  }
              }
              return msg ;
          }
          /// <summary>
          /// Writes tag 10 plus sessionId, then tag 16 ((2 &lt;&lt; 3) | 0) plus passportId, then
          /// one tag 26 ((3 &lt;&lt; 3) | 2) plus payload per role. With a null or empty roles
          /// list, only the first two fields are emitted.
          /// </summary>
          public static byte [ ] Encode ( string sessionId , int passportId , List<Example.Protocol.Login.Role> roles ) {
              ProtoWriter stream = new ProtoWriter ( ) ;
              // required string sessionId = 1;
              stream . WriteUInt32 ( 10 ) ;
              stream . WriteString ( sessionId ) ;
              // required int32 passportId = 2;
              stream . WriteUInt32 ( 16 ) ;
              stream . WriteInt32 ( passportId ) ;
              if ( roles != null && roles . Count > 0 ) {
                  foreach ( Example.Protocol.Login.Role __element in roles ) {
                      // roles
                      stream . WriteUInt32 ( 26 ) ;
                      // Each Role is encoded on its own through GetBytes, which always writes all
                      // four Role fields.
                      stream . WriteBytes ( __element . GetBytes ( ) ) ;
                  }
              }
              return stream . GetBytes ( ) ;
          }
          /// <summary>
          /// Lists only fields that are present. For a decoded message with passportId 3 and no
          /// roles, roles is left out because HasRoles is false.
          /// </summary>
          public override string ToString ( ) {
              StringBuilder sb = new StringBuilder ( "{" ) ;
              if ( HasSessionId ( ) ) {
                  sb . Append ( "\"sessionId\":" ) . Append ( JSON.Stringify ( sessionId ) ) . Append ( "," ) ;
              }
              if ( HasPassportId ( ) ) {
                  sb . Append ( "\"passportId\":" ) . Append ( passportId . ToString ( ) ) . Append ( "," ) ;
              }
              if ( HasRoles ( ) ) {
                  sb . Append ( "\"roles\":[" ) ;
                  foreach ( Example.Protocol.Login.Role v in roles ) {
                      sb . Append ( v . ToString ( ) ) . Append ( "," ) ;
                  }
                  // Removes the comma after the last role and closes the array. An empty list
                  // never reaches this point, because HasRoles guards the block.
                  sb . Remove ( sb . Length - 1 , 1 ) . Append ( "]," ) ;
              }
              if ( sb . Length > 1 ) {
                  sb . Remove ( sb . Length - 1 , 1 ) ;
              }
              return sb . Append ( "}" ) . ToString ( ) ;
          }
      } // 服务器登录

      /// <summary>
      /// 《抽奖》抽奖
      /// 
      /// **模块**: Lottery
      /// 
      /// **协议ID**: 0x8701
      /// </summary>
      public class C_Lottery_roll {
          /// <summary> 抽奖类型 </summary>
          public int type ;
          /// <summary>
          /// Bit 0 records that type (field 1) was read by Decode.
          /// </summary>
          [System.NonSerialized] private uint m_Flag0 = 0 ;
          public C_Lottery_roll ( ) {
          }
          /// <summary>
          /// Reports whether a decode supplied type, not whether its value is non-zero.
          /// </summary>
          public bool HasType ( ) {
              return ( m_Flag0 & ( 0x1U << 0 ) ) != 0 ;
          }
          public byte [ ] GetBytes ( ) {
              return Encode ( type ) ;
          }
          public Example.Protocol.C_Lottery_roll Clone ( ) {
              return Decode ( GetBytes ( ) ) ;
          }
          public static Example.Protocol.C_Lottery_roll Decode ( byte [ ] data ) {
              return Decode ( data , new Example.Protocol.C_Lottery_roll ( ) ) ;
          }
          /// <summary>
          /// Reads field 1 as an int into type and sets its bit. Other fields are skipped, and a
          /// repeated field 1 leaves the last value.
          /// </summary>
          public static Example.Protocol.C_Lottery_roll Decode ( byte [ ] data , Example.Protocol.C_Lottery_roll msg ) {
              uint tag = 0 ;
              ProtoReader stream = new ProtoReader ( data ) ;
              while ( stream . TryReadFieldHeader ( out tag ) ) {
                  uint field = tag >> 3 ;
                  if ( field == 1 ) {
                      msg . m_Flag0 |= 0x1U << 0 ;
                      msg . type = stream . ReadInt32 ( ) ;
                  } else {
                      // skip unknown field while being forward compatible
                      stream . Skip ( (WireType) (tag & 7 ) ) ;
                  }
              }
              return msg ;
          }
          /// <summary>
          /// Tag 8 is field 1, wire type 0 (varint). The value is always written.
          /// </summary>
          public static byte [ ] Encode ( int type ) {
              ProtoWriter stream = new ProtoWriter ( ) ;
              // required int32 type = 1;
              stream . WriteUInt32 ( 8 ) ;
              stream . WriteInt32 ( type ) ;
              return stream . GetBytes ( ) ;
          }
          /// <summary>
          /// Shows type only when its presence bit is set. For example, type 2 gives {"type":2}.
          /// </summary>
          public override string ToString ( ) {
              StringBuilder sb = new StringBuilder ( "{" ) ;
              if ( HasType ( ) ) {
                  sb . Append ( "\"type\":" ) . Append ( type . ToString ( ) ) . Append ( "," ) ;
              }
              if ( sb . Length > 1 ) {
                  sb . Remove ( sb . Length - 1 , 1 ) ;
              }
              return sb . Append ( "}" ) . ToString ( ) ;
          }
      } // 抽奖

      /// <summary>
      /// 《抽奖》抽奖结果
      /// 
      /// **模块**: Lottery
      /// 
      /// **协议ID**: 0x8701
      /// </summary>
      public class S_Lottery_roll {
          /// <summary> 抽到的道具列表 </summary>
          public readonly List<string> items = new List<string> ( ) ;
          /// <summary>
          /// This message has no presence flags. Its only field is a list, whose count serves as
          /// the presence check.
          /// </summary>
          public S_Lottery_roll ( ) {
          }
          public bool HasItems ( ) {
              return items . Count > 0 ;
          }
          public byte [ ] GetBytes ( ) {
              return Encode ( items ) ;
          }
          public Example.Protocol.S_Lottery_roll Clone ( ) {
              return Decode ( GetBytes ( ) ) ;
          }
          public static Example.Protocol.S_Lottery_roll Decode ( byte [ ] data ) {
              return Decode ( data , new Example.Protocol.S_Lottery_roll ( ) ) ;
          }
          /// <summary>
          /// Each field-1 header adds one string, so duplicates are kept and wire order is
          /// preserved. The list is appended to, not cleared.
          /// </summary>
          public static Example.Protocol.S_Lottery_roll Decode ( byte [ ] data , Example.Protocol.S_Lottery_roll msg ) {
              uint tag = 0 ;
              ProtoReader stream = new ProtoReader ( data ) ;
              while ( stream . TryReadFieldHeader ( out tag ) ) {
                  uint field = tag >> 3 ;
                  if ( field == 1 ) {
                      // Strings are read one per header. Decode does not handle a single packed
                      // block holding several strings.
                      msg . items . Add ( stream . ReadString ( ) ) ;
                  } else {
                      // skip unknown field while being forward compatible
                      stream . Skip ( (WireType) (tag & 7 ) ) ;
                  }
              }
              return msg ;
          }
          /// <summary>
          /// Each string gets its own tag 10 (field 1, length-delimited). A null or empty list
          /// produces no entries.
          /// </summary>
          public static byte [ ] Encode ( List<string> items ) {
              ProtoWriter stream = new ProtoWriter ( ) ;
              if ( items != null && items . Count > 0 ) {
                  foreach ( string __element in items ) {
                      // items
                      stream . WriteUInt32 ( 10 ) ;
                      stream . WriteString ( __element ) ;
                  }
              }
              return stream . GetBytes ( ) ;
          }
          /// <summary>
          /// With two items the builder goes from {"items":[ to one Stringify result per item, each
          /// followed by a comma. The last comma is then replaced by "],", and that comma is
          /// trimmed before the closing brace.
          /// </summary>
          public override string ToString ( ) {
              StringBuilder sb = new StringBuilder ( "{" ) ;
              if ( HasItems ( ) ) {
                  sb . Append ( "\"items\":[" ) ;
                  foreach ( string v in items ) {
                      // Each item goes through JSON.Stringify, the same as single string fields.
                      sb . Append ( JSON.Stringify ( v ) ) . Append ( "," ) ;
                  }
                  sb . Remove ( sb . Length - 1 , 1 ) . Append ( "]," ) ;
              }
              if ( sb . Length > 1 ) {
                  sb . Remove ( sb . Length - 1 , 1 ) ;
              }
              return sb . Append ( "}" ) . ToString ( ) ;
          }
      } // 抽奖结果

      /// <summary>
      /// 《邮件》邮件信息
      /// 
      /// **模块**: Mail
      /// 
      /// **协议ID**: 0x8301
      /// </summary>
      public class Mail {
          /// <summary>
          /// Mail carries no fields and encodes to an empty payload. It acts as the outer type for
          /// Mail.Info.
          /// </summary>
          public Mail ( ) {
          }
          public byte [ ] GetBytes ( ) {
              return Encode ( ) ;
          }
          public Example.Protocol.Mail Clone ( ) {
              return Decode ( GetBytes ( ) ) ;
          }
          public static Example.Protocol.Mail Decode ( byte [ ] data ) {
              return Decode ( data , new Example.Protocol.Mail ( ) ) ;
          }
          /// <summary>
          /// Skips every field in the payload, because Mail recognises none.
          /// </summary>
          public static Example.Protocol.Mail Decode ( byte [ ] data , Example.Protocol.Mail msg ) {
              uint tag = 0 ;
              ProtoReader stream = new ProtoReader ( data ) ;
              while ( stream . TryReadFieldHeader ( out tag ) ) {
                  // skip unknown field while being forward compatible
                  stream . Skip ( (WireType) (tag & 7 ) ) ;
              }
              return msg ;
          }
          public static byte [ ] Encode ( ) {
              return new byte[0] ;
          }
          public override string ToString ( ) {
              return "{}" ;
          } // none
          /// <summary>
          /// Info is repeated field 1 of S_Mail_main. Its six fields are numbered id=1, tplId=2,
          /// title=3, content=4, attachment=5, time=6.
          /// </summary>
          public class Info {
              /// <summary> 邮件ID </summary>
              public int id ;
              /// <summary> 邮件模板ID </summary>
              public int tplId ;
              /// <summary> 邮件时间 </summary>
              public int time ;
              /// <summary> 邮件标题 </summary>
              public  string title = string.Empty;
              /// <summary> 邮件内容 </summary>
              public  string content = string.Empty;
              /// <summary> 邮件附件 </summary>
              public  string attachment = string.Empty;
              /// <summary>
              /// Bits follow field numbers: id 0, tplId 1, title 2, content 3, attachment 4, time
              /// 5. time is declared third but is field 6, so it uses bit 5.
              /// </summary>
              [System.NonSerialized] private uint m_Flag0 = 0 ;
              public Info ( ) {
              }
              public bool HasId ( ) {
                  return ( m_Flag0 & ( 0x1U << 0 ) ) != 0 ;
              }
              public bool HasTplId ( ) {
                  return ( m_Flag0 & ( 0x1U << 1 ) ) != 0 ;
              }
              public bool HasTitle ( ) {
                  return ( m_Flag0 & ( 0x1U << 2 ) ) != 0 ;
              }
              public bool HasContent ( ) {
                  return ( m_Flag0 & ( 0x1U << 3 ) ) != 0 ;
              }
              public bool HasAttachment ( ) {
                  return ( m_Flag0 & ( 0x1U << 4 ) ) != 0 ;
              }
              /// <summary>
              /// Bit 5 is time's, matching its field number 6 rather than its declaration position.
              /// </summary>
              public bool HasTime ( ) {
                  return ( m_Flag0 & ( 0x1U << 5 ) ) != 0 ;
              }
              public byte [ ] GetBytes ( ) {
                  // Arguments follow field-number order. title, content and attachment are three
                  // adjacent strings, so a reordering among them would compile and swap the values
                  // on the wire.
                  return Encode ( id , tplId , title , content , attachment , time ) ;
              }
              public Example.Protocol.Mail.Info Clone ( ) {
                  return Decode ( GetBytes ( ) ) ;
              }
              public static Example.Protocol.Mail.Info Decode ( byte [ ] data ) {
                  return Decode ( data , new Example.Protocol.Mail.Info ( ) ) ;
              }
              /// <summary>
              /// Six branches map field numbers 1 to 6 onto their fields and presence bits. Each
              /// overwrites its value, and any other number is skipped.
              /// </summary>
              public static Example.Protocol.Mail.Info Decode ( byte [ ] data , Example.Protocol.Mail.Info msg ) {
                  uint tag = 0 ;
                  ProtoReader stream = new ProtoReader ( data ) ;
                  while ( stream . TryReadFieldHeader ( out tag ) ) {
                      uint field = tag >> 3 ;
                      if ( field == 1 ) {
                          msg . m_Flag0 |= 0x1U << 0 ;
                          msg . id = stream . ReadInt32 ( ) ;
                      } else if ( field == 2 ) {
                          msg . m_Flag0 |= 0x1U << 1 ;
                          msg . tplId = stream . ReadInt32 ( ) ;
                      } else if ( field == 3 ) {
                          msg . m_Flag0 |= 0x1U << 2 ;
                          msg . title = stream . ReadString ( ) ;
                      } else if ( field == 4 ) {
                          msg . m_Flag0 |= 0x1U << 3 ;
                          msg . content = stream . ReadString ( ) ;
                      } else if ( field == 5 ) {
                          msg . m_Flag0 |= 0x1U << 4 ;
                          msg . attachment = stream . ReadString ( ) ;
                      } else if ( field == 6 ) {
                          msg . m_Flag0 |= 0x1U << 5 ;
                          msg . time = stream . ReadInt32 ( ) ;
                      } else {
                          // skip unknown field while being forward compatible
                          stream . Skip ( (WireType) (tag & 7 ) ) ;
                      }
                  }
                  return msg ;
              }
              /// <summary>
              /// Writes tags 8, 16, 26, 34, 42 and 48, which are fields 1 to 6 with varint for the
              /// ints and length-delimited for the strings. The fields the line comments mark
              /// optional are written unconditionally too, so a decoded Info reports all six Has
              /// checks true.
              /// </summary>
              public static byte [ ] Encode ( int id , int tplId , string title , string content , string attachment , int time ) {
                  ProtoWriter stream = new ProtoWriter ( ) ;
                  // required int32 id = 1;
                  stream . WriteUInt32 ( 8 ) ;
                  stream . WriteInt32 ( id ) ;
                  // required int32 tplId = 2;
                  stream . WriteUInt32 ( 16 ) ;
                  stream . WriteInt32 ( tplId ) ;
                  // optional string title = 3;
                  stream . WriteUInt32 ( 26 ) ;
                  stream . WriteString ( title ) ;
                  // optional string content = 4;
                  stream . WriteUInt32 ( 34 ) ;
                  stream . WriteString ( content ) ;
                  // optional string attachment = 5;
                  stream . WriteUInt32 ( 42 ) ;
                  stream . WriteString ( attachment ) ;
                  // required int32 time = 6;
                  stream . WriteUInt32 ( 48 ) ;
                  stream . WriteInt32 ( time ) ;
                  return stream . GetBytes ( ) ;
              }
              /// <summary>
              /// Output order follows field numbers, so time, which is field 6, comes last even
              /// though it is declared third.
              /// </summary>
              public override string ToString ( ) {
                  StringBuilder sb = new StringBuilder ( "{" ) ;
                  if ( HasId ( ) ) {
                      sb . Append ( "\"id\":" ) . Append ( id . ToString ( ) ) . Append ( "," ) ;
                  }
                  if ( HasTplId ( ) ) {
                      sb . Append ( "\"tplId\":" ) . Append ( tplId . ToString ( ) ) . Append ( "," ) ;
                  }
                  if ( HasTitle ( ) ) {
                      sb . Append ( "\"title\":" ) . Append ( JSON.Stringify ( title ) ) . Append ( "," ) ;
                  }
                  if ( HasContent ( ) ) {
                      sb . Append ( "\"content\":" ) . Append ( JSON.Stringify ( content ) ) . Append ( "," ) ;
                  }
                  if ( HasAttachment ( ) ) {
                      sb . Append ( "\"attachment\":" ) . Append ( JSON.Stringify ( attachment ) ) . Append ( "," ) ;
                  }
                  if ( HasTime ( ) ) {
                      sb . Append ( "\"time\":" ) . Append ( time . ToString ( ) ) . Append ( "," ) ;
                  }
                  if ( sb . Length > 1 ) {
                      sb . Remove ( sb . Length - 1 , 1 ) ;
                  }
                  return sb . Append ( "}" ) . ToString ( ) ;
              }
          }
      } // 邮件信息

      /// <summary>
      /// 《邮件》邮件列表
      /// 
      /// **模块**: Mail
      /// 
      /// **协议ID**: 0x8301
      /// </summary>
      public class C_Mail_main {
          /// <summary>
          /// A request with no fields. Its encoded form is empty.
          /// </summary>
          public C_Mail_main ( ) {
          }
          public byte [ ] GetBytes ( ) {
              return Encode ( ) ;
          }
          public Example.Protocol.C_Mail_main Clone ( ) {
              return Decode ( GetBytes ( ) ) ;
          }
          public static Example.Protocol.C_Mail_main Decode ( byte [ ] data ) {
              return Decode ( data , new Example.Protocol.C_Mail_main ( ) ) ;
          }
          /// <summary>
          /// Skips every field, so msg comes back unchanged.
          /// </summary>
          public static Example.Protocol.C_Mail_main Decode ( byte [ ] data , Example.Protocol.C_Mail_main msg ) {
              uint tag = 0 ;
              ProtoReader stream = new ProtoReader ( data ) ;
              while ( stream . TryReadFieldHeader ( out tag ) ) {
                  // skip unknown field while being forward compatible
                  stream . Skip ( (WireType) (tag & 7 ) ) ;
              }
              return msg ;
          }
          public static byte [ ] Encode ( ) {
              return new byte[0] ;
          }
          public override string ToString ( ) {
              return "{}" ;
          } // none
      }

      /// <summary>
      /// 《邮件》邮件列表
      /// 
      /// **模块**: Mail
      /// 
      /// **协议ID**: 0x8301
      /// </summary>
      public class S_Mail_main {
          /// <summary> 邮件 </summary>
          public readonly List<Example.Protocol.Mail.Info> mails = new List<Example.Protocol.Mail.Info> ( ) ;
          /// <summary>
          /// Holds the received mails in a readonly list. The reference cannot be replaced, but its
          /// contents can be cleared or extended.
          /// </summary>
          public S_Mail_main ( ) {
          }
          /// <summary>
          /// Uses the count as presence, so an absent field and an empty list cannot be told apart.
          /// </summary>
          public bool HasMails ( ) {
              return mails . Count > 0 ;
          }
          public byte [ ] GetBytes ( ) {
              return Encode ( mails ) ;
          }
          public Example.Protocol.S_Mail_main Clone ( ) {
              return Decode ( GetBytes ( ) ) ;
          }
          public static Example.Protocol.S_Mail_main Decode ( byte [ ] data ) {
              return Decode ( data , new Example.Protocol.S_Mail_main ( ) ) ;
          }
          /// <summary>
          /// Each field-1 entry is decoded as a new Mail.Info and appended. Decoding into an
          /// existing instance adds to the mails already there.
          /// </summary>
          public static Example.Protocol.S_Mail_main Decode ( byte [ ] data , Example.Protocol.S_Mail_main msg ) {
              uint tag = 0 ;
              ProtoReader stream = new ProtoReader ( data ) ;
              while ( stream . TryReadFieldHeader ( out tag ) ) {
                  uint field = tag >> 3 ;
                  if ( field == 1 ) {
                      // ReadBytes supplies one mail's payload, which Mail.Info.Decode parses with
                      // its own reader.
                      msg . mails . Add ( Protocol.Mail.Info.Decode ( stream . ReadBytes ( ) ) ) ;
                  } else {
                      // skip unknown field while being forward compatible
                      stream . Skip ( (WireType) (tag & 7 ) ) ;
                  }
              }
              return msg ;
          }
          /// <summary>
          /// Writes one tag 10 (field 1, length-delimited) plus payload per mail. A null or empty
          /// list emits nothing.
          /// </summary>
          public static byte [ ] Encode ( List<Example.Protocol.Mail.Info> mails ) {
              ProtoWriter stream = new ProtoWriter ( ) ;
              if ( mails != null && mails . Count > 0 ) {
                  foreach ( Example.Protocol.Mail.Info __element in mails ) {
                      // mails
                      stream . WriteUInt32 ( 10 ) ;
                      // Each mail is encoded through its GetBytes, which writes all six of its
                      // fields.
                      stream . WriteBytes ( __element . GetBytes ( ) ) ;
                  }
              }
              return stream . GetBytes ( ) ;
          }
          /// <summary>
          /// Shows mails as an array of each Info's own ToString text, only when the list is
          /// non-empty.
          /// </summary>
          public override string ToString ( ) {
              StringBuilder sb = new StringBuilder ( "{" ) ;
              if ( HasMails ( ) ) {
                  sb . Append ( "\"mails\":[" ) ;
                  foreach ( Example.Protocol.Mail.Info v in mails ) {
                      sb . Append ( v . ToString ( ) ) . Append ( "," ) ;
                  }
                  sb . Remove ( sb . Length - 1 , 1 ) . Append ( "]," ) ;
              }
              if ( sb . Length > 1 ) {
                  sb . Remove ( sb . Length - 1 , 1 ) ;
              }
              return sb . Append ( "}" ) . ToString ( ) ;
          }
      } // 邮件

      /// <summary>
      /// 《邮件》阅读邮件
      /// 
      /// **模块**: Mail
      /// 
      /// **协议ID**: 0x8302
      /// </summary>
      public class C_Mail_read {
          /// <summary> 邮件id </summary>
          public int id ;
          /// <summary> 操作类型 0领取 1删除 </summary>
          public int type ;
          /// <summary>
          /// id uses bit 0 and type uses bit 1, matching field numbers 1 and 2.
          /// </summary>
          [System.NonSerialized] private uint m_Flag0 = 0 ;
          public C_Mail_read ( ) {
          }
          /// <summary>
          /// True only if a decode saw field 1. Setting id by hand does not set the bit.
          /// </summary>
          public bool HasId ( ) {
              return ( m_Flag0 & ( 0x1U << 0 ) ) != 0 ;
          }
          public bool HasType ( ) {
              return ( m_Flag0 & ( 0x1U << 1 ) ) != 0 ;
          }
          public byte [ ] GetBytes ( ) {
              return Encode ( id , type ) ;
          }
          public Example.Protocol.C_Mail_read Clone ( ) {
              return Decode ( GetBytes ( ) ) ;
          }
          public static Example.Protocol.C_Mail_read Decode ( byte [ ] data ) {
              return Decode ( data , new Example.Protocol.C_Mail_read ( ) ) ;
          }
          /// <summary>
          /// Reads field 1 into id and field 2 into type, setting each one's bit. Unknown fields
          /// are skipped, and a repeated field keeps its last value.
          /// </summary>
          public static Example.Protocol.C_Mail_read Decode ( byte [ ] data , Example.Protocol.C_Mail_read msg ) {
              uint tag = 0 ;
              ProtoReader stream = new ProtoReader ( data ) ;
              while ( stream . TryReadFieldHeader ( out tag ) ) {
                  uint field = tag >> 3 ;
                  if ( field == 1 ) {
                      msg . m_Flag0 |= 0x1U << 0 ;
                      msg . id = stream . ReadInt32 ( ) ;
                  } else if ( field == 2 ) {
                      msg . m_Flag0 |= 0x1U << 1 ;
                      msg . type = stream . ReadInt32 ( ) ;
                  } else {
                      // skip unknown field while being forward compatible
                      stream . Skip ( (WireType) (tag & 7 ) ) ;
                  }
              }
              return msg ;
          }
          /// <summary>
          /// Writes tag 8 (field 1, varint) plus id, then tag 16 (field 2, varint) plus type. Both
          /// are always written.
          /// </summary>
          public static byte [ ] Encode ( int id , int type ) {
              ProtoWriter stream = new ProtoWriter ( ) ;
              // required int32 id = 1;
              stream . WriteUInt32 ( 8 ) ;
              stream . WriteInt32 ( id ) ;
              // required int32 type = 2;
              stream . WriteUInt32 ( 16 ) ;
              stream . WriteInt32 ( type ) ;
              return stream . GetBytes ( ) ;
          }
          /// <summary>
          /// Each field is printed only when its bit is set. With id 4 and type 1 decoded, the
          /// result is {"id":4,"type":1}.
          /// </summary>
          public override string ToString ( ) {
              StringBuilder sb = new StringBuilder ( "{" ) ;
              if ( HasId ( ) ) {
                  sb . Append ( "\"id\":" ) . Append ( id . ToString ( ) ) . Append ( "," ) ;
              }
              if ( HasType ( ) ) {
                  sb . Append ( "\"type\":" ) . Append ( type . ToString ( ) ) . Append ( "," ) ;
              }
              if ( sb . Length > 1 ) {
                  sb . Remove ( sb . Length - 1 , 1 ) ;
              }
              return sb . Append ( "}" ) . ToString ( ) ;
          }
      } // 阅读邮件

      /// <summary>
      /// 《在线奖》在线奖信息
      /// 
      /// **模块**: Online
      /// 
      /// **协议ID**: 0x8501
      /// </summary>
      public class C_Online_award {
          /// <summary>
          /// A request with no fields. Encode and GetBytes yield an empty array.
          /// </summary>
          public C_Online_award ( ) {
          }
          public byte [ ] GetBytes ( ) {
              return Encode ( ) ;
          }
          public Example.Protocol.C_Online_award Clone ( ) {
              return Decode ( GetBytes ( ) ) ;
          }
          public static Example.Protocol.C_Online_award Decode ( byte [ ] data ) {
              return Decode ( data , new Example.Protocol.C_Online_award ( ) ) ;
          }
          /// <summary>
          /// Recognises no fields, so every field is skipped and msg is returned as it was.
          /// </summary>
          public static Example.Protocol.C_Online_award Decode ( byte [ ] data , Example.Protocol.C_Online_award msg ) {
              uint tag = 0 ;
              ProtoReader stream = new ProtoReader ( data ) ;
              while ( stream . TryReadFieldHeader ( out tag ) ) {
                  // skip unknown field while being forward compatible
                  stream . Skip ( (WireType) (tag & 7 ) ) ;
              }
              return msg ;
          }
          public static byte [ ] Encode ( ) {
              return new byte[0] ;
          }
          public override string ToString ( ) {
              return "{}" ;
          } // none
      }

      /// <summary>
      /// 《在线奖》在线奖信息
      /// 
      /// **模块**: Online
      /// 
      /// **协议ID**: 0x8501
      /// </summary>
      public class S_Online_award {
          /// <summary> 已领奖的奖励道具 </summary>
          public readonly List<string> items = new List<string> ( ) ;
          /// <summary>
          /// Same wire layout as S_Lottery_roll: field 1 is a repeated string, and presence comes
          /// from the list count.
          /// </summary>
          public S_Online_award ( ) {
          }
          public bool HasItems ( ) {
              return items . Count > 0 ;
          }
          public byte [ ] GetBytes ( ) {
              return Encode ( items ) ;
          }
          public Example.Protocol.S_Online_award Clone ( ) {
              return Decode ( GetBytes ( ) ) ;
          }
          public static Example.Protocol.S_Online_award Decode ( byte [ ] data ) {
              return Decode ( data , new Example.Protocol.S_Online_award ( ) ) ;
          }
          /// <summary>
          /// Appends one string per field-1 header, keeping duplicates and wire order. Other fields
          /// are skipped.
          /// </summary>
          public static Example.Protocol.S_Online_award Decode ( byte [ ] data , Example.Protocol.S_Online_award msg ) {
              uint tag = 0 ;
              ProtoReader stream = new ProtoReader ( data ) ;
              while ( stream . TryReadFieldHeader ( out tag ) ) {
                  uint field = tag >> 3 ;
                  if ( field == 1 ) {
                      msg . items . Add ( stream . ReadString ( ) ) ;
                  } else {
                      // skip unknown field while being forward compatible
                      stream . Skip ( (WireType) (tag & 7 ) ) ;
                  }
              }
              return msg ;
          }
          /// <summary>
          /// Each item is written with its own tag 10. A null or empty list writes nothing.
          /// </summary>
          public static byte [ ] Encode ( List<string> items ) {
              ProtoWriter stream = new ProtoWriter ( ) ;
              if ( items != null && items . Count > 0 ) {
                  foreach ( string __element in items ) {
                      // items
                      stream . WriteUInt32 ( 10 ) ;
                      stream . WriteString ( __element ) ;
                  }
              }
              return stream . GetBytes ( ) ;
          }
          /// <summary>
          /// Lists the items as an array of JSON.Stringify results, and only when there is at least
          /// one.
          /// </summary>
          public override string ToString ( ) {
              StringBuilder sb = new StringBuilder ( "{" ) ;
              if ( HasItems ( ) ) {
                  sb . Append ( "\"items\":[" ) ;
                  foreach ( string v in items ) {
                      sb . Append ( JSON.Stringify ( v ) ) . Append ( "," ) ;
                  }
                  sb . Remove ( sb . Length - 1 , 1 ) . Append ( "]," ) ;
              }
              if ( sb . Length > 1 ) {
                  sb . Remove ( sb . Length - 1 , 1 ) ;
              }
              return sb . Append ( "}" ) . ToString ( ) ;
          }
      } // 在线奖信息

      /// <summary>
      /// 《掠夺》掠夺战报
      /// 
      /// **模块**: Pillage
      /// 
      /// **协议ID**: 0x8401
      /// </summary>
      public partial class Pillage {
          /// <summary>
          /// Pillage has no fields of its own and encodes to an empty payload. It is the outer type
          /// of Pillage.Report.
          /// </summary>
          public Pillage ( ) {
          }
          public byte [ ] GetBytes ( ) {
              return Encode ( ) ;
          }
          public Example.Protocol.Pillage Clone ( ) {
              return Decode ( GetBytes ( ) ) ;
          }
          public static Example.Protocol.Pillage Decode ( byte [ ] data ) {
              return Decode ( data , new Example.Protocol.Pillage ( ) ) ;
          }
          /// <summary>
          /// Skips every field in the payload, because Pillage recognises none.
          /// </summary>
          public static Example.Protocol.Pillage Decode ( byte [ ] data , Example.Protocol.Pillage msg ) {
              uint tag = 0 ;
              ProtoReader stream = new ProtoReader ( data ) ;
              while ( stream . TryReadFieldHeader ( out tag ) ) {
                  // skip unknown field while being forward compatible
                  stream . Skip ( (WireType) (tag & 7 ) ) ;
              }
              return msg ;
          }
          public static byte [ ] Encode ( ) {
              return new byte[0] ;
          }
          public override string ToString ( ) {
              return "{}" ;
          } // none
          public partial class Report {
              /// <summary> 掠夺类型  0主城 1资源 </summary>
              public int type ;
              /// <summary> 掠夺目标玩家名 </summary>
              public  string name = string.Empty;
              /// <summary> 是否胜利了  0否  1是 </summary>
              public int isWin ;
              /// <summary> 战报发生时间 </summary>
              public int time ;
              /// <summary> 战报掉落道具 </summary>
              public  string trophy = string.Empty;
              /// <summary>
              /// Presence bits start with type at bit 0, name at bit 1 and isWin at bit 2.
              /// </summary>
              [System.NonSerialized] private uint m_Flag0 = 0 ;
              public Report ( ) {
              }
              /// <summary>
              /// Reports whether type was marked present in the flag word, not whether it is
              /// non-zero.
              /// </summary>
              public bool HasType ( ) {
                  return ( m_Flag0 & ( 0x1U << 0 ) ) != 0 ;
              }
              public bool HasName ( ) {
                  return ( m_Flag0 & ( 0x1U << 1 ) ) != 0 ;
              }
              /// <summary>
              /// Bit 2 belongs to isWin. A value of 0 that is marked present still makes this
              /// return true.
              /// </summary>
              public bool HasIsWin ( ) {
                  return ( m_Flag0 & ( 0x1U << 2 ) ) != 0 ;
              }
          }
      } // 战斗

   }

}
