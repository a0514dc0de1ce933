using System;

namespace Spark
{
	/// <summary>
	/// A growable byte buffer with a length and a read/write position.
	/// </summary>
	public class ByteArray
	{
		byte[] m_Buffer;
		int m_Length;
		int m_Position;

		public ByteArray() : this(0)
		{
		}

		public ByteArray(int capacity)
		{
			m_Buffer = new byte[capacity];
		}

		/// <summary>
		/// Holds the bytes, in the given array itself when shareBuffer is true, otherwise in a copy.
		/// The position starts at the end when positionAtEnd is true, otherwise at 0.
		/// </summary>
		public ByteArray(byte[] bytes, bool shareBuffer, bool positionAtEnd)
		{
			m_Buffer = shareBuffer ? bytes : (byte[])bytes.Clone();
			m_Length = bytes.Length;
			m_Position = positionAtEnd ? m_Length : 0;
		}

		/// <summary>Setting a smaller length truncates; a larger one adds zeros.</summary>
		public int length
		{
			get { return m_Length; }
			set
			{
				Reserve(value);
				if (value > m_Length)
					Array.Clear(m_Buffer, m_Length, value - m_Length);
				m_Length = value;
				m_Position = Math.Min(m_Position, value);
			}
		}

		public int position
		{
			get { return m_Position; }
			set { m_Position = value; }
		}

		void Reserve(int size)
		{
			if (size > m_Buffer.Length)
				Array.Resize(ref m_Buffer, Math.Max(size, m_Buffer.Length * 2));
		}

		public void WriteBytes(byte[] bytes)
		{
			WriteBytes(bytes, 0, bytes.Length);
		}

		public void WriteBytes(byte[] bytes, int offset)
		{
			WriteBytes(bytes, offset, bytes.Length - offset);
		}

		/// <summary>Writes at the position, which moves past the bytes; the length grows to fit.</summary>
		public void WriteBytes(byte[] bytes, int offset, int count)
		{
			Reserve(m_Position + count);
			Buffer.BlockCopy(bytes, offset, m_Buffer, m_Position, count);
			m_Position += count;
			m_Length = Math.Max(m_Length, m_Position);
		}

		/// <summary>A copy of the bytes from 0 to length.</summary>
		public byte[] GetBytes()
		{
			var bytes = new byte[m_Length];
			Buffer.BlockCopy(m_Buffer, 0, bytes, 0, m_Length);
			return bytes;
		}

		/// <summary>Writes the bytes from the position to the end into target, and moves the position to the end.</summary>
		public void ReadByteArray(ByteArray target)
		{
			int count = m_Length - m_Position;
			target.WriteBytes(m_Buffer, m_Position, count);
			m_Position = m_Length;
		}

		public void Clear()
		{
			m_Buffer = new byte[0];
			m_Length = m_Position = 0;
		}
	}
}
