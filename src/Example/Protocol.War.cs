/*
 * Defines the wire messages for a turn-based battle exchange: an attack request with its targets,
 * a battle start request carrying units, inventory, buffs and environment, plus the pieces they
 * nest. Every class follows one pattern: public fields hold the values, a private bitmask records
 * which scalar fields arrived during decoding, and the Has methods read that mask or, for lists,
 * check the count. Encode writes each field as a protobuf key (field number shifted left three,
 * ORed with the wire type) followed by its value. Decode walks keys until the reader runs out,
 * dispatches on field number and skips anything unknown. ToString renders only present fields as
 * JSON-like text.
 */
using System;
using System.Collections.Generic;
using Spark;
using Spark.ProtoBuf;


namespace Example
{
	public partial class Protocol
	{
		public partial class War
		{
			public partial class ConsumeUnit
			{
				/// <summary>
				/// Fills the caller's instance rather than creating one, so flags already set on
				/// msg stay set and fields absent from data keep their old values.
				/// </summary>
				public static ConsumeUnit Decode(byte[] data, ConsumeUnit msg)
				{
					uint key;
					var reader = new ProtoReader(data);
					while(reader.TryReadFieldHeader(out key))
					{
						// The low three bits of the key carry the wire type; shifting them away
						// leaves the field number, e.g. key 16 gives field 2.
						var field = key >> 3;
						if (field == 1)
						{
							msg.m_Flag0 |= 1;
							msg.id = reader.ReadInt32();
						}
						else if (field == 2)
						{
							msg.m_Flag0 |= 2;
							msg.number = reader.ReadInt32();
						}
						else
						{
							// Unknown field numbers are skipped by wire type so data with extra
							// fields still decodes; the skip must consume the value or the next
							// header read would start mid-value.
							reader.Skip((WireType)(key & 7));
						}
					}
					return msg;
				}

				/// <summary>
				/// Keys 8 and 16 are field 1 and field 2 with wire type 0 (varint). Both values are
				/// always written, even when zero.
				/// </summary>
				public static byte[] Encode(int id, int number)
				{
					var writer = new ProtoWriter();
					writer.WriteUInt32(8);
					writer.WriteInt32(id);
					writer.WriteUInt32(16);
					writer.WriteInt32(number);
					return writer.GetBytes();
				}

				/// <summary>
				/// Emits only fields whose presence flag is set, each followed by a comma; an
				/// object with no flags set yields "{}".
				/// </summary>
				public override string ToString()
				{
					var sb = new System.Text.StringBuilder("{");
					if(HasId())
					{
						sb.Append("\"id\"").Append(":").Append(id.ToString()).Append(",");
					}
					if(HasNumber())
					{
						sb.Append("\"number\"").Append(":").Append(number.ToString()).Append(",");
					}
					// The guard keeps the opening brace when nothing was appended; otherwise it
					// strips the trailing comma left by the last field.
					if(sb.Length > 1)
					{
						sb.Remove(sb.Length - 1, 1);
					}
					return sb.Append("}").ToString();
				}
			}

			/// <summary>
			/// Attack message with seven wire fields; field 5 is a repeated nested TargetRequest,
			/// the rest are 32-bit integers.
			/// </summary>
			public class AttackRequest
			{
				public int id;
				public int step;
				public int faction;
				public int postion;
				/// <summary>
				/// Readonly so the list instance is never replaced; decoding appends to it, and its
				/// presence is judged by its count, not by a flag bit.
				/// </summary>
				public readonly List<TargetRequest> targets = new List<TargetRequest>();
				public int skill;
				public int consume;

				/// <summary>
				/// Bit per non-list field in declaration order, set only by Decode. NonSerialized
				/// keeps it out of .NET runtime serialization, though it plays no part in the
				/// protobuf encoding.
				/// </summary>
				[NonSerialized]
				private uint m_Flag0;

				public AttackRequest()
				{
				}

				public bool HasId()
				{
					return ((m_Flag0 & 1) != 0);
				}

				public bool HasStep()
				{
					return ((m_Flag0 & 2) != 0);
				}

				public bool HasFaction()
				{
					return ((m_Flag0 & 4) != 0);
				}

				public bool HasPostion()
				{
					return ((m_Flag0 & 8) != 0);
				}

				/// <summary>
				/// An empty list counts as absent, which matches Encode writing nothing for an
				/// empty or null list.
				/// </summary>
				public bool HasTargets()
				{
					return targets.Count > 0;
				}

				/// <summary>
				/// Bits are numbered over scalar fields only, so field 6 uses bit 16 rather than 32
				/// because the targets list takes no bit.
				/// </summary>
				public bool HasSkill()
				{
					return ((m_Flag0 & 16) != 0);
				}

				public bool HasConsume()
				{
					return ((m_Flag0 & 32) != 0);
				}

				public byte[] GetBytes()
				{
					return Encode(id, step, faction, postion, targets, skill, consume);
				}

				/// <summary>
				/// Copies by a full encode/decode round trip. Since Encode writes every scalar
				/// field, the clone has all scalar presence flags set even if the source had none,
				/// and its targets are fresh decoded objects.
				/// </summary>
				public AttackRequest Clone()
				{
					return Decode(GetBytes());
				}

				public static AttackRequest Decode(byte[] data)
				{
					return Decode(data, new AttackRequest());
				}

				/// <summary>
				/// Decodes into the given instance; targets are appended, so reusing a message that
				/// already holds targets accumulates them.
				/// </summary>
				public static AttackRequest Decode(byte[] data, AttackRequest msg)
				{
					uint key;
					var reader = new ProtoReader(data);
					while(reader.TryReadFieldHeader(out key))
					{
						var field = key >> 3;
						if (field == 1)
						{
							msg.m_Flag0 |= 1;
							msg.id = reader.ReadInt32();
						}
						else if (field == 2)
						{
							msg.m_Flag0 |= 2;
							msg.step = reader.ReadInt32();
						}
						else if (field == 3)
						{
							msg.m_Flag0 |= 4;
							msg.faction = reader.ReadInt32();
						}
						else if (field == 4)
						{
							msg.m_Flag0 |= 8;
							msg.postion = reader.ReadInt32();
						}
						else if (field == 5)
						{
							// Each occurrence of field 5 is one length-delimited TargetRequest;
							// ReadBytes takes that slice and a new object is decoded from it.
							msg.targets.Add(TargetRequest.Decode(reader.ReadBytes()));
						}
						else if (field == 6)
						{
							msg.m_Flag0 |= 16;
							msg.skill = reader.ReadInt32();
						}
						else if (field == 7)
						{
							msg.m_Flag0 |= 32;
							msg.consume = reader.ReadInt32();
						}
						else
						{
							reader.Skip((WireType)(key & 7));
						}
					}
					return msg;
				}

				/// <summary>
				/// Writes fields in field-number order. Scalars are written unconditionally, so a
				/// decoder cannot distinguish an unset value from a written zero.
				/// </summary>
				public static byte[] Encode(int id, int step, int faction, int postion, List<TargetRequest> targets, int skill, int consume)
				{
					var writer = new ProtoWriter();
					writer.WriteUInt32(8);
					writer.WriteInt32(id);
					writer.WriteUInt32(16);
					writer.WriteInt32(step);
					writer.WriteUInt32(24);
					writer.WriteInt32(faction);
					writer.WriteUInt32(32);
					writer.WriteInt32(postion);
					// Key 42 is field 5 with wire type 2 (length-delimited), repeated once per
					// element; a null or empty list writes no bytes at all.
					if(targets != null && targets.Count > 0)
					{
						foreach(var item in targets)
						{
							writer.WriteUInt32(42);
							writer.WriteBytes(item.GetBytes());
						}
					}
					writer.WriteUInt32(48);
					writer.WriteInt32(skill);
					writer.WriteUInt32(56);
					writer.WriteInt32(consume);
					return writer.GetBytes();
				}

				public override string ToString()
				{
					var sb = new System.Text.StringBuilder("{");
					if(HasId())
					{
						sb.Append("\"id\"").Append(":").Append(id.ToString()).Append(",");
					}
					if(HasStep())
					{
						sb.Append("\"step\"").Append(":").Append(step.ToString()).Append(",");
					}
					if(HasFaction())
					{
						sb.Append("\"faction\"").Append(":").Append(faction.ToString()).Append(",");
					}
					if(HasPostion())
					{
						sb.Append("\"postion\"").Append(":").Append(postion.ToString()).Append(",");
					}
					if(HasTargets())
					{
						sb.Append("\"targets\":[");
						foreach(var item in targets)
						{
							sb.Append(item.ToString()).Append(",");
						}
						// HasTargets guaranteed at least one element, so the removed character is
						// the last element's comma, never the opening bracket.
						sb.Remove(sb.Length - 1, 1).Append("]").Append(",");
					}
					if(HasSkill())
					{
						sb.Append("\"skill\"").Append(":").Append(skill.ToString()).Append(",");
					}
					if(HasConsume())
					{
						sb.Append("\"consume\"").Append(":").Append(consume.ToString()).Append(",");
					}
					// Same trailing-comma trim as the other ToString methods; only "{" remains
					// when no field was present.
					if(sb.Length > 1)
					{
						sb.Remove(sb.Length - 1, 1);
					}
					return sb.Append("}").ToString();
				}
			}

			/// <summary>
			/// Per-target entry inside an AttackRequest, six integer fields numbered 1 to 6 with
			/// matching bits 1 to 32.
			/// </summary>
			public class TargetRequest
			{
				public int step;
				public int faction;
				public int postion;
				public int before;
				public int after;
				public int skill;

				[NonSerialized]
				private uint m_Flag0;

				public TargetRequest()
				{
				}

				public bool HasStep()
				{
					return ((m_Flag0 & 1) != 0);
				}

				public bool HasFaction()
				{
					return ((m_Flag0 & 2) != 0);
				}

				public bool HasPostion()
				{
					return ((m_Flag0 & 4) != 0);
				}

				public bool HasBefore()
				{
					return ((m_Flag0 & 8) != 0);
				}

				public bool HasAfter()
				{
					return ((m_Flag0 & 16) != 0);
				}

				public bool HasSkill()
				{
					return ((m_Flag0 & 32) != 0);
				}

				public byte[] GetBytes()
				{
					return Encode(step, faction, postion, before, after, skill);
				}

				public TargetRequest Clone()
				{
					return Decode(GetBytes());
				}

				public static TargetRequest Decode(byte[] data)
				{
					return Decode(data, new TargetRequest());
				}

				public static TargetRequest Decode(byte[] data, TargetRequest msg)
				{
					uint key;
					var reader = new ProtoReader(data);
					while(reader.TryReadFieldHeader(out key))
					{
						var field = key >> 3;
						if (field == 1)
						{
							msg.m_Flag0 |= 1;
							msg.step = reader.ReadInt32();
						}
						else if (field == 2)
						{
							msg.m_Flag0 |= 2;
							msg.faction = reader.ReadInt32();
						}
						else if (field == 3)
						{
							msg.m_Flag0 |= 4;
							msg.postion = reader.ReadInt32();
						}
						else if (field == 4)
						{
							msg.m_Flag0 |= 8;
							msg.before = reader.ReadInt32();
						}
						else if (field == 5)
						{
							msg.m_Flag0 |= 16;
							msg.after = reader.ReadInt32();
						}
						else if (field == 6)
						{
							msg.m_Flag0 |= 32;
							msg.skill = reader.ReadInt32();
						}
						else
						{
							reader.Skip((WireType)(key & 7));
						}
					}
					return msg;
				}

				/// <summary>
				/// Keys run 8, 16, 24, 32, 40, 48: fields 1 to 6 each shifted left three with wire
				/// type 0.
				/// </summary>
				public static byte[] Encode(int step, int faction, int postion, int before, int after, int skill)
				{
					var writer = new ProtoWriter();
					writer.WriteUInt32(8);
					writer.WriteInt32(step);
					writer.WriteUInt32(16);
					writer.WriteInt32(faction);
					writer.WriteUInt32(24);
					writer.WriteInt32(postion);
					writer.WriteUInt32(32);
					writer.WriteInt32(before);
					writer.WriteUInt32(40);
					writer.WriteInt32(after);
					writer.WriteUInt32(48);
					writer.WriteInt32(skill);
					return writer.GetBytes();
				}

				public override string ToString()
				{
					var sb = new System.Text.StringBuilder("{");
					if(HasStep())
					{
						sb.Append("\"step\"").Append(":").Append(step.ToString()).Append(",");
					}
					if(HasFaction())
					{
						sb.Append("\"faction\"").Append(":").Append(faction.ToString()).Append(",");
					}
					if(HasPostion())
					{
						sb.Append("\"postion\"").Append(":").Append(postion.ToString()).Append(",");
					}
					if(HasBefore())
					{
						sb.Append("\"before\"").Append(":").Append(before.ToString()).Append(",");
					}
					if(HasAfter())
					{
						sb.Append("\"after\"").Append(":").Append(after.ToString()).Append(",");
					}
					if(HasSkill())
					{
						sb.Append("\"skill\"").Append(":").Append(skill.ToString()).Append(",");
					}
					if(sb.Length > 1)
					{
						sb.Remove(sb.Length - 1, 1);
					}
					return sb.Append("}").ToString();
				}
			}

			/// <summary>
			/// Inventory entry with three integers and two strings; strings start as empty rather
			/// than null.
			/// </summary>
			public class Inventory
			{
				public int itemid;
				public int numbers;
				public int maxuse;
				public string name = string.Empty;
				public string assetid = string.Empty;

				[NonSerialized]
				private uint m_Flag0;

				public Inventory()
				{
				}

				public bool HasItemid()
				{
					return ((m_Flag0 & 1) != 0);
				}

				public bool HasNumbers()
				{
					return ((m_Flag0 & 2) != 0);
				}

				public bool HasMaxuse()
				{
					return ((m_Flag0 & 4) != 0);
				}

				public bool HasName()
				{
					return ((m_Flag0 & 8) != 0);
				}

				public bool HasAssetid()
				{
					return ((m_Flag0 & 16) != 0);
				}

				public byte[] GetBytes()
				{
					return Encode(itemid, numbers, maxuse, name, assetid);
				}

				public Inventory Clone()
				{
					return Decode(GetBytes());
				}

				public static Inventory Decode(byte[] data)
				{
					return Decode(data, new Inventory());
				}

				public static Inventory Decode(byte[] data, Inventory msg)
				{
					uint key;
					var reader = new ProtoReader(data);
					while(reader.TryReadFieldHeader(out key))
					{
						var field = key >> 3;
						if (field == 1)
						{
							msg.m_Flag0 |= 1;
							msg.itemid = reader.ReadInt32();
						}
						else if (field == 2)
						{
							msg.m_Flag0 |= 2;
							msg.numbers = reader.ReadInt32();
						}
						else if (field == 3)
						{
							msg.m_Flag0 |= 4;
							msg.maxuse = reader.ReadInt32();
						}
						else if (field == 4)
						{
							msg.m_Flag0 |= 8;
							msg.name = reader.ReadString();
						}
						else if (field == 5)
						{
							msg.m_Flag0 |= 16;
							msg.assetid = reader.ReadString();
						}
						else
						{
							reader.Skip((WireType)(key & 7));
						}
					}
					return msg;
				}

				public static byte[] Encode(int itemid, int numbers, int maxuse, string name, string assetid)
				{
					var writer = new ProtoWriter();
					writer.WriteUInt32(8);
					writer.WriteInt32(itemid);
					writer.WriteUInt32(16);
					writer.WriteInt32(numbers);
					writer.WriteUInt32(24);
					writer.WriteInt32(maxuse);
					// Key 34 is field 4 with wire type 2, the length-delimited form used for
					// strings; key 42 below is field 5 the same way.
					writer.WriteUInt32(34);
					writer.WriteString(name);
					writer.WriteUInt32(42);
					writer.WriteString(assetid);
					return writer.GetBytes();
				}

				public override string ToString()
				{
					var sb = new System.Text.StringBuilder("{");
					if(HasItemid())
					{
						sb.Append("\"itemid\"").Append(":").Append(itemid.ToString()).Append(",");
					}
					if(HasNumbers())
					{
						sb.Append("\"numbers\"").Append(":").Append(numbers.ToString()).Append(",");
					}
					if(HasMaxuse())
					{
						sb.Append("\"maxuse\"").Append(":").Append(maxuse.ToString()).Append(",");
					}
					if(HasName())
					{
						// String values go through JSON.Stringify while numbers are appended
						// directly via ToString.
						sb.Append("\"name\"").Append(":").Append(JSON.Stringify(name)).Append(",");
					}
					if(HasAssetid())
					{
						sb.Append("\"assetid\"").Append(":").Append(JSON.Stringify(assetid)).Append(",");
					}
					if(sb.Length > 1)
					{
						sb.Remove(sb.Length - 1, 1);
					}
					return sb.Append("}").ToString();
				}
			}

			/// <summary>
			/// Buff entry pairing an integer and a string with a float value.
			/// </summary>
			public class BeforeBuff
			{
				public int faction;
				public string buffname = string.Empty;
				public float buffvalue;

				[NonSerialized]
				private uint m_Flag0;

				public BeforeBuff()
				{
				}

				public bool HasFaction()
				{
					return ((m_Flag0 & 1) != 0);
				}

				public bool HasBuffname()
				{
					return ((m_Flag0 & 2) != 0);
				}

				public bool HasBuffvalue()
				{
					return ((m_Flag0 & 4) != 0);
				}

				public byte[] GetBytes()
				{
					return Encode(faction, buffname, buffvalue);
				}

				public BeforeBuff Clone()
				{
					return Decode(GetBytes());
				}

				public static BeforeBuff Decode(byte[] data)
				{
					return Decode(data, new BeforeBuff());
				}

				public static BeforeBuff Decode(byte[] data, BeforeBuff msg)
				{
					uint key;
					var reader = new ProtoReader(data);
					while(reader.TryReadFieldHeader(out key))
					{
						var field = key >> 3;
						if (field == 1)
						{
							msg.m_Flag0 |= 1;
							msg.faction = reader.ReadInt32();
						}
						else if (field == 2)
						{
							msg.m_Flag0 |= 2;
							msg.buffname = reader.ReadString();
						}
						else if (field == 3)
						{
							msg.m_Flag0 |= 4;
							// The float uses the fixed 32-bit wire form, matching key 29 written
							// by Encode.
							msg.buffvalue = reader.ReadFloat();
						}
						else
						{
							reader.Skip((WireType)(key & 7));
						}
					}
					return msg;
				}

				public static byte[] Encode(int faction, string buffname, float buffvalue)
				{
					var writer = new ProtoWriter();
					writer.WriteUInt32(8);
					writer.WriteInt32(faction);
					writer.WriteUInt32(18);
					writer.WriteString(buffname);
					// Key 29 is field 3 with wire type 5, the fixed 32-bit encoding used for
					// floats.
					writer.WriteUInt32(29);
					writer.WriteFloat(buffvalue);
					return writer.GetBytes();
				}

				public override string ToString()
				{
					var sb = new System.Text.StringBuilder("{");
					if(HasFaction())
					{
						sb.Append("\"faction\"").Append(":").Append(faction.ToString()).Append(",");
					}
					if(HasBuffname())
					{
						sb.Append("\"buffname\"").Append(":").Append(JSON.Stringify(buffname)).Append(",");
					}
					if(HasBuffvalue())
					{
						sb.Append("\"buffvalue\"").Append(":").Append(buffvalue.ToString()).Append(",");
					}
					if(sb.Length > 1)
					{
						sb.Remove(sb.Length - 1, 1);
					}
					return sb.Append("}").ToString();
				}
			}

			/// <summary>
			/// Two-field message held as a single nested value inside StartRequest field 14.
			/// </summary>
			public class EnvironmentalEffects
			{
				public int faction;
				public string value = string.Empty;

				[NonSerialized]
				private uint m_Flag0;

				public EnvironmentalEffects()
				{
				}

				public bool HasFaction()
				{
					return ((m_Flag0 & 1) != 0);
				}

				public bool HasValue()
				{
					return ((m_Flag0 & 2) != 0);
				}

				public byte[] GetBytes()
				{
					return Encode(faction, value);
				}

				public EnvironmentalEffects Clone()
				{
					return Decode(GetBytes());
				}

				public static EnvironmentalEffects Decode(byte[] data)
				{
					return Decode(data, new EnvironmentalEffects());
				}

				public static EnvironmentalEffects Decode(byte[] data, EnvironmentalEffects msg)
				{
					uint key;
					var reader = new ProtoReader(data);
					while(reader.TryReadFieldHeader(out key))
					{
						var field = key >> 3;
						if (field == 1)
						{
							msg.m_Flag0 |= 1;
							msg.faction = reader.ReadInt32();
						}
						else if (field == 2)
						{
							msg.m_Flag0 |= 2;
							msg.value = reader.ReadString();
						}
						else
						{
							reader.Skip((WireType)(key & 7));
						}
					}
					return msg;
				}

				public static byte[] Encode(int faction, string value)
				{
					var writer = new ProtoWriter();
					writer.WriteUInt32(8);
					writer.WriteInt32(faction);
					writer.WriteUInt32(18);
					writer.WriteString(value);
					return writer.GetBytes();
				}

				public override string ToString()
				{
					var sb = new System.Text.StringBuilder("{");
					if(HasFaction())
					{
						sb.Append("\"faction\"").Append(":").Append(faction.ToString()).Append(",");
					}
					if(HasValue())
					{
						sb.Append("\"value\"").Append(":").Append(JSON.Stringify(value)).Append(",");
					}
					if(sb.Length > 1)
					{
						sb.Remove(sb.Length - 1, 1);
					}
					return sb.Append("}").ToString();
				}
			}

			/// <summary>
			/// Battle setup message with eighteen fields: four repeated nested lists, one single
			/// nested EnvironmentalEffects, a float, strings and integers.
			/// </summary>
			public class StartRequest
			{
				public int battleid;
				public string name = string.Empty;
				public readonly List<CombatUnit> attackers = new List<CombatUnit>();
				public readonly List<CombatUnit> defenders = new List<CombatUnit>();
				public int battletype;
				public string battlebackground = string.Empty;
				public int countbirdsallowed;
				public int level;
				public int isUseConsume;
				public int isUseRage;
				public float ragefull;
				public readonly List<Inventory> inventorys = new List<Inventory>();
				public readonly List<BeforeBuff> buffs = new List<BeforeBuff>();
				/// <summary>
				/// Initialized to a non-null instance because Decode writes into the existing env
				/// instead of assigning a new one.
				/// </summary>
				public EnvironmentalEffects env = new EnvironmentalEffects();
				public int birdbanner;
				public int pigbanner;
				public int victoryconditiontypes;
				public int currentsponsoredbuff;

				[NonSerialized]
				private uint m_Flag0;

				public StartRequest()
				{
				}

				public bool HasBattleid()
				{
					return ((m_Flag0 & 1) != 0);
				}

				public bool HasName()
				{
					return ((m_Flag0 & 2) != 0);
				}

				public bool HasAttackers()
				{
					return attackers.Count > 0;
				}

				public bool HasDefenders()
				{
					return defenders.Count > 0;
				}

				public bool HasBattletype()
				{
					return ((m_Flag0 & 4) != 0);
				}

				public bool HasBattlebackground()
				{
					return ((m_Flag0 & 8) != 0);
				}

				public bool HasCountbirdsallowed()
				{
					return ((m_Flag0 & 16) != 0);
				}

				public bool HasLevel()
				{
					return ((m_Flag0 & 32) != 0);
				}

				public bool HasIsUseConsume()
				{
					return ((m_Flag0 & 64) != 0);
				}

				public bool HasIsUseRage()
				{
					return ((m_Flag0 & 128) != 0);
				}

				public bool HasRagefull()
				{
					return ((m_Flag0 & 256) != 0);
				}

				public bool HasInventorys()
				{
					return inventorys.Count > 0;
				}

				public bool HasBuffs()
				{
					return buffs.Count > 0;
				}

				/// <summary>
				/// Presence of env is a flag bit set when field 14 is read, not a null check, since
				/// env is never null after construction unless replaced.
				/// </summary>
				public bool HasEnv()
				{
					return ((m_Flag0 & 512) != 0);
				}

				public bool HasBirdbanner()
				{
					return ((m_Flag0 & 1024) != 0);
				}

				public bool HasPigbanner()
				{
					return ((m_Flag0 & 2048) != 0);
				}

				public bool HasVictoryconditiontypes()
				{
					return ((m_Flag0 & 4096) != 0);
				}

				public bool HasCurrentsponsoredbuff()
				{
					return ((m_Flag0 & 8192) != 0);
				}

				public byte[] GetBytes()
				{
					return Encode(battleid, name, attackers, defenders, battletype, battlebackground, countbirdsallowed, level, isUseConsume, isUseRage, ragefull, inventorys, buffs, env, birdbanner, pigbanner, victoryconditiontypes, currentsponsoredbuff);
				}

				public StartRequest Clone()
				{
					return Decode(GetBytes());
				}

				public static StartRequest Decode(byte[] data)
				{
					return Decode(data, new StartRequest());
				}

				public static StartRequest Decode(byte[] data, StartRequest msg)
				{
					uint key;
					var reader = new ProtoReader(data);
					while(reader.TryReadFieldHeader(out key))
					{
						var field = key >> 3;
						if (field == 1)
						{
							msg.m_Flag0 |= 1;
							msg.battleid = reader.ReadInt32();
						}
						else if (field == 2)
						{
							msg.m_Flag0 |= 2;
							msg.name = reader.ReadString();
						}
						else if (field == 3)
						{
							// Attackers and defenders share the CombatUnit type and differ only by
							// field number (3 and 4); each occurrence adds one decoded unit.
							msg.attackers.Add(CombatUnit.Decode(reader.ReadBytes()));
						}
						else if (field == 4)
						{
							msg.defenders.Add(CombatUnit.Decode(reader.ReadBytes()));
						}
						else if (field == 5)
						{
							msg.m_Flag0 |= 4;
							msg.battletype = reader.ReadInt32();
						}
						else if (field == 6)
						{
							msg.m_Flag0 |= 8;
							msg.battlebackground = reader.ReadString();
						}
						else if (field == 7)
						{
							msg.m_Flag0 |= 16;
							msg.countbirdsallowed = reader.ReadInt32();
						}
						else if (field == 8)
						{
							msg.m_Flag0 |= 32;
							msg.level = reader.ReadInt32();
						}
						else if (field == 9)
						{
							msg.m_Flag0 |= 64;
							msg.isUseConsume = reader.ReadInt32();
						}
						else if (field == 10)
						{
							msg.m_Flag0 |= 128;
							msg.isUseRage = reader.ReadInt32();
						}
						else if (field == 11)
						{
							msg.m_Flag0 |= 256;
							msg.ragefull = reader.ReadFloat();
						}
						else if (field == 12)
						{
							msg.inventorys.Add(Inventory.Decode(reader.ReadBytes()));
						}
						else if (field == 13)
						{
							msg.buffs.Add(BeforeBuff.Decode(reader.ReadBytes()));
						}
						else if (field == 14)
						{
							msg.m_Flag0 |= 512;
							// Decodes into the existing env, so repeated field 14 occurrences
							// merge into one object, with later values overwriting earlier ones
							// field by field.
							EnvironmentalEffects.Decode(reader.ReadBytes(), msg.env);
						}
						else if (field == 15)
						{
							msg.m_Flag0 |= 1024;
							msg.birdbanner = reader.ReadInt32();
						}
						else if (field == 16)
						{
							msg.m_Flag0 |= 2048;
							msg.pigbanner = reader.ReadInt32();
						}
						else if (field == 17)
						{
							msg.m_Flag0 |= 4096;
							msg.victoryconditiontypes = reader.ReadInt32();
						}
						else if (field == 18)
						{
							msg.m_Flag0 |= 8192;
							msg.currentsponsoredbuff = reader.ReadInt32();
						}
						else
						{
							reader.Skip((WireType)(key & 7));
						}
					}
					return msg;
				}

				public static byte[] Encode(int battleid, string name, List<CombatUnit> attackers, List<CombatUnit> defenders, int battletype, string battlebackground, int countbirdsallowed, int level, int isUseConsume, int isUseRage, float ragefull, List<Inventory> inventorys, List<BeforeBuff> buffs, EnvironmentalEffects env, int birdbanner, int pigbanner, int victoryconditiontypes, int currentsponsoredbuff)
				{
					var writer = new ProtoWriter();
					writer.WriteUInt32(8);
					writer.WriteInt32(battleid);
					writer.WriteUInt32(18);
					writer.WriteString(name);
					if(attackers != null && attackers.Count > 0)
					{
						foreach(var item in attackers)
						{
							writer.WriteUInt32(26);
							writer.WriteBytes(item.GetBytes());
						}
					}
					if(defenders != null && defenders.Count > 0)
					{
						foreach(var item in defenders)
						{
							writer.WriteUInt32(34);
							writer.WriteBytes(item.GetBytes());
						}
					}
					writer.WriteUInt32(40);
					writer.WriteInt32(battletype);
					writer.WriteUInt32(50);
					writer.WriteString(battlebackground);
					writer.WriteUInt32(56);
					writer.WriteInt32(countbirdsallowed);
					writer.WriteUInt32(64);
					writer.WriteInt32(level);
					writer.WriteUInt32(72);
					writer.WriteInt32(isUseConsume);
					writer.WriteUInt32(80);
					writer.WriteInt32(isUseRage);
					// Key 93 is field 11 with wire type 5 for the fixed 32-bit float.
					writer.WriteUInt32(93);
					writer.WriteFloat(ragefull);
					if(inventorys != null && inventorys.Count > 0)
					{
						foreach(var item in inventorys)
						{
							writer.WriteUInt32(98);
							writer.WriteBytes(item.GetBytes());
						}
					}
					if(buffs != null && buffs.Count > 0)
					{
						foreach(var item in buffs)
						{
							writer.WriteUInt32(106);
							writer.WriteBytes(item.GetBytes());
						}
					}
					// Key 114 is field 14 with wire type 2; it is always written, so a decoded
					// StartRequest always reports HasEnv.
					writer.WriteUInt32(114);
					if(env != null)
					{
						writer.WriteBytes(env.GetBytes());
					}
					else
					{
						// A null env is replaced by the encoding of a default instance so the key
						// just written is always followed by a payload.
						writer.WriteBytes(new EnvironmentalEffects().GetBytes());
					}
					writer.WriteUInt32(120);
					writer.WriteInt32(birdbanner);
					// Field numbers 16 and above produce keys of 128 or more, e.g. 16 << 3 = 128;
					// the key is still written through the same call as smaller keys.
					writer.WriteUInt32(128);
					writer.WriteInt32(pigbanner);
					writer.WriteUInt32(136);
					writer.WriteInt32(victoryconditiontypes);
					writer.WriteUInt32(144);
					writer.WriteInt32(currentsponsoredbuff);
					return writer.GetBytes();
				}

				public override string ToString()
				{
					var sb = new System.Text.StringBuilder("{");
					if(HasBattleid())
					{
						sb.Append("\"battleid\"").Append(":").Append(battleid.ToString()).Append(",");
					}
					if(HasName())
					{
						sb.Append("\"name\"").Append(":").Append(JSON.Stringify(name)).Append(",");
					}
					if(HasAttackers())
					{
						sb.Append("\"attackers\":[");
						foreach(var item in attackers)
						{
							sb.Append(item.ToString()).Append(",");
						}
						sb.Remove(sb.Length - 1, 1).Append("]").Append(",");
					}
					if(HasDefenders())
					{
						sb.Append("\"defenders\":[");
						foreach(var item in defenders)
						{
							sb.Append(item.ToString()).Append(",");
						}
						sb.Remove(sb.Length - 1, 1).Append("]").Append(",");
					}
					if(HasBattletype())
					{
						sb.Append("\"battletype\"").Append(":").Append(battletype.ToString()).Append(",");
					}
					if(HasBattlebackground())
					{
						sb.Append("\"battlebackground\"").Append(":").Append(JSON.Stringify(battlebackground)).Append(",");
					}
					if(HasCountbirdsallowed())
					{
						sb.Append("\"countbirdsallowed\"").Append(":").Append(countbirdsallowed.ToString()).Append(",");
					}
					if(HasLevel())
					{
						sb.Append("\"level\"").Append(":").Append(level.ToString()).Append(",");
					}
					if(HasIsUseConsume())
					{
						sb.Append("\"isUseConsume\"").Append(":").Append(isUseConsume.ToString()).Append(",");
					}
					if(HasIsUseRage())
					{
						sb.Append("\"isUseRage\"").Append(":").Append(isUseRage.ToString()).Append(",");
					}
					if(HasRagefull())
					{
						sb.Append("\"ragefull\"").Append(":").Append(ragefull.ToString()).Append(",");
					}
					if(HasInventorys())
					{
						sb.Append("\"inventorys\":[");
						foreach(var item in inventorys)
						{
							sb.Append(item.ToString()).Append(",");
						}
						sb.Remove(sb.Length - 1, 1).Append("]").Append(",");
					}
					if(HasBuffs())
					{
						sb.Append("\"buffs\":[");
						foreach(var item in buffs)
						{
							sb.Append(item.ToString()).Append(",");
						}
						sb.Remove(sb.Length - 1, 1).Append("]").Append(",");
					}
					// Nests env's own ToString output as an object value; an env with no flags set
					// shows as {}.
					if(HasEnv())
					{
						sb.Append("\"env\"").Append(":").Append(env.ToString()).Append(",");
					}
					if(HasBirdbanner())
					{
						sb.Append("\"birdbanner\"").Append(":").Append(birdbanner.ToString()).Append(",");
					}
					if(HasPigbanner())
					{
						sb.Append("\"pigbanner\"").Append(":").Append(pigbanner.ToString()).Append(",");
					}
					if(HasVictoryconditiontypes())
					{
						sb.Append("\"victoryconditiontypes\"").Append(":").Append(victoryconditiontypes.ToString()).Append(",");
					}
					if(HasCurrentsponsoredbuff())
					{
						sb.Append("\"currentsponsoredbuff\"").Append(":").Append(currentsponsoredbuff.ToString()).Append(",");
					}
					if(sb.Length > 1)
					{
						sb.Remove(sb.Length - 1, 1);
					}
					return sb.Append("}").ToString();
				}
			}

			public partial class EndRequest
			{
				/// <summary>
				/// Result fields for a finished battle; only the data fields and presence mask are
				/// declared here.
				/// </summary>
				public int battleid;
				public int battletype;
				public int resulttypes;
				public int level;
				public int performance;
				public int score;
				public int countbirdstaken;
				public int countbirdsallowed;
				public int wavereached;
				public int reviveused;
				public int damagedealt;
				public int damagetaken;
				public int healedhealth;
				public int coinsbefore;
				public int coinsearned;
				public int expsbefore;
				public int expsearned;
				public int timestamp;

				/// <summary>
				/// Presence bitmask like the other classes, excluded from .NET runtime
				/// serialization by the attribute.
				/// </summary>
				[NonSerialized]
				private uint m_Flag0;
			}
		}
	}
}
