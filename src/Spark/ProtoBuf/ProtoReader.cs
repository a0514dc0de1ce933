using System;
using System.IO;
using System.Text;

namespace Spark.ProtoBuf
{
	/// <summary>
	/// Reads the protobuf wire format: varint tags and int32s, little-endian fixed32 floats, and
	/// length-delimited strings, bytes and nested messages. Truncated data throws.
	/// </summary>
	public class ProtoReader
	{
		readonly byte[] m_Data;
		int m_Position;

		/// <summary>Null reads as empty.</summary>
		public ProtoReader(byte[] data)
		{
			m_Data = data ?? new byte[0];
		}

		/// <summary>False at the end of the data.</summary>
		public bool TryReadFieldHeader(out uint tag)
		{
			tag = 0;
			if (m_Position >= m_Data.Length)
				return false;
			tag = (uint)ReadVarint();
			return true;
		}

		ulong ReadVarint()
		{
			ulong value = 0;
			for (int shift = 0; shift < 64; shift += 7)
			{
				byte b = Take(1)[0];
				value |= (ulong)(b & 0x7f) << shift;
				if ((b & 0x80) == 0)
					return value;
			}
			throw new InvalidDataException("Malformed varint");
		}

		ArraySegment<byte> Take(int count)
		{
			if (count < 0 || count > m_Data.Length - m_Position)
				throw new EndOfStreamException("Truncated protobuf data");
			var segment = new ArraySegment<byte>(m_Data, m_Position, count);
			m_Position += count;
			return segment;
		}

		/// <summary>A negative int32 comes as a ten-byte varint; its low 32 bits are the value.</summary>
		public int ReadInt32()
		{
			return (int)ReadVarint();
		}

		public bool ReadBoolean()
		{
			return ReadVarint() != 0;
		}

		public float ReadFloat()
		{
			var bytes = Take(4).ToArray();
			if (!BitConverter.IsLittleEndian)
				Array.Reverse(bytes);
			return BitConverter.ToSingle(bytes, 0);
		}

		public byte[] ReadBytes()
		{
			return Take((int)ReadVarint()).ToArray();
		}

		public string ReadString()
		{
			return Encoding.UTF8.GetString(ReadBytes());
		}

		public void Skip(WireType type)
		{
			switch (type)
			{
				case WireType.Variant:
					ReadVarint();
					break;
				case WireType.Fixed64:
					Take(8);
					break;
				case WireType.String:
					ReadBytes();
					break;
				case WireType.Fixed32:
					Take(4);
					break;
				default:
					throw new InvalidDataException("Unsupported wire type " + (int)type);
			}
		}
	}
}
