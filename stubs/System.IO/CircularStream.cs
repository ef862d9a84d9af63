// Stand-in for System.IO.CircularStream (a ring-buffer stream library): a growable byte ring that is written at its tail and read or peeked at its head.
namespace System.IO
{
	public class CircularStream : Stream
	{
		byte[] buffer;
		int head;
		int length;

		public CircularStream(int capacity)
		{
			buffer = new byte[capacity];
		}

		/// <summary>
		/// Growing keeps the held bytes in order; a capacity below the held length throws.
		/// </summary>
		public int Capacity
		{
			get { return buffer.Length; }
			set
			{
				if (value < length)
					throw new ArgumentOutOfRangeException(nameof(value));
				var grown = new byte[value];
				Copy(grown, 0, length);
				buffer = grown;
				head = 0;
			}
		}

		public override long Length => length;
		public override bool CanRead => true;
		public override bool CanSeek => false;
		public override bool CanWrite => true;
		public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }

		public override void Write(byte[] src, int offset, int count)
		{
			if (count > buffer.Length - length)
				throw new InvalidOperationException("CircularStream: capacity exceeded");
			int tail = (head + length) % buffer.Length;
			int first = Math.Min(count, buffer.Length - tail);
			Buffer.BlockCopy(src, offset, buffer, tail, first);
			Buffer.BlockCopy(src, offset + first, buffer, 0, count - first);
			length += count;
		}

		/// <summary>
		/// Copies up to count bytes from the head without consuming them; returns the number copied.
		/// </summary>
		public int Peek(byte[] dst, int offset, uint count)
		{
			int n = (int)Math.Min(count, (uint)length);
			Copy(dst, offset, n);
			return n;
		}

		public override int Read(byte[] dst, int offset, int count)
		{
			int n = Peek(dst, offset, (uint)count);
			head = (head + n) % buffer.Length;
			length -= n;
			return n;
		}

		void Copy(byte[] dst, int offset, int count)
		{
			int first = Math.Min(count, buffer.Length - head);
			Buffer.BlockCopy(buffer, head, dst, offset, first);
			Buffer.BlockCopy(buffer, 0, dst, offset + first, count - first);
		}

		public override void Flush() { }
		public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }
	}
}
