#if NETCOREAPP3_1
using System;

internal static class o
{
	internal static readonly int[] dp = new int[19] { 16, 17, 18, 0, 8, 7, 9, 6, 10, 5, 11, 4, 12, 3, 13, 2, 14, 1, 15 };

	internal static readonly int[] ds = new int[30]
	{
		1, 2, 3, 4, 5, 7, 9, 13, 17, 25,
		33, 49, 65, 97, 129, 193, 257, 385, 513, 769,
		1025, 1537, 2049, 3073, 4097, 6145, 8193, 12289, 16385, 24577
	};

	internal static readonly int[] dt = new int[30]
	{
		0, 0, 0, 0, 1, 1, 2, 2, 3, 3,
		4, 4, 5, 5, 6, 6, 7, 7, 8, 8,
		9, 9, 10, 10, 11, 11, 12, 12, 13, 13
	};

	internal static readonly u dn = dy(dw(FixedLiteralLengths()), dw(FixedDistanceLengths()));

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

	internal static void eb(int symbol, out int baseLength, out int extraBits)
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

	internal static s[] dw(int[] lengths)
	{
		s[] codes = new s[lengths.Length];
		for (int i = 0; i < lengths.Length; i++)
		{
			codes[i].eu = lengths[i];
		}
		dx(codes);
		return codes;
	}

	internal static void dx(s[] codes)
	{
		int maxLength = 0;
		for (int i = 0; i < codes.Length; i++)
		{
			maxLength = Math.Max(maxLength, codes[i].eu);
		}
		int[] counts = new int[maxLength + 1];
		for (int i = 0; i < codes.Length; i++)
		{
			counts[codes[i].eu]++;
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
			if (codes[i].eu != 0)
			{
				codes[i].et = next[codes[i].eu]++;
			}
		}
	}

	internal static u dy(s[] literal, s[] distance)
	{
		u table = new u();
		table.ez = dz(literal);
		table.fa = dz(distance);
		return table;
	}

	internal static t dz(s[] codes)
	{
		t root = new t();
		for (int i = 0; i < codes.Length; i++)
		{
			if (codes[i].eu == 0)
			{
				continue;
			}
			t node = root;
			for (int bit = codes[i].eu - 1; bit >= 0; bit--)
			{
				if (((codes[i].et >> bit) & 1) > 0)
				{
					node = node.ey ?? (node.ey = new t());
				}
				else
				{
					node = node.ex ?? (node.ex = new t());
				}
			}
			node.ev = true;
			node.ew = i;
		}
		return root;
	}
}
#endif
