#if NETCOREAPP3_1
using System;

internal static class InflaterTables
{
	internal static readonly int[] CodeLengthOrder = new int[19] { 16, 17, 18, 0, 8, 7, 9, 6, 10, 5, 11, 4, 12, 3, 13, 2, 14, 1, 15 };

	internal static readonly int[] DistanceBases = new int[30]
	{
		1, 2, 3, 4, 5, 7, 9, 13, 17, 25,
		33, 49, 65, 97, 129, 193, 257, 385, 513, 769,
		1025, 1537, 2049, 3073, 4097, 6145, 8193, 12289, 16385, 24577
	};

	internal static readonly int[] DistanceExtraBits = new int[30]
	{
		0, 0, 0, 0, 1, 1, 2, 2, 3, 3,
		4, 4, 5, 5, 6, 6, 7, 7, 8, 8,
		9, 9, 10, 10, 11, 11, 12, 12, 13, 13
	};

	internal static readonly HuffmanTable FixedTable = CreateTable(CreateCodes(FixedLiteralLengths()), CreateCodes(FixedDistanceLengths()));

	private static int[] FixedLiteralLengths()
	{
		int[] lengths = new int[288];
		for (int i = 0; i < lengths.Length; i++)
		{
			lengths[i] = i < 144 ? 8 : i < 256 ? 9 : i < 280 ? 7 : 8;
		}
		return lengths;
	}

	private static int[] FixedDistanceLengths()
	{
		int[] lengths = new int[30];
		Array.Fill(lengths, 5);
		return lengths;
	}

	internal static void GetLengthBase(int symbol, out int baseLength, out int extraBits)
	{
		if (symbol < 265)
		{
			baseLength = symbol - 254;
			extraBits = 0;
		}
		else if (symbol == 285)
		{
			baseLength = 258;
			extraBits = 0;
		}
		else
		{
			extraBits = (symbol - 261) / 4;
			baseLength = ((4 + (symbol - 265) % 4) << extraBits) + 3;
		}
	}

	internal static HuffmanCode[] CreateCodes(int[] lengths)
	{
		HuffmanCode[] codes = new HuffmanCode[lengths.Length];
		for (int i = 0; i < lengths.Length; i++)
		{
			codes[i].length = lengths[i];
		}
		AssignCodes(codes);
		return codes;
	}

	internal static void AssignCodes(HuffmanCode[] codes)
	{
		int maxLength = 0;
		for (int i = 0; i < codes.Length; i++)
		{
			maxLength = Math.Max(maxLength, codes[i].length);
		}
		int[] counts = new int[maxLength + 1];
		for (int i = 0; i < codes.Length; i++)
		{
			counts[codes[i].length]++;
		}
		counts[0] = 0;
		int[] next = new int[maxLength + 1];
		int code = 0;
		for (int length = 1; length <= maxLength; length++)
		{
			code = (code + counts[length - 1]) << 1;
			next[length] = code;
		}
		for (int i = 0; i < codes.Length; i++)
		{
			if (codes[i].length != 0)
			{
				codes[i].code = next[codes[i].length]++;
			}
		}
	}

	internal static HuffmanTable CreateTable(HuffmanCode[] literal, HuffmanCode[] distance)
	{
		HuffmanTable table = new HuffmanTable();
		table.literalTree = CreateTree(literal);
		table.distanceTree = CreateTree(distance);
		return table;
	}

	internal static HuffmanNode CreateTree(HuffmanCode[] codes)
	{
		HuffmanNode root = new HuffmanNode();
		for (int i = 0; i < codes.Length; i++)
		{
			if (codes[i].length == 0)
			{
				continue;
			}
			HuffmanNode node = root;
			for (int bit = codes[i].length - 1; bit >= 0; bit--)
			{
				if (((codes[i].code >> bit) & 1) > 0)
				{
					node = node.one ?? (node.one = new HuffmanNode());
				}
				else
				{
					node = node.zero ?? (node.zero = new HuffmanNode());
				}
			}
			node.isLeaf = true;
			node.symbol = i;
		}
		return root;
	}
}
#endif
