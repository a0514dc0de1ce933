using System;
using System.IO;
using System.Text;

namespace Spark.ProtoBuf
{
	/// <summary>
	/// Writes the protobuf wire format that ProtoReader reads.
	/// </summary>
	public class ProtoWriter
	{
		readonly MemoryStream m_Stream = new MemoryStream();

		void WriteVarint(ulong value)
		{
			while (value >= 0x80)
			{
				m_Stream.WriteByte((byte)(value | 0x80));
				value >>= 7;
			}
			m_Stream.WriteByte((byte)value);
		}

		/// <summary>Writes the field headers.</summary>
		public void WriteUInt32(uint value)
		{
			WriteVarint(value);
		}

		/// <summary>A negative value takes ten bytes, sign-extended to 64 bits.</summary>
		public void WriteInt32(int value)
		{
			WriteVarint((ulong)(long)value);
		}

		public void WriteBoolean(bool value)
		{
			WriteVarint(value ? 1UL : 0UL);
		}

		public void WriteFloat(float value)
		{
			var bytes = BitConverter.GetBytes(value);
			if (!BitConverter.IsLittleEndian)
				Array.Reverse(bytes);
			m_Stream.Write(bytes, 0, 4);
		}

		/// <summary>Null is written as empty.</summary>
		public void WriteBytes(byte[] value)
		{
			value = value ?? new byte[0];
			WriteVarint((ulong)value.Length);
			m_Stream.Write(value, 0, value.Length);
		}

		/// <summary>Null is written as empty.</summary>
		public void WriteString(string value)
		{
			WriteBytes(Encoding.UTF8.GetBytes(value ?? string.Empty));
		}

		public byte[] GetBytes()
		{
			return m_Stream.ToArray();
		}
	}
}
