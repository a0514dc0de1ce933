/*
 * Holds a set of integer statistics, a name string, one nested AttackRequest and two repeated
 * sub-messages, and converts them to and from protocol-buffer wire bytes and a JSON-style string.
 * Decode records which scalar fields arrived by setting bits in m_Flag0; the Has methods and
 * ToString read those bits, while the two lists count as present whenever they are non-empty.
 * Encode writes every scalar field whatever its bit says, so Clone, which decodes GetBytes output,
 * returns a message with all scalar bits set.
 */
namespace Example {
	public partial class Protocol {
		public partial class War {
			public partial class EndRequest {
				public string name = string.Empty;
				/// <summary>
				/// Decode merges field 15 into this existing instance rather than replacing it, so
				/// the same object is reused across decodes.
				/// </summary>
				public Protocol.War.AttackRequest attacks = new Protocol.War.AttackRequest();
				/// <summary>
				/// Repeated fields 16 and 17 have no presence bit; each decoded element is appended
				/// here, and an empty list means the field is absent.
				/// </summary>
				public readonly System.Collections.Generic.List<Protocol.War.ConsumeUnit> consumes = new System.Collections.Generic.List<Protocol.War.ConsumeUnit>();
				public readonly System.Collections.Generic.List<Protocol.War.CombatUnit> birds = new System.Collections.Generic.List<Protocol.War.CombatUnit>();

				/// <summary>
				/// Fields 1 to 15 map to bits 0 to 14 of m_Flag0, so field N tests bit N-1, for
				/// example field 3 tests 4u.
				/// </summary>
				public bool HasBattleid()
				{
					return (m_Flag0 & 1u) != 0u;
				}
				public bool HasBattletype()
				{
					return (m_Flag0 & 2u) != 0u;
				}
				public bool HasName()
				{
					return (m_Flag0 & 4u) != 0u;
				}
				public bool HasResulttypes()
				{
					return (m_Flag0 & 8u) != 0u;
				}
				public bool HasLevel()
				{
					return (m_Flag0 & 16u) != 0u;
				}
				public bool HasPerformance()
				{
					return (m_Flag0 & 32u) != 0u;
				}
				public bool HasScore()
				{
					return (m_Flag0 & 64u) != 0u;
				}
				public bool HasCountbirdstaken()
				{
					return (m_Flag0 & 128u) != 0u;
				}
				public bool HasCountbirdsallowed()
				{
					return (m_Flag0 & 256u) != 0u;
				}
				public bool HasWavereached()
				{
					return (m_Flag0 & 512u) != 0u;
				}
				public bool HasReviveused()
				{
					return (m_Flag0 & 1024u) != 0u;
				}
				public bool HasDamagedealt()
				{
					return (m_Flag0 & 2048u) != 0u;
				}
				public bool HasDamagetaken()
				{
					return (m_Flag0 & 4096u) != 0u;
				}
				public bool HasHealedhealth()
				{
					return (m_Flag0 & 8192u) != 0u;
				}
				public bool HasAttacks()
				{
					return (m_Flag0 & 16384u) != 0u;
				}
				/// <summary>
				/// Presence here is just a non-empty list, so clearing the list is the only way to
				/// make this return false.
				/// </summary>
				public bool HasConsumes()
				{
					return this.consumes.Count > 0;
				}
				public bool HasBirds()
				{
					return this.birds.Count > 0;
				}
				/// <summary>
				/// Field 18 uses bit 15 (32768u), not bit 17, because fields 16 and 17 take no
				/// bits; fields 18 to 22 therefore use bits 15 to 19.
				/// </summary>
				public bool HasCoinsbefore()
				{
					return (m_Flag0 & 32768u) != 0u;
				}
				public bool HasCoinsearned()
				{
					return (m_Flag0 & 65536u) != 0u;
				}
				public bool HasExpsbefore()
				{
					return (m_Flag0 & 131072u) != 0u;
				}
				public bool HasExpsearned()
				{
					return (m_Flag0 & 262144u) != 0u;
				}
				public bool HasTimestamp()
				{
					return (m_Flag0 & 524288u) != 0u;
				}

				/// <summary>
				/// Emits only fields whose bit is set, in field-number order, so a field holding a
				/// value but with its bit clear is left out. For example, with only battleid 5 and
				/// level 3 flagged, the result is {"battleid":5,"level":3}.
				/// </summary>
				public override string ToString()
				{
					// Every appended entry ends with a comma, and the final one is trimmed at the
					// end.
					System.Text.StringBuilder m_str = new System.Text.StringBuilder("{");
					if (this.HasBattleid())
					{
						m_str.Append("\"battleid\":").Append(battleid.ToString()).Append(",");
					}
					if (this.HasBattletype())
					{
						m_str.Append("\"battletype\":").Append(battletype.ToString()).Append(",");
					}
					if (this.HasName())
					{
						// Unlike the numeric fields, the string is passed through
						// Spark.JSON.Stringify instead of being appended raw.
						m_str.Append("\"name\":").Append(Spark.JSON.Stringify(name)).Append(",");
					}
					if (this.HasResulttypes())
					{
						m_str.Append("\"resulttypes\":").Append(resulttypes.ToString()).Append(",");
					}
					if (this.HasLevel())
					{
						m_str.Append("\"level\":").Append(level.ToString()).Append(",");
					}
					if (this.HasPerformance())
					{
						m_str.Append("\"performance\":").Append(performance.ToString()).Append(",");
					}
					if (this.HasScore())
					{
						m_str.Append("\"score\":").Append(score.ToString()).Append(",");
					}
					if (this.HasCountbirdstaken())
					{
						m_str.Append("\"countbirdstaken\":").Append(countbirdstaken.ToString()).Append(",");
					}
					if (this.HasCountbirdsallowed())
					{
						m_str.Append("\"countbirdsallowed\":").Append(countbirdsallowed.ToString()).Append(",");
					}
					if (this.HasWavereached())
					{
						m_str.Append("\"wavereached\":").Append(wavereached.ToString()).Append(",");
					}
					if (this.HasReviveused())
					{
						m_str.Append("\"reviveused\":").Append(reviveused.ToString()).Append(",");
					}
					if (this.HasDamagedealt())
					{
						m_str.Append("\"damagedealt\":").Append(damagedealt.ToString()).Append(",");
					}
					if (this.HasDamagetaken())
					{
						m_str.Append("\"damagetaken\":").Append(damagetaken.ToString()).Append(",");
					}
					if (this.HasHealedhealth())
					{
						m_str.Append("\"healedhealth\":").Append(healedhealth.ToString()).Append(",");
					}
					if (this.HasAttacks())
					{
						m_str.Append("\"attacks\":").Append(attacks.ToString()).Append(",");
					}
					if (this.HasConsumes())
					{
						m_str.Append("\"consumes\":[");
						foreach (Protocol.War.ConsumeUnit consume in this.consumes)
						{
							m_str.Append(consume.ToString()).Append(",");
						}
						// The list is known to be non-empty here, so the character removed is the
						// comma after the last element, not the opening bracket.
						m_str.Remove(m_str.Length - 1, 1).Append("],");
					}
					if (this.HasBirds())
					{
						m_str.Append("\"birds\":[");
						foreach (Protocol.War.CombatUnit bird in this.birds)
						{
							m_str.Append(bird.ToString()).Append(",");
						}
						m_str.Remove(m_str.Length - 1, 1).Append("],");
					}
					if (this.HasCoinsbefore())
					{
						m_str.Append("\"coinsbefore\":").Append(coinsbefore.ToString()).Append(",");
					}
					if (this.HasCoinsearned())
					{
						m_str.Append("\"coinsearned\":").Append(coinsearned.ToString()).Append(",");
					}
					if (this.HasExpsbefore())
					{
						m_str.Append("\"expsbefore\":").Append(expsbefore.ToString()).Append(",");
					}
					if (this.HasExpsearned())
					{
						m_str.Append("\"expsearned\":").Append(expsearned.ToString()).Append(",");
					}
					if (this.HasTimestamp())
					{
						m_str.Append("\"timestamp\":").Append(timestamp.ToString()).Append(",");
					}
					// With nothing flagged the builder holds only "{", so this check keeps that
					// brace and the result is "{}".
					if (m_str.Length > 1)
					{
						m_str.Remove(m_str.Length - 1, 1);
					}
					return m_str.Append("}").ToString();
				}

				/// <summary>
				/// Passes the current field values to Encode regardless of the m_Flag0 bits, so
				/// unflagged fields are written with whatever values they hold.
				/// </summary>
				public byte[] GetBytes()
				{
					return EndRequest.Encode(battleid, battletype, name, resulttypes, level, performance, score, countbirdstaken, countbirdsallowed, wavereached, reviveused, damagedealt, damagetaken, healedhealth, attacks, consumes, birds, coinsbefore, coinsearned, expsbefore, expsearned, timestamp);
				}

				/// <summary>
				/// Makes a copy by encoding and decoding, so the copy's list elements are new
				/// decoded objects. Its scalar bits and field 15's bit are all set, even if they
				/// were clear on this instance.
				/// </summary>
				public Protocol.War.EndRequest Clone()
				{
					return EndRequest.Decode(this.GetBytes());
				}

				public static Protocol.War.EndRequest Decode(byte[] data)
				{
					return EndRequest.Decode(data, new Protocol.War.EndRequest());
				}

				/// <summary>
				/// Merges the bytes into msg: scalars and the string overwrite earlier values (a
				/// repeated tag means the last one wins), the two lists are appended to, and field
				/// 15 is decoded into the existing attacks object.
				/// </summary>
				public static Protocol.War.EndRequest Decode(byte[] data, Protocol.War.EndRequest msg)
				{
					uint header;
					Spark.ProtoBuf.ProtoReader reader = new Spark.ProtoBuf.ProtoReader(data);
					while (reader.TryReadFieldHeader(out header))
					{
						// A header is (field << 3) | wire type; for example, 26 gives field 3 with
						// wire type 2.
						uint field = header >> 3;
						if (field == 1)
						{
							msg.m_Flag0 |= 1u;
							msg.battleid = reader.ReadInt32();
						}
						else if (field == 2)
						{
							msg.m_Flag0 |= 2u;
							msg.battletype = reader.ReadInt32();
						}
						else if (field == 3)
						{
							msg.m_Flag0 |= 4u;
							msg.name = reader.ReadString();
						}
						else if (field == 4)
						{
							msg.m_Flag0 |= 8u;
							msg.resulttypes = reader.ReadInt32();
						}
						else if (field == 5)
						{
							msg.m_Flag0 |= 16u;
							msg.level = reader.ReadInt32();
						}
						else if (field == 6)
						{
							msg.m_Flag0 |= 32u;
							msg.performance = reader.ReadInt32();
						}
						else if (field == 7)
						{
							msg.m_Flag0 |= 64u;
							msg.score = reader.ReadInt32();
						}
						else if (field == 8)
						{
							msg.m_Flag0 |= 128u;
							msg.countbirdstaken = reader.ReadInt32();
						}
						else if (field == 9)
						{
							msg.m_Flag0 |= 256u;
							msg.countbirdsallowed = reader.ReadInt32();
						}
						else if (field == 10)
						{
							msg.m_Flag0 |= 512u;
							msg.wavereached = reader.ReadInt32();
						}
						else if (field == 11)
						{
							msg.m_Flag0 |= 1024u;
							msg.reviveused = reader.ReadInt32();
						}
						else if (field == 12)
						{
							msg.m_Flag0 |= 2048u;
							msg.damagedealt = reader.ReadInt32();
						}
						else if (field == 13)
						{
							msg.m_Flag0 |= 4096u;
							msg.damagetaken = reader.ReadInt32();
						}
						else if (field == 14)
						{
							msg.m_Flag0 |= 8192u;
							msg.healedhealth = reader.ReadInt32();
						}
						else if (field == 15)
						{
							msg.m_Flag0 |= 16384u;
							// Field 15 is length-delimited. Its bytes are read as one block and
							// decoded into msg.attacks.
							Protocol.War.AttackRequest.Decode(reader.ReadBytes(), msg.attacks);
						}
						else if (field == 16)
						{
							// Each occurrence of field 16 carries one element, so the list grows
							// by one per tag.
							msg.consumes.Add(Protocol.War.ConsumeUnit.Decode(reader.ReadBytes()));
						}
						else if (field == 17)
						{
							msg.birds.Add(Protocol.War.CombatUnit.Decode(reader.ReadBytes()));
						}
						else if (field == 18)
						{
							msg.m_Flag0 |= 32768u;
							msg.coinsbefore = reader.ReadInt32();
						}
						else if (field == 19)
						{
							msg.m_Flag0 |= 65536u;
							msg.coinsearned = reader.ReadInt32();
						}
						else if (field == 20)
						{
							msg.m_Flag0 |= 131072u;
							msg.expsbefore = reader.ReadInt32();
						}
						else if (field == 21)
						{
							msg.m_Flag0 |= 262144u;
							msg.expsearned = reader.ReadInt32();
						}
						else if (field == 22)
						{
							msg.m_Flag0 |= 524288u;
							msg.timestamp = reader.ReadInt32();
						}
						else
						{
							// Unknown field numbers are skipped using the wire type in the low
							// three bits, so newer senders can add fields without breaking this
							// reader.
							reader.Skip((Spark.ProtoBuf.WireType)(header & 7u));
						}
					}
					return msg;
				}

				/// <summary>
				/// Writes every field in ascending field-number order. Each scalar is always
				/// emitted, even when zero, while the two lists emit one tag per element and
				/// nothing when null or empty.
				/// </summary>
				public static byte[] Encode(int battleid, int battletype, string name, int resulttypes, int level, int performance, int score, int countbirdstaken, int countbirdsallowed, int wavereached, int reviveused, int damagedealt, int damagetaken, int healedhealth, Protocol.War.AttackRequest attacks, System.Collections.Generic.List<Protocol.War.ConsumeUnit> consumes, System.Collections.Generic.List<Protocol.War.CombatUnit> birds, int coinsbefore, int coinsearned, int expsbefore, int expsearned, int timestamp)
				{
					Spark.ProtoBuf.ProtoWriter writer = new Spark.ProtoBuf.ProtoWriter();
					// Each tag constant is (field << 3) | wire type. Here 8 is field 1 with wire
					// type 0 (varint), and the int value follows it.
					writer.WriteUInt32(8u);
					writer.WriteInt32(battleid);
					writer.WriteUInt32(16u);
					writer.WriteInt32(battletype);
					// 26 is field 3 with wire type 2, length-delimited, as strings require.
					writer.WriteUInt32(26u);
					writer.WriteString(name);
					writer.WriteUInt32(32u);
					writer.WriteInt32(resulttypes);
					writer.WriteUInt32(40u);
					writer.WriteInt32(level);
					writer.WriteUInt32(48u);
					writer.WriteInt32(performance);
					writer.WriteUInt32(56u);
					writer.WriteInt32(score);
					writer.WriteUInt32(64u);
					writer.WriteInt32(countbirdstaken);
					writer.WriteUInt32(72u);
					writer.WriteInt32(countbirdsallowed);
					writer.WriteUInt32(80u);
					writer.WriteInt32(wavereached);
					writer.WriteUInt32(88u);
					writer.WriteInt32(reviveused);
					writer.WriteUInt32(96u);
					writer.WriteInt32(damagedealt);
					writer.WriteUInt32(104u);
					writer.WriteInt32(damagetaken);
					writer.WriteUInt32(112u);
					writer.WriteInt32(healedhealth);
					// 122 is field 15 with wire type 2. This tag is always written, so a null
					// attacks is replaced by the bytes of a default AttackRequest and the field is
					// never absent from the output.
					writer.WriteUInt32(122u);
					if (attacks != null)
					{
						writer.WriteBytes(attacks.GetBytes());
					}
					else
					{
						writer.WriteBytes(new Protocol.War.AttackRequest().GetBytes());
					}
					if (consumes != null && consumes.Count > 0)
					{
						foreach (Protocol.War.ConsumeUnit consume in consumes)
						{
							// 130 is field 16 with wire type 2. The tag is repeated before every
							// element, which is why Decode appends one element per occurrence.
							writer.WriteUInt32(130u);
							writer.WriteBytes(consume.GetBytes());
						}
					}
					if (birds != null && birds.Count > 0)
					{
						foreach (Protocol.War.CombatUnit bird in birds)
						{
							// 138 is field 17 with wire type 2, written once per element like
							// field 16.
							writer.WriteUInt32(138u);
							writer.WriteBytes(bird.GetBytes());
						}
					}
					// 144 is field 18 with wire type 0. From here on, the tags continue in steps
					// of 8 up to 176 for field 22.
					writer.WriteUInt32(144u);
					writer.WriteInt32(coinsbefore);
					writer.WriteUInt32(152u);
					writer.WriteInt32(coinsearned);
					writer.WriteUInt32(160u);
					writer.WriteInt32(expsbefore);
					writer.WriteUInt32(168u);
					writer.WriteInt32(expsearned);
					writer.WriteUInt32(176u);
					writer.WriteInt32(timestamp);
					// The returned bytes carry no outer length prefix. Decode reads fields until
					// the data runs out, so callers must keep the message boundaries themselves.
					return writer.GetBytes();
				}
			}
		}
	}
}
