#if NETCOREAPP3_1
using System;
using System.IO;

internal sealed class Inflater
{
	public static void CopyTo(Stream input, Stream output)
	{
		byte[] buffer = new byte[4096];
		InflateStream stream = new InflateStream(input);
		int read;
		while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
		{
			output.Write(buffer, 0, read);
		}
	}

	public sealed class InflateStream
	{
		private BitReader reader;

		private HuffmanTable table;

		private bool lastBlock;

		private int storedRemaining;

		private long blockStart;

		private long blockEnd;

		private bool finished;

		private int copyLength;

		private bool endOfBlock;

		private OutputWindow window = new OutputWindow(32769);

		private int blockType = -1;

		private int copyDistance = -1;

		public InflateStream(Stream input)
		{
			reader = new BitReader(input);
		}

		public int Read(byte[] buffer, int offset, int count)
		{
			if (count == 0 || finished)
			{
				return 0;
			}
			int total = 0;
			while (total < count)
			{
				while (blockType < 0 && !finished)
				{
					finished = !ReadBlockHeader();
				}
				if (finished)
				{
					break;
				}
				int read = ReadBlockData(buffer, offset + total, count - total);
				if (read > 0)
				{
					total += read;
				}
				else
				{
					blockType = -1;
				}
			}
			return total;
		}

		private bool ReadBlockHeader()
		{
			if (lastBlock)
			{
				return false;
			}
			blockStart = reader.position;
			lastBlock = reader.ReadBits(1) > 0;
			blockType = reader.ReadBits(4);
			if (blockType == 12)
			{
				reader.AlignToByte();
				storedRemaining = reader.ReadBits(16) ^ 0xD00F;
				table = null;
				endOfBlock = true;
			}
			else if (blockType == 4)
			{
				storedRemaining = 0;
				table = InflaterTables.FixedTable;
				endOfBlock = false;
			}
			else if (blockType == 10)
			{
				ReadDynamicTables(reader, out HuffmanCode[] literalCodes, out HuffmanCode[] distanceCodes);
				storedRemaining = 0;
				table = InflaterTables.CreateTable(literalCodes, distanceCodes);
				endOfBlock = false;
			}
			blockEnd = reader.position;
			return true;
		}

		private int ReadBlockData(byte[] buffer, int offset, int count)
		{
			int start = offset;
			if (blockType == 12)
			{
				if (storedRemaining > 0)
				{
					int length = Math.Min(count, storedRemaining);
					reader.ReadRaw(buffer, offset, length);
					window.Write(buffer, offset, length);
					storedRemaining -= length;
					offset += length;
				}
			}
			else if (!endOfBlock)
			{
				if (copyLength > 0)
				{
					CopyMatch(buffer, ref offset, ref count);
				}
				while (count > 0)
				{
					int symbol = DecodeSymbol(reader, table.literalTree);
					endOfBlock = symbol == 256;
					if (endOfBlock)
					{
						break;
					}
					if (symbol < 256)
					{
						buffer[offset++] = (byte)symbol;
						window.WriteByte((byte)symbol);
						count--;
					}
					else if (symbol <= 285)
					{
						int length = ReadLength(reader, symbol);
						int distance = ReadDistance(reader, table.distanceTree);
						if (distance <= 0 || distance > window.capacity)
						{
							throw new InvalidDataException();
						}
						copyDistance = distance;
						copyLength = length;
						CopyMatch(buffer, ref offset, ref count);
					}
				}
			}
			blockEnd = reader.position;
			return offset - start;
		}

		private void CopyMatch(byte[] buffer, ref int offset, ref int count)
		{
			int length = Math.Min(copyLength, count);
			byte[] history = window.ReadHistory(copyDistance, Math.Min(length, copyDistance));
			count -= length;
			copyLength -= length;
			while (length > history.Length)
			{
				Array.Copy(history, 0, buffer, offset, history.Length);
				offset += history.Length;
				length -= history.Length;
				window.Write(history, 0, history.Length);
			}
			Array.Copy(history, 0, buffer, offset, length);
			offset += length;
			window.Write(history, 0, length);
		}

		public bool Skip(int count)
		{
			byte[] buffer = new byte[1024];
			int read;
			while (count > 0 && (read = Read(buffer, 0, Math.Min(buffer.Length, count))) > 0)
			{
				count -= read;
			}
			return count <= 0;
		}

		public void Discard()
		{
			byte[] buffer = new byte[1024];
			while (Read(buffer, 0, buffer.Length) > 0)
			{
			}
		}

		private static int DecodeSymbol(BitReader bits, HuffmanNode node)
		{
			while (node != null && !node.isLeaf)
			{
				node = bits.ReadBits(1) > 0 ? node.one : node.zero;
			}
			if (node == null)
			{
				throw new InvalidDataException();
			}
			return node.symbol;
		}

		private static int ReadLength(BitReader bits, int symbol)
		{
			InflaterTables.GetLengthBase(symbol, out int baseLength, out int extraBits);
			if (extraBits > 0)
			{
				return baseLength + bits.ReadBits(extraBits);
			}
			return baseLength;
		}

		private static int ReadDistance(BitReader bits, HuffmanNode tree)
		{
			int code = DecodeSymbol(bits, tree);
			int baseDistance = InflaterTables.DistanceBases[code];
			int extraBits = InflaterTables.DistanceExtraBits[code];
			if (extraBits > 0)
			{
				return baseDistance + bits.ReadBits(extraBits);
			}
			return baseDistance;
		}

		private void ReadDynamicTables(BitReader bits, out HuffmanCode[] literalCodes, out HuffmanCode[] distanceCodes)
		{
			int literalCount = bits.ReadBits(5) + 257;
			int distanceCount = bits.ReadBits(5) + 1;
			int codeLengthCount = bits.ReadBits(4) + 4;
			int[] order = InflaterTables.CodeLengthOrder;
			int[] codeLengthLengths = new int[order.Length];
			for (int i = 0; i < codeLengthCount; i++)
			{
				codeLengthLengths[order[i]] = bits.ReadBits(3);
			}
			HuffmanNode codeLengthTree = InflaterTables.CreateTree(InflaterTables.CreateCodes(codeLengthLengths));
			int[] lengths = ReadCodeLengths(bits, codeLengthTree, literalCount + distanceCount);
			literalCodes = new HuffmanCode[literalCount];
			for (int i = 0; i < literalCount; i++)
			{
				literalCodes[i].length = lengths[i];
			}
			InflaterTables.AssignCodes(literalCodes);
			distanceCodes = new HuffmanCode[distanceCount];
			for (int i = 0; i < distanceCount; i++)
			{
				distanceCodes[i].length = lengths[i + literalCount];
			}
			InflaterTables.AssignCodes(distanceCodes);
		}

		private static int[] ReadCodeLengths(BitReader bits, HuffmanNode tree, int count)
		{
			int[] lengths = new int[count];
			for (int i = 0; i < count; i++)
			{
				int symbol = DecodeSymbol(bits, tree);
				if (symbol < 16)
				{
					lengths[i] = symbol;
				}
				else if (symbol == 16)
				{
					int repeat = bits.ReadBits(2) + 3;
					if (i == 0 || i + repeat > count)
					{
						throw new InvalidDataException();
					}
					for (int j = 0; j < repeat; j++)
					{
						lengths[i + j] = lengths[i - 1];
					}
					i += repeat - 1;
				}
				else if (symbol == 17)
				{
					int zeros = bits.ReadBits(3) + 3;
					i += zeros - 1;
				}
				else if (symbol == 18)
				{
					int zeros = bits.ReadBits(7) + 11;
					i += zeros - 1;
				}
			}
			return lengths;
		}
	}

	private sealed class BitReader
	{
		private uint buffer;

		private int bitIndex;

		private int bitCount;

		private Stream stream;

		internal long position;

		internal BitReader(Stream input)
		{
			stream = input;
		}

		internal int ReadBits(int count)
		{
			position += count;
			int needed = count - (bitCount - bitIndex);
			while (needed > 0)
			{
				buffer |= checked((uint)stream.ReadByte()) << bitCount;
				bitCount += 8;
				needed -= 8;
			}
			int value = (int)(buffer >> bitIndex) & ((1 << count) - 1);
			bitIndex += count;
			if (bitCount == bitIndex)
			{
				bitCount = (bitIndex = 0);
				buffer = 0u;
				return value;
			}
			if (bitIndex >= 8)
			{
				buffer >>= bitIndex;
				bitCount -= bitIndex;
				bitIndex = 0;
			}
			return value;
		}

		internal void AlignToByte()
		{
			if (bitCount != bitIndex)
			{
				position += bitCount - bitIndex;
			}
			bitCount = (bitIndex = 0);
			buffer = 0u;
		}

		internal void ReadRaw(byte[] data, int offset, int count)
		{
			int read = stream.Read(data, offset, count);
			position += read << 3;
		}
	}

	private sealed class OutputWindow
	{
		private byte[] buffer;

		private int index;

		internal int capacity;

		internal long totalWritten;

		internal OutputWindow(int size)
		{
			capacity = size;
			buffer = new byte[size];
		}

		internal void WriteByte(byte value)
		{
			buffer[index++] = value;
			if (index >= capacity)
			{
				index = 0;
			}
			totalWritten++;
		}

		internal void Write(byte[] data, int offset, int count)
		{
			totalWritten += count;
			if (count >= capacity)
			{
				Array.Copy(data, offset + count - capacity, buffer, 0, capacity);
				index = 0;
				return;
			}
			if (index + count > capacity)
			{
				int first = capacity - index;
				int rest = index + count - capacity;
				Array.Copy(data, offset, buffer, index, first);
				Array.Copy(data, offset + first, buffer, 0, rest);
				index = rest;
				return;
			}
			Array.Copy(data, offset, buffer, index, count);
			index += count;
			if (index == capacity)
			{
				index = 0;
			}
		}

		internal byte[] ReadHistory(int distance, int length)
		{
			byte[] result = new byte[length];
			if (index < distance)
			{
				int tail = distance - index;
				if (tail < length)
				{
					Array.Copy(buffer, capacity - tail, result, 0, tail);
					Array.Copy(buffer, 0, result, tail, length - tail);
				}
				else
				{
					Array.Copy(buffer, capacity - tail, result, 0, length);
				}
				return result;
			}
			Array.Copy(buffer, index - distance, result, 0, length);
			return result;
		}
	}
}
#endif
