/*
 * Packs and unpacks values bit by bit, most significant bit first, in a caller-supplied byte
 * buffer, using one cursor for both writing and reading. initialise must run first and resets that
 * cursor, so reading back what was just written needs a second initialise. Every add and read
 * method goes through addBit or getBit. File streams open with the characters C, L, A, B and an
 * 8-bit content type, and chunks are tagged with 10-bit types.
 */
using System;

public class CLbitStream
{
	private byte[] buffer;
	private int size;

	private int currentPos;
	private int currentBit;

	public void initialise(byte[] buf, int len)
	{
		buffer = buf;
		size = len;

		currentPos = 0;
		currentBit = 0;
	}

	public void addBit(uint bitVal)
	{
		// Writes past len are dropped silently, and the cursor stays at the end.
		if (currentPos >= size)
		{
			return;
		}

		if (bitVal != 0)
		{
			buffer[currentPos] |= (byte)(1 << (7 - currentBit));
		}
		else
		{
			// A zero bit is cleared rather than left alone, so a reused buffer needs no zeroing
			// first.
			buffer[currentPos] &= (byte)(~(1 << (7 - currentBit)));
		}

		currentBit++;
		if (currentBit == 8)
		{
			currentPos++;
			currentBit = 0;
		}
	}

	public void addUnsignedBits(uint val, int bits)
	{
		uint tmpVal = val;
		// Bit counts of 32 or more skip the clamp. Example: val 300 with 8 bits becomes 255.
		if (bits < 32 && val > ((1 << bits) - 1))
		{
            tmpVal = ((1u << bits) - 1u);
            Console.WriteLine("Warning - CLbitStream::addUnsignedBits - val {0} is too big, and was clamped to {1}.", val, tmpVal);
		}

		for (int i = 0; i < bits; i++)
		{
			addBit((tmpVal >> (bits - i - 1)) & 1);
		}
	}

	public void addSignedBits(int val, int bits)
	{
		for (int i = 0; i < bits; i++)
		{
			addBit((uint)((val >> (bits - i - 1)) & 1));
		}
	}

	// Fixed point with 8 fractional bits - Information loss
	public void addFloat8(float val)
	{
		// The cast truncates toward zero: -0.3 gives -76.8, which is stored as -76 and read back
		// as -0.296875.
		int valueBits = (int)(val * 256.0f);
		addSignedBits(valueBits, 32);
	}

	public void addBool(bool val)
	{
		addUnsignedBits((uint)(val ? 1 : 0), 1);
	}

	public int getByteLen()
	{
		if (currentBit == 0)
		{
			return currentPos;
		}

		// A partly written byte counts as a whole byte: position 3 at bit 2 gives 4.
		return (currentPos + 1);
	}

	public uint getBit()
	{
		// Reads past len return zero bits.
		if (currentPos >= size)
		{
			return 0;
		}

		uint val = (((uint)(buffer[currentPos]) >> (7 - currentBit)) & 1);

		currentBit++;
		if (currentBit == 8)
		{
			currentPos++;
			currentBit = 0;
		}

		return val;
	}

	public uint readUnsignedBits(int bits)
	{
		uint val = 0;
		for (int i = 0; i < bits; i++)
		{
			val = (val << 1) | getBit();
		}

		return val;
	}

	public int readSignedBits(int bits)
	{
		if (bits == 0)
		{
			return 0;
		}

		int val = 0;

		if (getBit() != 0)
		{
			// The first bit is the sign, and starting at -1 sign-extends the value. Example: the 4
			// bits 1011 step through -1, -2, -3 and end at -5.
			val = -1;
		}

		for (int i = 1; i < bits; i++)
		{
			val = (val * 2) + (int)getBit();
		}

		return val;
	}

	public float readFloat8()
	{
		return (readSignedBits(32) / 256.0f);
	}
	
	public string readString()
	{
		// The 10-bit length allows at most 1023 characters, each stored as 8 bits.
		int len = (int)readUnsignedBits(10);

		string s = "";

		for (int n = 0; n < len; n++)
		{
			s += (char)readSignedBits(8);
		}

		return s;
	}

	public bool readBool()
	{
		return (readUnsignedBits(1) != 0);
	}

	public void addHeaderAndFileContentType(CLgame2constants.e_fileContentType fct)
	{
		addSignedBits((int)'C', 8);
		addSignedBits((int)'L', 8);
		addSignedBits((int)'A', 8);
		addSignedBits((int)'B', 8);

		addFileContentType(fct);
	}
	public bool checkHeaderAndFileContentType(CLgame2constants.e_fileContentType fct)
	{
		// A mismatch returns at once, leaving the cursor after the bits already read.
		if (readSignedBits(8) != (int)'C') return(false);
		if (readSignedBits(8) != (int)'L') return(false);
		if (readSignedBits(8) != (int)'A') return(false);
		if (readSignedBits(8) != (int)'B') return(false);

		if (!checkFileContentType(fct)) return(false);

		return(true);
	}

	private void addFileContentType(CLgame2constants.e_fileContentType fct)
	{
		addUnsignedBits((uint)(fct), 8);
	}	
	private CLgame2constants.e_fileContentType readFileContentType()
	{
		return((CLgame2constants.e_fileContentType)(readUnsignedBits(8)));
	}
	private bool checkFileContentType(CLgame2constants.e_fileContentType fct)
	{
		return((readFileContentType() == fct));
	}

	public void addFileChunkType(CLgame2constants.e_fileChunkType fct)
	{
		addUnsignedBits((uint)(fct), 10);
	}
	public CLgame2constants.e_fileChunkType readFileChunkType()
	{
		return((CLgame2constants.e_fileChunkType)(readUnsignedBits(10)));
	}
	public bool checkFileChunkType(CLgame2constants.e_fileChunkType fct)
	{
		return((readFileChunkType() == fct));
	}
}
