/*
 * Round-trips every generated protobuf message type nested in Example.Protocol through reflection,
 * and checks the ProtoWriter and ProtoReader wire format directly. Fill gives each public field a
 * non-default value, recursing through Value for nested messages and list items. AssertSameFields
 * then compares the decoded copy field by field, recursing the same way. The remaining tests cover
 * decoding by name, skipping unknown fields, null and truncated input, and the order of repeated
 * nested fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Example;
using Spark.ProtoBuf;
using Xunit;

namespace Game.Tests
{
	public class ProtocolTests
	{
		static IEnumerable<Type> MessageTypes()
		{
			// Only nested types of Protocol with a GetBytes method count as messages; other nested
			// types are left out.
			return typeof(Protocol).Assembly.GetTypes().Where(t => t.FullName.StartsWith("Example.Protocol+") && t.GetMethod("GetBytes") != null);
		}

		/// <summary>Sets every field to a value that is not its default; a nested message gets its own.</summary>
		static object Fill(Type type, int depth)
		{
			var message = Activator.CreateInstance(type);
			foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				var list = field.GetValue(message) as IList;
				if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(List<>))
				{
					// A list field left null by the constructor gets a new list; from depth 3 on,
					// lists stay empty, which ends the recursion through nested message types.
					if (list == null)
						field.SetValue(message, list = (IList)Activator.CreateInstance(field.FieldType));
					var item = field.FieldType.GetGenericArguments()[0];
					// Two items with i = 0 and 1, so the items differ from each other.
					for (int i = 0; i < 2 && depth < 3; i++)
						list.Add(Value(item, depth, i));
				}
				else if (!field.IsInitOnly)
					field.SetValue(message, Value(field.FieldType, depth, 0));
			}
			return message;
		}

		static object Value(Type type, int depth, int i)
		{
			// i keeps the two list items apart: ints -7 and -307, floats 1.25 and 2.25. The
			// string's quote and é must survive encoding and the JSON text of ToString.
			if (type == typeof(int)) return -7 - i * 300;
			if (type == typeof(float)) return 1.25f + i;
			if (type == typeof(bool)) return true;
			if (type == typeof(string)) return "va\"l\u00e9 " + i;
			if (type == typeof(byte[])) return new byte[] { 0, 255, (byte)i };
			// Any other type is taken to be a nested message and filled one level deeper.
			return Fill(type, depth + 1);
		}

		static void AssertSameFields(object expected, object actual)
		{
			Assert.Equal(expected.GetType(), actual.GetType());
			foreach (var field in expected.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				object a = field.GetValue(expected), b = field.GetValue(actual);
				// A byte[] is also an IList, so it is excluded here and compared whole by
				// AssertItem.
				if (a is IList && !(a is byte[]))
				{
					var la = (IList)a;
					var lb = (IList)b;
					Assert.Equal(la.Count, lb.Count);
					for (int i = 0; i < la.Count; i++)
						AssertItem(la[i], lb[i]);
				}
				else
					AssertItem(a, b);
			}
		}

		static void AssertItem(object a, object b)
		{
			// Null, string, byte[] and primitives compare by value; anything else is a nested
			// message compared field by field.
			if (a == null || a is string || a is byte[] || a.GetType().IsPrimitive)
				Assert.Equal(a, b);
			else
				AssertSameFields(a, b);
		}

		[Fact]
		public void EveryMessageTypeRoundTripsAndPrintsValidJson()
		{
			var types = MessageTypes().ToList();
			// Pins the number of message types found; adding or removing one means updating this
			// count and the registry count below.
			Assert.Equal(138, types.Count);
			foreach (var type in types)
			{
				var message = Fill(type, 0);
				var bytes = (byte[])type.GetMethod("GetBytes").Invoke(message, null);
				var decoded = type.GetMethod("Decode", new[] { typeof(byte[]) }).Invoke(null, new object[] { bytes });
				AssertSameFields(message, decoded);
				// Both the decoded and the original ToString output must parse as JSON.
				System.Text.Json.JsonDocument.Parse(decoded.ToString()).Dispose();
				System.Text.Json.JsonDocument.Parse(message.ToString()).Dispose();
			}
		}

		[Fact]
		public void DecodeByNamePicksTheRegisteredType()
		{
			// mMessageTypes is Protocol's private map from name to decode method; Decode(name,
			// null) must return an instance of the type that declares that method.
			var registry = (IDictionary<string, MethodInfo>)typeof(Protocol).GetField("mMessageTypes", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			Assert.Equal(138, registry.Count);
			foreach (var pair in registry)
				Assert.Equal(pair.Value.DeclaringType, Protocol.Decode(pair.Key, null).GetType());
			var login = (Protocol.S_Login_main)Protocol.Decode("S_Login_main", Protocol.S_Login_main.Encode("s", 4, new List<Protocol.Login.Role>()));
			Assert.Equal("s", login.sessionId);
			// An unregistered name throws.
			Assert.ThrowsAny<Exception>(() => Protocol.Decode("S_Nothing", new byte[0]));
		}

		[Fact]
		public void NegativeIntsTakeTenBytesAndFloatsAreLittleEndianFixed32()
		{
			var writer = new ProtoWriter();
			writer.WriteInt32(-1);
			writer.WriteFloat(1f);
			writer.WriteInt32(300);
			var bytes = writer.GetBytes();
			// The writer's output is compared byte for byte, then a reader over the same bytes
			// returns the three values in the order written.
			Assert.Equal(new byte[] { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0x01, 0x00, 0x00, 0x80, 0x3f, 0xac, 0x02 }, bytes);
			var reader = new ProtoReader(bytes);
			Assert.Equal(-1, reader.ReadInt32());
			Assert.Equal(1f, reader.ReadFloat());
			Assert.Equal(300, reader.ReadInt32());
		}

		[Fact]
		public void UnknownFieldsAreSkippedNullIsEmptyAndTruncatedDataThrows()
		{
			var writer = new ProtoWriter();
			// Each key is field number << 3 | wire type; fields 9, 10 and 11 are unknown to User
			// and must be skipped by their wire type before User's own fields are read.
			writer.WriteUInt32((9 << 3) | 2);
			writer.WriteString("unknown");
			writer.WriteUInt32((10 << 3) | 5);
			writer.WriteFloat(2f);
			writer.WriteUInt32((11 << 3) | 1);
			writer.WriteBytes(new byte[7]);
			var bytes = writer.GetBytes().Concat(Protocol.Arena.User.Encode(1, -2, 3, 4)).ToArray();
			var user = Protocol.Arena.User.Decode(bytes);
			Assert.Equal(new[] { 1, -2, 3, 4 }, new[] { user.id, user.name, user.icon, user.rank });

			// Null input gives an empty message: no id, and JSON "{}".
			var empty = Protocol.Arena.User.Decode(null);
			Assert.False(empty.HasId());
			Assert.Equal("{}", empty.ToString());

			var whole = Protocol.S_Login_main.Encode("session", 1, new List<Protocol.Login.Role>());
			// Dropping the last three bytes of a valid message throws an IOException, and so does
			// a lone varint byte with its continuation bit set.
			Assert.ThrowsAny<System.IO.IOException>(() => Protocol.S_Login_main.Decode(whole.Take(whole.Length - 3).ToArray()));
			Assert.ThrowsAny<System.IO.IOException>(() => Protocol.Arena.User.Decode(new byte[] { 8, 0x80 }));
		}

		[Fact]
		public void NestedAndRepeatedFieldsKeepTheirOrder()
		{
			var push = new List<Protocol.S_Common_push>();
			foreach (var act in new[] { "first", "second" })
			{
				var p = new Protocol.S_Common_push();
				p.act = act;
				p.info = new byte[] { 1, 2 };
				push.Add(p);
			}
			var bytes = Protocol.S_Common_response.Encode("C_X_y", "S_X_y", new byte[] { 9 }, 5, push);
			var response = Protocol.S_Common_response.Decode(bytes);
			// The repeated nested push items come back in the order encoded, with their byte
			// fields intact.
			Assert.Equal(new[] { "first", "second" }, response.push.Select(p => p.act));
			Assert.Equal(new byte[] { 1, 2 }, response.push[1].info);
			Assert.Equal(5, response.unixTime);
		}
	}
}
