/// <summary>
/// Holds the static glyph table for one bitmap font and the CLfontDef that bundles it with the
/// texture details, an empty kerning list and the line metrics. Each fontCharacter names a Unicode
/// character and the rectangle where its image sits in a 2048×2048 texture, plus a vertical offset
/// and a horizontal advance. Every uppercase letter reuses the exact rectangle and metrics of its
/// lowercase letter, so both cases draw the same image. The ' and , entries also share one
/// rectangle and differ only in offsetY. The array ends with an entry holding only '\0', which the
/// count in font6def leaves out. Because C# runs static field initializers in the order they are
/// written, font6def must stay below font6characters and font6kernings, or it would capture null
/// references to them.
/// </summary>
internal class font6data {
	// reference data
	private const int Y = 157;
	/// <summary>
	/// Y2 is used only as the offsetY of '(' and ')', whose height is Y. For them the lower edge is
	/// Y2 + Y = 20 + 157 = 177. That is the same edge most letters reach through their own Y - k
	/// offsets, so the brackets line up with the other glyphs. Changing Y or Y2 moves this shared
	/// edge, and the bracket entries and the lettered entries no longer agree.
	/// </summary>
	private const int Y2 = 20;

    // font data
    public static fontCharacter[] font6characters = new fontCharacter[]
    {
        new fontCharacter {
			// In each entry, x, y, width and height give the source rectangle in texture pixels.
			// The images fall into three bands: letters around y 1–180, a second band around y
			// 180–360, and digits and symbols around y 383–540. offsetY is written as Y minus a
			// per-glyph number, so every offset follows the baseline constant. For 'a', offsetY =
			// 157 − 117 = 40, and with height 137 the lower edge is 40 + 137 = 177. Descending
			// glyphs such as 'g' keep the same 117 but are 167 tall, so they reach 207. offsetX is
			// 0 in every entry. In all but one entry advanceX equals width.
			unicode = 'a',
			x = 0, y = 43, width = 102, height = 137,
			offsetX = 0, offsetY = Y - 117, advanceX = 102
		},
		new fontCharacter {
			unicode = 'b',
			x = 103, y = 45, width = 92, height = 135,
			offsetX = 0, offsetY = Y - 115, advanceX = 92
		},
		new fontCharacter {
			unicode = 'c',
			x = 194, y = 49, width = 104, height = 131,
			offsetX = 0, offsetY = Y - 111, advanceX = 104
		},
		new fontCharacter {
			unicode = 'ç',
			x = 298, y = 49, width = 104, height = 131,
			offsetX = 0, offsetY = Y - 111, advanceX = 104
		},
		new fontCharacter {
			unicode = 'd',
			x = 420, y = 45, width = 107, height = 135,
			offsetX = 0, offsetY = Y - 115, advanceX = 107
		},
		new fontCharacter {
			unicode = 'e',
			x = 560, y = 41, width = 107, height = 139,
			offsetX = 0, offsetY = Y - 119, advanceX = 107
		},
		new fontCharacter {
			unicode = 'f',
			x = 700, y = 41, width = 102, height = 139,
			offsetX = 0, offsetY = Y - 119, advanceX = 102
		},
		new fontCharacter {
			unicode = 'g',
			x = 840, y = 13, width = 116, height = 167,
			offsetX = 0, offsetY = Y - 117, advanceX = 116
		},
		new fontCharacter {
			unicode = 'h',
			x = 980, y = 43, width = 110, height = 137,
			offsetX = 0, offsetY = Y - 117, advanceX = 110
		},
		new fontCharacter {
			unicode = 'i',
			x = 1120, y = 40, width = 86, height = 140,
			offsetX = 0, offsetY = Y - 120, advanceX = 86
		},
		new fontCharacter {
			unicode = 'j',
			x = 1260, y = 1, width = 110, height = 179,
			offsetX = 0, offsetY = Y - 119, advanceX = 110
		},
		new fontCharacter {
			unicode = 'k',
			x = 1400, y = 43, width = 117, height = 137,
			offsetX = 0, offsetY = Y - 117, advanceX = 117
		},
		new fontCharacter {
			unicode = 'l',
			x = 1540, y = 41, width = 88, height = 139,
			offsetX = 0, offsetY = Y - 119, advanceX = 88
		},
		new fontCharacter {
			unicode = 'm',
			x = 1680, y = 43, width = 128, height = 137,
			offsetX = 0, offsetY = Y - 117, advanceX = 128
		},
		new fontCharacter {
			unicode = 'n',
			x = 1820, y = 39, width = 112, height = 141,
			offsetX = 0, offsetY = Y - 121, advanceX = 112
		},
		new fontCharacter {
			unicode = 'o',
			x = 0, y = 220, width = 120, height = 140,
			offsetX = 0, offsetY = Y - 120, advanceX = 120
		},
		new fontCharacter {
			unicode = 'p',
			x = 140, y = 201, width = 101, height = 159,
			offsetX = 0, offsetY = Y - 104, advanceX = 101
		},
		new fontCharacter {
			unicode = 'q',
			x = 280, y = 201, width = 101, height = 159,
			offsetX = 0, offsetY = Y - 104, advanceX = 101
		},
		new fontCharacter {
			unicode = 'r',
			x = 420, y = 221, width = 108, height = 139,
			offsetX = 0, offsetY = Y - 119, advanceX = 108
		},
		new fontCharacter {
			unicode = 's',
			x = 560, y = 224, width = 119, height = 136,
			offsetX = 0, offsetY = Y - 116, advanceX = 119
		},
		new fontCharacter {
			unicode = 't',
			x = 700, y = 223, width = 118, height = 137,
			offsetX = 0, offsetY = Y - 117, advanceX = 118
		},
		new fontCharacter {
			unicode = 'u',
			x = 840, y = 220, width = 119, height = 140,
			offsetX = 0, offsetY = Y - 120, advanceX = 119
		},
		new fontCharacter {
			unicode = 'v',
			x = 980, y = 221, width = 115, height = 139,
			offsetX = 0, offsetY = Y - 119, advanceX = 115
		},
		new fontCharacter {
			unicode = 'w',
			x = 1120, y = 220, width = 128, height = 140,
			offsetX = 0, offsetY = Y - 120, advanceX = 128
		},
		new fontCharacter {
			unicode = 'x',
			x = 1260, y = 229, width = 137, height = 131,
			offsetX = 0, offsetY = Y - 111, advanceX = 137
		},
		new fontCharacter {
			unicode = 'y',
			x = 1400, y = 200, width = 140, height = 160,
			offsetX = 0, offsetY = Y - 100, advanceX = 140
		},
		new fontCharacter {
			unicode = 'z',
			x = 1540, y = 231, width = 131, height = 129,
			offsetX = 0, offsetY = Y - 109, advanceX = 131
		},
		new fontCharacter {
			unicode = 'A',
			x = 0, y = 43, width = 102, height = 137,
			offsetX = 0, offsetY = Y - 117, advanceX = 102
		},
		new fontCharacter {
			unicode = 'B',
			x = 103, y = 45, width = 92, height = 135,
			offsetX = 0, offsetY = Y - 115, advanceX = 92
		},
		new fontCharacter {
			unicode = 'C',
			x = 194, y = 49, width = 104, height = 131,
			offsetX = 0, offsetY = Y - 111, advanceX = 104
		},
		new fontCharacter {
			unicode = 'Ç',
			x = 298, y = 49, width = 104, height = 131,
			offsetX = 0, offsetY = Y - 111, advanceX = 104
		},
		new fontCharacter {
			unicode = 'D',
			x = 420, y = 45, width = 107, height = 135,
			offsetX = 0, offsetY = Y - 115, advanceX = 107
		},
		new fontCharacter {
			unicode = 'E',
			x = 560, y = 41, width = 107, height = 139,
			offsetX = 0, offsetY = Y - 119, advanceX = 107
		},
		new fontCharacter {
			unicode = 'F',
			x = 700, y = 41, width = 102, height = 139,
			offsetX = 0, offsetY = Y - 119, advanceX = 102
		},
		new fontCharacter {
			unicode = 'G',
			x = 840, y = 13, width = 116, height = 167,
			offsetX = 0, offsetY = Y - 117, advanceX = 116
		},
		new fontCharacter {
			unicode = 'H',
			x = 980, y = 43, width = 110, height = 137,
			offsetX = 0, offsetY = Y - 117, advanceX = 110
		},
		new fontCharacter {
			unicode = 'I',
			x = 1120, y = 40, width = 86, height = 140,
			offsetX = 0, offsetY = Y - 120, advanceX = 86
		},
		new fontCharacter {
			unicode = 'J',
			x = 1260, y = 1, width = 110, height = 179,
			offsetX = 0, offsetY = Y - 119, advanceX = 110
		},
		new fontCharacter {
			unicode = 'K',
			x = 1400, y = 43, width = 117, height = 137,
			offsetX = 0, offsetY = Y - 117, advanceX = 117
		},
		new fontCharacter {
			unicode = 'L',
			x = 1540, y = 41, width = 88, height = 139,
			offsetX = 0, offsetY = Y - 119, advanceX = 88
		},
		new fontCharacter {
			unicode = 'M',
			x = 1680, y = 43, width = 128, height = 137,
			offsetX = 0, offsetY = Y - 117, advanceX = 128
		},
		new fontCharacter {
			unicode = 'N',
			x = 1820, y = 39, width = 112, height = 141,
			offsetX = 0, offsetY = Y - 121, advanceX = 112
		},
		new fontCharacter {
			unicode = 'O',
			x = 0, y = 220, width = 120, height = 140,
			offsetX = 0, offsetY = Y - 120, advanceX = 120
		},
		new fontCharacter {
			unicode = 'P',
			x = 140, y = 201, width = 101, height = 159,
			offsetX = 0, offsetY = Y - 104, advanceX = 101
		},
		new fontCharacter {
			unicode = 'Q',
			x = 280, y = 201, width = 101, height = 159,
			offsetX = 0, offsetY = Y - 104, advanceX = 101
		},
		new fontCharacter {
			unicode = 'R',
			x = 420, y = 221, width = 108, height = 139,
			offsetX = 0, offsetY = Y - 119, advanceX = 108
		},
		new fontCharacter {
			unicode = 'S',
			x = 560, y = 224, width = 119, height = 136,
			offsetX = 0, offsetY = Y - 116, advanceX = 119
		},
		new fontCharacter {
			unicode = 'T',
			x = 700, y = 223, width = 118, height = 137,
			offsetX = 0, offsetY = Y - 117, advanceX = 118
		},
		new fontCharacter {
			unicode = 'U',
			x = 840, y = 220, width = 119, height = 140,
			offsetX = 0, offsetY = Y - 120, advanceX = 119
		},
		new fontCharacter {
			unicode = 'V',
			x = 980, y = 221, width = 115, height = 139,
			offsetX = 0, offsetY = Y - 119, advanceX = 115
		},
		new fontCharacter {
			unicode = 'W',
			x = 1120, y = 220, width = 128, height = 140,
			offsetX = 0, offsetY = Y - 120, advanceX = 128
		},
		new fontCharacter {
			unicode = 'X',
			x = 1260, y = 229, width = 137, height = 131,
			offsetX = 0, offsetY = Y - 111, advanceX = 137
		},
		new fontCharacter {
			unicode = 'Y',
			x = 1400, y = 200, width = 140, height = 160,
			offsetX = 0, offsetY = Y - 100, advanceX = 140
		},
		new fontCharacter {
			unicode = 'Z',
			x = 1540, y = 231, width = 131, height = 129,
			offsetX = 0, offsetY = Y - 109, advanceX = 131
		},
		new fontCharacter {
			unicode = '!',
			x = 1960, y = 50, width = 84, height = 130,
			offsetX = 0, offsetY = Y - 110, advanceX = 84
		},
		new fontCharacter {
			unicode = '+',
			x = 1680, y = 180, width = 91, height = 84,
			offsetX = 0, offsetY = Y - 94, advanceX = 91
		},
		new fontCharacter {
			unicode = '-',
			x = 1680, y = 270, width = 80, height = 90,
			offsetX = 0, offsetY = Y - 100, advanceX = 80
		},
		new fontCharacter {
			unicode = '\'',
			x = 1768, y = 180, width = 75, height = 68,
			offsetX = 0, offsetY = Y - 118, advanceX = 75
		},
		new fontCharacter {
			unicode = ',',
			x = 1768, y = 180, width = 75, height = 68,
			offsetX = 0, offsetY = Y - 43, advanceX = 75
		},
		new fontCharacter {
			unicode = '=',
			x = 1760, y = 277, width = 80, height = 80,
			offsetX = 0, offsetY = Y - 110, advanceX = 80
		},
		new fontCharacter {
			unicode = '"',
			x = 1847, y = 180, width = 80, height = 65,
			offsetX = 0, offsetY = Y - 125, advanceX = 80
		},
		new fontCharacter {
			unicode = '.',
			x = 1865, y = 290, width = 65, height = 60,
			offsetX = 0, offsetY = Y - 50, advanceX = 65
		},
		new fontCharacter {
			unicode = ':',
			x = 1960, y = 180, width = 60, height = 84,
			offsetX = 0, offsetY = Y - 84, advanceX = 60
		},
		new fontCharacter {
			unicode = '0',
			x = 0, y = 421, width = 82, height = 119,
			offsetX = 0, offsetY = Y - 99, advanceX = 82
		},
		new fontCharacter {
			unicode = '1',
			x = 80, y = 408, width = 82, height = 132,
			offsetX = 0, offsetY = Y - 112, advanceX = 82
		},
		new fontCharacter {
			unicode = '2',
			x = 174, y = 400, width = 92, height = 140,
			offsetX = 0, offsetY = Y - 120, advanceX = 92
		},
		new fontCharacter {
			unicode = '3',
			x = 282, y = 400, width = 84, height = 140,
			offsetX = 0, offsetY = Y - 120, advanceX = 84
		},
		new fontCharacter {
			unicode = '4',
			x = 368, y = 400, width = 98, height = 140,
			offsetX = 0, offsetY = Y - 120, advanceX = 98
		},
		new fontCharacter {
			unicode = '5',
			x = 468, y = 384, width = 96, height = 156,
			offsetX = 0, offsetY = Y - 123, advanceX = 96
		},
		new fontCharacter {
			unicode = '6',
			x = 560, y = 400, width = 96, height = 140,
			offsetX = 0, offsetY = Y - 120, advanceX = 96
		},
		new fontCharacter {
			unicode = '7',
			x = 662, y = 400, width = 102, height = 140,
			offsetX = 0, offsetY = Y - 120, advanceX = 102
		},
		new fontCharacter {
			unicode = '8',
			x = 782, y = 400, width = 102, height = 140,
			offsetX = 0, offsetY = Y - 120, advanceX = 107
		},
		new fontCharacter {
			unicode = '9',
			x = 900, y = 400, width = 100, height = 140,
			offsetX = 0, offsetY = Y - 120, advanceX = 100
		},
		new fontCharacter {
			unicode = '(',
			x = 1007, y = 383, width = 112, height = Y,
			offsetX = 0, offsetY = Y2, advanceX = 112
		},
		new fontCharacter {
			unicode = ')',
			x = 1120, y = 383, width = 112, height = Y,
			offsetX = 0, offsetY = Y2, advanceX = 112
		},
		new fontCharacter {
			unicode = '/',
			x = 1232, y = 400, width = 144, height = 140,
			offsetX = 0, offsetY = Y - 120, advanceX = 144
		},
		new fontCharacter {
			unicode = '@',
			x = 1375, y = 411, width = 113, height = 129,
			offsetX = 0, offsetY = Y - 109, advanceX = 113
		},
		new fontCharacter {
			unicode = '%',
			x = 1488, y = 400, width = 143, height = 140,
			offsetX = 0, offsetY = Y - 120, advanceX = 143
		},
		new fontCharacter {
			unicode = '£',
			x = 1630, y = 395, width = 113, height = 145,
			offsetX = 0, offsetY = Y - 125, advanceX = 113
		},
		new fontCharacter {
			unicode = '?',
			x = 1744, y = 408, width = 118, height = 132,
			offsetX = 0, offsetY = Y - 112, advanceX = 118
		},
		new fontCharacter {
			unicode = '&',
			x = 1872, y = 395, width = 128, height = 145,
			offsetX = 0, offsetY = Y - 125, advanceX = 128
		},
		new fontCharacter {
			unicode = '\0'
		}
    };
	
	/// <summary>
	/// Holds no kerning pairs. The numKernings value of 0 in font6def must match this array's
	/// length, so both change together if pairs are added.
	/// </summary>
	public static fontKerning[] font6kernings = new fontKerning[]
	{
	};

    /// <summary>
    /// Ties the glyph table to its texture and line metrics. The texture is named "g2_misc1" and
    /// its size of 2048 by 2048 bounds every rectangle in the table. numCharacters is 81: 27
    /// lowercase letters (a–z plus ç), 27 uppercase, 9 punctuation marks, 10 digits and 8 further
    /// symbols. That is the length of font6characters minus the trailing '\0' entry, so adding or
    /// removing a glyph means updating this count by hand. baseHeight reuses Y, keeping it in step
    /// with every offsetY above. lineHeight of 237 is 80 more than that baseline depth.
    /// </summary>
    public static CLfontDef font6def = new CLfontDef {
		textureFilename 		= "g2_misc1",
		textureWidth 			= 2048,
		textureHeight			= 2048,
		fontCharacters 			= font6characters,
		numCharacters 			= 81,
		fontKernings 			= font6kernings,
		numKernings				= 0,
		baseHeight				= Y,		// baseline - from the top
		lineHeight				= 237,		// y-advance (also known as line-gap)
	};
}
