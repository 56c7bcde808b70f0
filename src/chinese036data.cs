/// <summary>
/// Builds one bitmap-font definition in a static constructor, so it is ready before any code first
/// reads the public definition. The constructor fills a glyph table that maps each listed character
/// to a rectangle in a 512 by 1024 texture atlas, together with per-glyph offsets and an advance.
/// It then fills a kerning table that holds only a terminating entry. Last, it wraps both arrays,
/// the texture name and the line metrics in one CLfontDef. The glyph and kerning arrays are
/// private, so the definition is the only way other code reaches this data. The order matters: the
/// definition must be built after both arrays exist, or it would hold null references.
/// </summary>
class chinese036data {
	/// <summary>
	/// Glyph table shared with the definition below. Arrays are reference types, so
	/// chinese036def.fontCharacters points to this same array object rather than a copy. Any change
	/// made to an entry through the definition is therefore also seen here. It is assigned only in
	/// the static constructor and is never replaced afterwards.
	/// </summary>
	static fontCharacter[] chinese036characters;
	/// <summary>
	/// Kerning table, shared by reference with chinese036def.fontKernings in the same way as the
	/// glyph table. In this font it holds only the terminating entry, which matches the numKernings
	/// value of 0 set on the definition.
	/// </summary>
	static fontKerning[] chinese036kernings;
	/// <summary>
	/// The only public member and so the only way to reach this font's data. It is null until the
	/// static constructor finishes. C# runs that constructor exactly once, before the first access
	/// to any static member of the class. A caller that reads this field therefore always gets the
	/// fully built definition, and the first such read pays the cost of allocating every glyph
	/// entry.
	/// </summary>
	public static CLfontDef chinese036def;
		/// <summary>
		/// Explicit static constructor that builds the whole font in three steps: glyphs, kernings,
		/// then the definition that refers to both. If anything in it threw, the runtime would wrap
		/// the failure in a TypeInitializationException and the class would stay unusable for the
		/// rest of the application domain. That cannot come from the literals themselves, only from
		/// the fontCharacter, fontKerning or CLfontDef initializers, which are not in this file.
		/// </summary>
		static chinese036data() {
		// Each entry places one character in the atlas. x and y give the top-left pixel of its
		// rectangle and width and height its size. For example, '中' at x 0, y 280, width 24,
		// height 29 covers columns 0 to 23 and rows 280 to 308. As fractions of the 512 by 1024
		// texture, its corner sits at 0 and 280/1024, about 0.273. The entries cover ASCII
		// punctuation, digits and Latin letters, a few Latin-1 and general punctuation signs, CJK
		// ideographs, and finally fullwidth punctuation, followed by a terminating entry.
		chinese036characters = new fontCharacter[]{
			new fontCharacter {
				// Space has a 5 by 5 rectangle, from column 496 to 500 and row 332 to 336, with
				// offsetX -2 and offsetY 33, but an advance of 7. Its horizontal step of 7
				// therefore comes from advanceX alone and not from the width of its rectangle. The
				// same holds for marks such as '.', whose 7-pixel-wide rectangle also has an
				// advance of 7, and for full-width ones such as '、', whose 11-pixel-wide rectangle
				// has an advance of 27. Latin glyphs use advances between 5 and 27, while the CJK
				// and fullwidth entries use 27 throughout the examples here. Take care when
				// editing a wide glyph with negative offsetX. For example, '从' has width 30 and
				// offsetX -2, so it spans from -2 to 28 relative to its start. That is one pixel
				// more than its 27 advance, so neighbouring glyphs can touch. Fullwidth marks
				// centre a narrow rectangle inside the 27 advance. For example, '！' with offsetX
				// 10 and width 7 has its middle at 10 + 3.5 = 13.5, which is half of 27.
				unicode = ' ', x = 496, y = 332, width = 5, height = 5, offsetX = -2, offsetY = 33, advanceX = 7
			},
			new fontCharacter {
				unicode = '"', x = 270, y = 658, width = 12, height = 11, offsetX = -1, offsetY = 7, advanceX = 9
			},
			new fontCharacter {
				unicode = '%', x = 52, y = 609, width = 24, height = 25, offsetX = 0, offsetY = 6, advanceX = 24
			},
			new fontCharacter {
				unicode = '\'', x = 306, y = 658, width = 7, height = 11, offsetX = -1, offsetY = 7, advanceX = 5
			},
			new fontCharacter {
				unicode = '(', x = 335, y = 0, width = 11, height = 30, offsetX = -1, offsetY = 6, advanceX = 9
			},
			new fontCharacter {
				unicode = ')', x = 348, y = 0, width = 11, height = 30, offsetX = -1, offsetY = 6, advanceX = 9
			},
			new fontCharacter {
				unicode = ',', x = 297, y = 658, width = 7, height = 11, offsetX = 0, offsetY = 24, advanceX = 7
			},
			new fontCharacter {
				unicode = '-', x = 496, y = 115, width = 11, height = 7, offsetX = -1, offsetY = 18, advanceX = 9
			},
			new fontCharacter {
				unicode = '.', x = 422, y = 657, width = 7, height = 7, offsetX = 0, offsetY = 24, advanceX = 7
			},
			new fontCharacter {
				unicode = '/', x = 496, y = 306, width = 12, height = 24, offsetX = -2, offsetY = 7, advanceX = 7
			},
			new fontCharacter {
				unicode = '0', x = 170, y = 607, width = 17, height = 25, offsetX = -1, offsetY = 6, advanceX = 15
			},
			new fontCharacter {
				unicode = '1', x = 496, y = 89, width = 12, height = 24, offsetX = 1, offsetY = 7, advanceX = 15
			},
			new fontCharacter {
				unicode = '2', x = 493, y = 279, width = 17, height = 25, offsetX = -2, offsetY = 6, advanceX = 15
			},
			new fontCharacter {
				unicode = '3', x = 493, y = 217, width = 17, height = 25, offsetX = -1, offsetY = 6, advanceX = 15
			},
			new fontCharacter {
				unicode = '4', x = 151, y = 634, width = 18, height = 24, offsetX = -2, offsetY = 7, advanceX = 15
			},
			new fontCharacter {
				unicode = '5', x = 228, y = 633, width = 17, height = 24, offsetX = -1, offsetY = 7, advanceX = 15
			},
			new fontCharacter {
				unicode = '6', x = 208, y = 607, width = 17, height = 25, offsetX = -1, offsetY = 6, advanceX = 15
			},
			new fontCharacter {
				unicode = '7', x = 209, y = 634, width = 17, height = 24, offsetX = -1, offsetY = 7, advanceX = 15
			},
			new fontCharacter {
				unicode = '8', x = 246, y = 606, width = 17, height = 25, offsetX = -1, offsetY = 6, advanceX = 15
			},
			new fontCharacter {
				unicode = '9', x = 227, y = 606, width = 17, height = 25, offsetX = -1, offsetY = 6, advanceX = 15
			},
			new fontCharacter {
				unicode = ':', x = 237, y = 659, width = 7, height = 19, offsetX = 0, offsetY = 12, advanceX = 7
			},
			new fontCharacter {
				unicode = ';', x = 462, y = 631, width = 7, height = 23, offsetX = 0, offsetY = 12, advanceX = 7
			},
			new fontCharacter {
				unicode = '?', x = 189, y = 607, width = 17, height = 25, offsetX = -1, offsetY = 6, advanceX = 15
			},
			new fontCharacter {
				unicode = '@', x = 93, y = 0, width = 29, height = 30, offsetX = -1, offsetY = 6, advanceX = 27
			},
			new fontCharacter {
				unicode = 'A', x = 393, y = 605, width = 22, height = 24, offsetX = -2, offsetY = 7, advanceX = 18
			},
			new fontCharacter {
				unicode = 'B', x = 130, y = 634, width = 19, height = 24, offsetX = 0, offsetY = 7, advanceX = 18
			},
			new fontCharacter {
				unicode = 'C', x = 126, y = 607, width = 21, height = 25, offsetX = -1, offsetY = 6, advanceX = 19
			},
			new fontCharacter {
				unicode = 'D', x = 0, y = 636, width = 20, height = 24, offsetX = 0, offsetY = 7, advanceX = 19
			},
			new fontCharacter {
				unicode = 'E', x = 109, y = 635, width = 19, height = 24, offsetX = 0, offsetY = 7, advanceX = 18
			},
			new fontCharacter {
				unicode = 'F', x = 171, y = 634, width = 17, height = 24, offsetX = 0, offsetY = 7, advanceX = 16
			},
			new fontCharacter {
				unicode = 'G', x = 78, y = 608, width = 22, height = 25, offsetX = -1, offsetY = 6, advanceX = 21
			},
			new fontCharacter {
				unicode = 'H', x = 22, y = 636, width = 20, height = 24, offsetX = 0, offsetY = 7, advanceX = 19
			},
			new fontCharacter {
				unicode = 'I', x = 496, y = 578, width = 7, height = 24, offsetX = 0, offsetY = 7, advanceX = 7
			},
			new fontCharacter {
				unicode = 'J', x = 373, y = 632, width = 15, height = 24, offsetX = -2, offsetY = 7, advanceX = 13
			},
			new fontCharacter {
				unicode = 'K', x = 66, y = 636, width = 20, height = 24, offsetX = 0, offsetY = 7, advanceX = 18
			},
			new fontCharacter {
				unicode = 'L', x = 265, y = 632, width = 16, height = 24, offsetX = 0, offsetY = 7, advanceX = 15
			},
			new fontCharacter {
				unicode = 'M', x = 296, y = 606, width = 23, height = 24, offsetX = 0, offsetY = 7, advanceX = 22
			},
			new fontCharacter {
				unicode = 'N', x = 44, y = 636, width = 20, height = 24, offsetX = 0, offsetY = 7, advanceX = 19
			},
			new fontCharacter {
				unicode = 'O', x = 102, y = 608, width = 22, height = 25, offsetX = -1, offsetY = 6, advanceX = 21
			},
			new fontCharacter {
				unicode = 'P', x = 88, y = 635, width = 19, height = 24, offsetX = 0, offsetY = 7, advanceX = 18
			},
			new fontCharacter {
				unicode = 'Q', x = 361, y = 578, width = 23, height = 26, offsetX = -1, offsetY = 6, advanceX = 21
			},
			new fontCharacter {
				unicode = 'R', x = 417, y = 605, width = 21, height = 24, offsetX = 0, offsetY = 7, advanceX = 19
			},
			new fontCharacter {
				unicode = 'S', x = 149, y = 607, width = 19, height = 25, offsetX = -1, offsetY = 6, advanceX = 18
			},
			new fontCharacter {
				unicode = 'T', x = 440, y = 605, width = 20, height = 24, offsetX = -2, offsetY = 7, advanceX = 16
			},
			new fontCharacter {
				unicode = 'U', x = 462, y = 605, width = 20, height = 24, offsetX = 0, offsetY = 7, advanceX = 19
			},
			new fontCharacter {
				unicode = 'V', x = 321, y = 606, width = 22, height = 24, offsetX = -2, offsetY = 7, advanceX = 18
			},
			new fontCharacter {
				unicode = 'W', x = 265, y = 606, width = 29, height = 24, offsetX = -2, offsetY = 7, advanceX = 25
			},
			new fontCharacter {
				unicode = 'X', x = 345, y = 606, width = 22, height = 24, offsetX = -2, offsetY = 7, advanceX = 18
			},
			new fontCharacter {
				unicode = 'Y', x = 369, y = 606, width = 22, height = 24, offsetX = -2, offsetY = 7, advanceX = 18
			},
			new fontCharacter {
				unicode = 'Z', x = 484, y = 605, width = 20, height = 24, offsetX = -2, offsetY = 7, advanceX = 16
			},
			new fontCharacter {
				unicode = '\\', x = 498, y = 549, width = 12, height = 24, offsetX = -2, offsetY = 7, advanceX = 7
			},
			new fontCharacter {
				unicode = '`', x = 324, y = 658, width = 9, height = 8, offsetX = -1, offsetY = 7, advanceX = 9
			},
			new fontCharacter {
				unicode = 'a', x = 147, y = 660, width = 17, height = 19, offsetX = -1, offsetY = 12, advanceX = 15
			},
			new fontCharacter {
				unicode = 'b', x = 301, y = 632, width = 16, height = 24, offsetX = 0, offsetY = 7, advanceX = 15
			},
			new fontCharacter {
				unicode = 'c', x = 166, y = 660, width = 17, height = 19, offsetX = -1, offsetY = 12, advanceX = 13
			},
			new fontCharacter {
				unicode = 'd', x = 247, y = 633, width = 16, height = 24, offsetX = -1, offsetY = 7, advanceX = 15
			},
			new fontCharacter {
				unicode = 'e', x = 71, y = 662, width = 17, height = 19, offsetX = -1, offsetY = 12, advanceX = 15
			},
			new fontCharacter {
				unicode = 'f', x = 496, y = 62, width = 12, height = 25, offsetX = -2, offsetY = 6, advanceX = 7
			},
			new fontCharacter {
				unicode = 'g', x = 355, y = 632, width = 16, height = 24, offsetX = -1, offsetY = 12, advanceX = 15
			},
			new fontCharacter {
				unicode = 'h', x = 390, y = 632, width = 15, height = 24, offsetX = 0, offsetY = 7, advanceX = 15
			},
			new fontCharacter {
				unicode = 'i', x = 407, y = 631, width = 7, height = 24, offsetX = 0, offsetY = 7, advanceX = 6
			},
			new fontCharacter {
				unicode = 'j', x = 496, y = 31, width = 9, height = 29, offsetX = -2, offsetY = 7, advanceX = 6
			},
			new fontCharacter {
				unicode = 'k', x = 319, y = 632, width = 16, height = 24, offsetX = 0, offsetY = 7, advanceX = 13
			},
			new fontCharacter {
				unicode = 'l', x = 416, y = 631, width = 7, height = 24, offsetX = 0, offsetY = 7, advanceX = 6
			},
			new fontCharacter {
				unicode = 'm', x = 0, y = 662, width = 24, height = 19, offsetX = -1, offsetY = 12, advanceX = 22
			},
			new fontCharacter {
				unicode = 'n', x = 220, y = 660, width = 15, height = 19, offsetX = 0, offsetY = 12, advanceX = 15
			},
			new fontCharacter {
				unicode = 'o', x = 109, y = 661, width = 17, height = 19, offsetX = -1, offsetY = 12, advanceX = 15
			},
			new fontCharacter {
				unicode = 'p', x = 283, y = 632, width = 16, height = 24, offsetX = 0, offsetY = 12, advanceX = 15
			},
			new fontCharacter {
				unicode = 'q', x = 337, y = 632, width = 16, height = 24, offsetX = -1, offsetY = 12, advanceX = 15
			},
			new fontCharacter {
				unicode = 'r', x = 499, y = 631, width = 11, height = 19, offsetX = 0, offsetY = 12, advanceX = 9
			},
			new fontCharacter {
				unicode = 's', x = 185, y = 660, width = 16, height = 19, offsetX = -2, offsetY = 12, advanceX = 13
			},
			new fontCharacter {
				unicode = 't', x = 499, y = 487, width = 11, height = 24, offsetX = -2, offsetY = 7, advanceX = 7
			},
			new fontCharacter {
				unicode = 'u', x = 203, y = 660, width = 15, height = 19, offsetX = 0, offsetY = 12, advanceX = 15
			},
			new fontCharacter {
				unicode = 'v', x = 128, y = 661, width = 17, height = 19, offsetX = -2, offsetY = 12, advanceX = 13
			},
			new fontCharacter {
				unicode = 'w', x = 26, y = 662, width = 23, height = 19, offsetX = -2, offsetY = 12, advanceX = 19
			},
			new fontCharacter {
				unicode = 'x', x = 51, y = 662, width = 18, height = 19, offsetX = -2, offsetY = 12, advanceX = 13
			},
			new fontCharacter {
				unicode = 'y', x = 190, y = 634, width = 17, height = 24, offsetX = -2, offsetY = 12, advanceX = 13
			},
			new fontCharacter {
				unicode = 'z', x = 90, y = 661, width = 17, height = 19, offsetX = -2, offsetY = 12, advanceX = 13
			},
			new fontCharacter {
				unicode = '{', x = 307, y = 0, width = 12, height = 30, offsetX = -1, offsetY = 6, advanceX = 9
			},
			new fontCharacter {
				unicode = '}', x = 321, y = 0, width = 12, height = 30, offsetX = -1, offsetY = 6, advanceX = 9
			},
			new fontCharacter {
				unicode = '£', x = 492, y = 340, width = 18, height = 25, offsetX = -2, offsetY = 6, advanceX = 15
			},
			new fontCharacter {
				unicode = '©', x = 26, y = 609, width = 24, height = 25, offsetX = -2, offsetY = 6, advanceX = 20
			},
			new fontCharacter {
				unicode = '®', x = 0, y = 609, width = 24, height = 25, offsetX = -2, offsetY = 6, advanceX = 20
			},
			new fontCharacter {
				unicode = '—', x = 335, y = 658, width = 31, height = 7, offsetX = -2, offsetY = 18, advanceX = 27
			},
			new fontCharacter {
				unicode = '…', x = 395, y = 658, width = 25, height = 7, offsetX = 1, offsetY = 24, advanceX = 27
			},
			new fontCharacter {
				unicode = '、', x = 284, y = 658, width = 11, height = 11, offsetX = 0, offsetY = 22, advanceX = 27
			},
			new fontCharacter {
				unicode = '。', x = 255, y = 659, width = 13, height = 12, offsetX = 0, offsetY = 20, advanceX = 27
			},
			new fontCharacter {
				unicode = '一', x = 368, y = 658, width = 25, height = 7, offsetX = 1, offsetY = 14, advanceX = 27
			},
			new fontCharacter {
				unicode = '三', x = 434, y = 631, width = 26, height = 23, offsetX = 0, offsetY = 7, advanceX = 27
			},
			new fontCharacter {
				unicode = '上', x = 208, y = 549, width = 27, height = 27, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '下', x = 29, y = 580, width = 26, height = 27, offsetX = 0, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '不', x = 237, y = 549, width = 27, height = 27, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '丢', x = 0, y = 491, width = 27, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '两', x = 295, y = 549, width = 27, height = 27, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '中', x = 0, y = 280, width = 24, height = 29, offsetX = 1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '为', x = 0, y = 521, width = 24, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '之', x = 270, y = 187, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '乐', x = 186, y = 340, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '买', x = 336, y = 520, width = 28, height = 27, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '了', x = 486, y = 520, width = 22, height = 27, offsetX = 2, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '二', x = 471, y = 631, width = 26, height = 19, offsetX = 0, offsetY = 9, advanceX = 27
			},
			new fontCharacter {
				unicode = '些', x = 382, y = 549, width = 27, height = 27, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '人', x = 270, y = 400, width = 28, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '仍', x = 29, y = 491, width = 27, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '从', x = 387, y = 0, width = 30, height = 29, offsetX = -2, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '仔', x = 90, y = 280, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '他', x = 451, y = 0, width = 29, height = 29, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '以', x = 396, y = 520, width = 28, height = 27, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '们', x = 450, y = 370, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '件', x = 0, y = 0, width = 29, height = 30, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '任', x = 124, y = 125, width = 29, height = 29, offsetX = -2, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '会', x = 390, y = 370, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '但', x = 30, y = 156, width = 28, height = 29, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '位', x = 240, y = 370, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '住', x = 0, y = 187, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '体', x = 341, y = 340, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '何', x = 93, y = 32, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '余', x = 248, y = 0, width = 28, height = 30, offsetX = 0, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '作', x = 124, y = 0, width = 29, height = 30, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '佳', x = 155, y = 0, width = 29, height = 30, offsetX = -2, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '使', x = 186, y = 32, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '侧', x = 0, y = 249, width = 27, height = 29, offsetX = -2, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '保', x = 279, y = 32, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '停', x = 30, y = 431, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '健', x = 310, y = 32, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '儿', x = 341, y = 32, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '先', x = 58, y = 491, width = 27, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '关', x = 120, y = 187, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '其', x = 174, y = 218, width = 27, height = 29, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '具', x = 456, y = 520, width = 28, height = 27, offsetX = 0, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '再', x = 366, y = 520, width = 28, height = 27, offsetX = 0, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '冲', x = 87, y = 490, width = 27, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '况', x = 247, y = 578, width = 28, height = 26, offsetX = -1, offsetY = 6, advanceX = 27
			},
			new fontCharacter {
				unicode = '冻', x = 60, y = 187, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '减', x = 403, y = 31, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '出', x = 473, y = 490, width = 24, height = 28, offsetX = 2, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '击', x = 58, y = 249, width = 27, height = 29, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '分', x = 440, y = 549, width = 27, height = 27, offsetX = 0, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '划', x = 116, y = 490, width = 27, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '刚', x = 392, y = 490, width = 25, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '删', x = 87, y = 218, width = 27, height = 29, offsetX = -2, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '利', x = 145, y = 490, width = 27, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '别', x = 345, y = 249, width = 26, height = 29, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '到', x = 435, y = 218, width = 27, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '制', x = 29, y = 249, width = 27, height = 29, offsetX = 0, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '前', x = 116, y = 249, width = 27, height = 29, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '剩', x = 360, y = 400, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '力', x = 202, y = 490, width = 26, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '功', x = 317, y = 249, width = 26, height = 29, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '加', x = 232, y = 249, width = 27, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '务', x = 121, y = 280, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '动', x = 450, y = 430, width = 27, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '努', x = 240, y = 187, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '励', x = 210, y = 370, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '包', x = 120, y = 370, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '匙', x = 124, y = 63, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '十', x = 261, y = 249, width = 26, height = 29, offsetX = 1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '升', x = 479, y = 430, width = 27, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '单', x = 248, y = 125, width = 28, height = 29, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '卡', x = 0, y = 218, width = 27, height = 29, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '即', x = 0, y = 461, width = 27, height = 28, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '去', x = 203, y = 460, width = 27, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '反', x = 119, y = 520, width = 29, height = 27, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '取', x = 310, y = 340, width = 29, height = 28, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '只', x = 277, y = 578, width = 27, height = 26, offsetX = 0, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '可', x = 324, y = 549, width = 27, height = 27, offsetX = 0, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '名', x = 338, y = 490, width = 25, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '后', x = 30, y = 187, width = 28, height = 29, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '向', x = 483, y = 248, width = 24, height = 29, offsetX = 1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '否', x = 90, y = 370, width = 28, height = 28, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '告', x = 261, y = 218, width = 27, height = 29, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '员', x = 311, y = 490, width = 25, height = 28, offsetX = 0, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '周', x = 29, y = 461, width = 27, height = 28, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '和', x = 480, y = 186, width = 27, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '品', x = 141, y = 578, width = 25, height = 27, offsetX = 1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '商', x = 420, y = 370, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '喜', x = 58, y = 461, width = 27, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '四', x = 335, y = 578, width = 24, height = 26, offsetX = 1, offsetY = 6, advanceX = 27
			},
			new fontCharacter {
				unicode = '回', x = 470, y = 578, width = 24, height = 25, offsetX = 1, offsetY = 6, advanceX = 27
			},
			new fontCharacter {
				unicode = '围', x = 230, y = 490, width = 25, height = 28, offsetX = 1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '在', x = 60, y = 400, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '块', x = 307, y = 280, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '型', x = 120, y = 549, width = 28, height = 27, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '增', x = 372, y = 63, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '备', x = 210, y = 400, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '复', x = 300, y = 400, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '多', x = 373, y = 249, width = 26, height = 29, offsetX = 0, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '大', x = 29, y = 218, width = 27, height = 29, offsetX = 0, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '太', x = 116, y = 460, width = 27, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '失', x = 319, y = 218, width = 27, height = 29, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '奖', x = 155, y = 94, width = 29, height = 29, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '好', x = 186, y = 94, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '如', x = 87, y = 249, width = 27, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '始', x = 240, y = 156, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '存', x = 180, y = 156, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '它', x = 284, y = 490, width = 25, height = 28, offsetX = 1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '完', x = 330, y = 430, width = 28, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '定', x = 217, y = 94, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '寻', x = 266, y = 549, width = 27, height = 27, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '将', x = 369, y = 280, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '小', x = 145, y = 460, width = 27, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '尝', x = 377, y = 218, width = 27, height = 29, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '就', x = 372, y = 340, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '屏', x = 462, y = 340, width = 28, height = 28, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '已', x = 443, y = 578, width = 25, height = 25, offsetX = 2, offsetY = 6, advanceX = 27
			},
			new fontCharacter {
				unicode = '希', x = 300, y = 187, width = 28, height = 29, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '幕', x = 62, y = 63, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '干', x = 85, y = 579, width = 26, height = 27, offsetX = 0, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '平', x = 174, y = 460, width = 27, height = 28, offsetX = 0, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '并', x = 232, y = 218, width = 27, height = 29, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '序', x = 420, y = 156, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '底', x = 93, y = 94, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '店', x = 31, y = 94, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '庞', x = 183, y = 280, width = 29, height = 28, offsetX = -2, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '度', x = 60, y = 430, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '康', x = 372, y = 32, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '开', x = 90, y = 430, width = 28, height = 28, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '式', x = 390, y = 430, width = 28, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '当', x = 429, y = 249, width = 25, height = 29, offsetX = 1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '形', x = 90, y = 187, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '彻', x = 30, y = 401, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '很', x = 310, y = 63, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '得', x = 180, y = 187, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '微', x = 279, y = 63, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '心', x = 216, y = 578, width = 29, height = 26, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '快', x = 217, y = 63, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '性', x = 480, y = 155, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '总', x = 120, y = 400, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '恢', x = 276, y = 280, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '恭', x = 214, y = 280, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '恰', x = 0, y = 63, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '您', x = 26, y = 521, width = 29, height = 27, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '情', x = 434, y = 31, width = 29, height = 29, offsetX = -2, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '慢', x = 338, y = 280, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '戏', x = 308, y = 125, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '成', x = 150, y = 370, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '我', x = 261, y = 460, width = 27, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '所', x = 152, y = 280, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '执', x = 93, y = 340, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '扩', x = 278, y = 125, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '扭', x = 465, y = 93, width = 29, height = 29, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '抓', x = 248, y = 340, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '拖', x = 279, y = 94, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '择', x = 248, y = 94, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '据', x = 217, y = 340, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '排', x = 124, y = 94, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '控', x = 62, y = 94, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '推', x = 0, y = 94, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '提', x = 465, y = 62, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '搜', x = 434, y = 62, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '摸', x = 58, y = 280, width = 30, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '撞', x = 155, y = 340, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '操', x = 124, y = 340, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '收', x = 210, y = 187, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '改', x = 290, y = 460, width = 27, height = 28, offsetX = 1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '放', x = 186, y = 63, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '政', x = 155, y = 63, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '效', x = 480, y = 370, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '敬', x = 93, y = 63, width = 29, height = 29, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '数', x = 419, y = 0, width = 30, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '整', x = 181, y = 520, width = 29, height = 27, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '文', x = 150, y = 187, width = 28, height = 29, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '新', x = 0, y = 401, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '方', x = 150, y = 400, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '旋', x = 31, y = 0, width = 29, height = 30, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '无', x = 426, y = 520, width = 28, height = 27, offsetX = 0, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '时', x = 319, y = 460, width = 27, height = 28, offsetX = 1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '星', x = 306, y = 578, width = 27, height = 26, offsetX = 0, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '是', x = 30, y = 550, width = 28, height = 27, offsetX = 0, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '暂', x = 150, y = 156, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '更', x = 243, y = 520, width = 29, height = 27, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '最', x = 180, y = 400, width = 28, height = 28, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '有', x = 360, y = 156, width = 28, height = 29, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '服', x = 330, y = 400, width = 28, height = 28, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '望', x = 348, y = 460, width = 27, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '未', x = 450, y = 155, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '术', x = 248, y = 32, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '机', x = 217, y = 32, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '权', x = 62, y = 340, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '条', x = 465, y = 310, width = 29, height = 28, offsetX = -2, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '松', x = 310, y = 310, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '极', x = 0, y = 32, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '果', x = 212, y = 520, width = 29, height = 27, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '标', x = 279, y = 310, width = 29, height = 28, offsetX = -2, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '棒', x = 186, y = 0, width = 29, height = 30, offsetX = -2, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '楼', x = 217, y = 310, width = 29, height = 28, offsetX = -2, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '榜', x = 390, y = 400, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '模', x = 93, y = 125, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '次', x = 186, y = 310, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '款', x = 330, y = 156, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '正', x = 386, y = 578, width = 27, height = 25, offsetX = 0, offsetY = 6, advanceX = 27
			},
			new fontCharacter {
				unicode = '此', x = 60, y = 550, width = 28, height = 27, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '永', x = 0, y = 125, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '没', x = 155, y = 310, width = 29, height = 28, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '法', x = 390, y = 156, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '测', x = 406, y = 218, width = 27, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '消', x = 377, y = 460, width = 27, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '游', x = 120, y = 156, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '点', x = 310, y = 94, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '然', x = 90, y = 156, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '版', x = 26, y = 280, width = 30, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '物', x = 435, y = 460, width = 27, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '特', x = 150, y = 430, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '狂', x = 124, y = 310, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '狭', x = 93, y = 310, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '猛', x = 62, y = 310, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '王', x = 415, y = 578, width = 26, height = 25, offsetX = 0, offsetY = 6, advanceX = 27
			},
			new fontCharacter {
				unicode = '玩', x = 31, y = 310, width = 29, height = 28, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '环', x = 0, y = 311, width = 29, height = 28, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '现', x = 150, y = 520, width = 29, height = 27, offsetX = -2, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '用', x = 113, y = 578, width = 26, height = 27, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '畅', x = 174, y = 490, width = 26, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '留', x = 289, y = 249, width = 26, height = 29, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '白', x = 488, y = 124, width = 21, height = 29, offsetX = 3, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '的', x = 365, y = 490, width = 25, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '目', x = 195, y = 578, width = 19, height = 27, offsetX = 3, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '看', x = 348, y = 218, width = 27, height = 29, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '知', x = 290, y = 218, width = 27, height = 29, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '确', x = 278, y = 0, width = 27, height = 30, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '碰', x = 403, y = 62, width = 29, height = 29, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '磁', x = 217, y = 0, width = 29, height = 30, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '私', x = 462, y = 280, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '秒', x = 341, y = 63, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '积', x = 431, y = 280, width = 29, height = 28, offsetX = -2, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '移', x = 300, y = 156, width = 28, height = 29, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '程', x = 248, y = 63, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '稍', x = 270, y = 156, width = 28, height = 29, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '空', x = 353, y = 549, width = 27, height = 27, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '穿', x = 180, y = 430, width = 28, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '立', x = 57, y = 579, width = 26, height = 27, offsetX = 1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '章', x = 210, y = 156, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '童', x = 210, y = 430, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '第', x = 240, y = 430, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '等', x = 203, y = 218, width = 27, height = 29, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '策', x = 31, y = 63, width = 29, height = 29, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '简', x = 360, y = 430, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '精', x = 465, y = 31, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '级', x = 60, y = 156, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '组', x = 179, y = 549, width = 27, height = 27, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '细', x = 150, y = 549, width = 27, height = 27, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '结', x = 145, y = 218, width = 27, height = 29, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '给', x = 0, y = 156, width = 28, height = 29, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '统', x = 458, y = 124, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '继', x = 90, y = 549, width = 28, height = 27, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '绩', x = 402, y = 340, width = 28, height = 28, offsetX = -2, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '续', x = 398, y = 125, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '缓', x = 432, y = 340, width = 28, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '缩', x = 338, y = 125, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '罚', x = 168, y = 578, width = 25, height = 27, offsetX = 0, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '置', x = 116, y = 218, width = 27, height = 29, offsetX = 1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '美', x = 155, y = 32, width = 29, height = 29, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '群', x = 124, y = 32, width = 29, height = 29, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '耗', x = 0, y = 371, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '胜', x = 62, y = 32, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '能', x = 30, y = 371, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '节', x = 464, y = 460, width = 27, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '花', x = 482, y = 0, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '若', x = 428, y = 124, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '英', x = 368, y = 125, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '获', x = 400, y = 280, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '蛛', x = 341, y = 94, width = 29, height = 29, offsetX = -2, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '蜘', x = 58, y = 218, width = 27, height = 29, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '行', x = 60, y = 370, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '被', x = 372, y = 94, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '要', x = 420, y = 430, width = 28, height = 28, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '觉', x = 330, y = 187, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '解', x = 180, y = 370, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '触', x = 403, y = 93, width = 29, height = 29, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '言', x = 87, y = 460, width = 27, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '计', x = 360, y = 187, width = 28, height = 29, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '设', x = 270, y = 370, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '评', x = 300, y = 370, width = 28, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '试', x = 330, y = 370, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '询', x = 232, y = 460, width = 27, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '语', x = 480, y = 400, width = 28, height = 28, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '请', x = 360, y = 370, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '谢', x = 390, y = 187, width = 28, height = 29, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '败', x = 434, y = 93, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '购', x = 464, y = 217, width = 27, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '赢', x = 62, y = 0, width = 29, height = 30, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '起', x = 31, y = 125, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '超', x = 248, y = 310, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '转', x = 420, y = 187, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '轻', x = 90, y = 400, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '载', x = 450, y = 186, width = 28, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '达', x = 341, y = 310, width = 29, height = 28, offsetX = -2, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '过', x = 372, y = 310, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '返', x = 403, y = 310, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '这', x = 240, y = 400, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '远', x = 245, y = 280, width = 29, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '连', x = 88, y = 520, width = 29, height = 27, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '选', x = 57, y = 521, width = 29, height = 27, offsetX = -2, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '通', x = 434, y = 310, width = 29, height = 28, offsetX = -2, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '速', x = 62, y = 125, width = 29, height = 29, offsetX = -2, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '道', x = 155, y = 125, width = 29, height = 29, offsetX = -2, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '避', x = 0, y = 341, width = 29, height = 28, offsetX = -2, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '醒', x = 0, y = 551, width = 28, height = 27, offsetX = 0, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '释', x = 420, y = 400, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '重', x = 450, y = 400, width = 28, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '金', x = 31, y = 340, width = 29, height = 28, offsetX = -1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '钟', x = 0, y = 431, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '钥', x = 145, y = 249, width = 27, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '铁', x = 186, y = 125, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '锁', x = 217, y = 125, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '错', x = 120, y = 430, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '门', x = 419, y = 490, width = 25, height = 28, offsetX = 1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '问', x = 257, y = 490, width = 25, height = 28, offsetX = 1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '闯', x = 446, y = 490, width = 25, height = 28, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '间', x = 456, y = 249, width = 25, height = 29, offsetX = 0, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '限', x = 469, y = 549, width = 27, height = 27, offsetX = 1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '除', x = 174, y = 249, width = 27, height = 29, offsetX = 1, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '隐', x = 406, y = 460, width = 27, height = 28, offsetX = 1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '隙', x = 203, y = 249, width = 27, height = 29, offsetX = 1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '集', x = 31, y = 32, width = 29, height = 29, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '需', x = 411, y = 549, width = 27, height = 27, offsetX = 0, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '音', x = 270, y = 430, width = 28, height = 28, offsetX = -1, offsetY = 4, advanceX = 27
			},
			new fontCharacter {
				unicode = '顶', x = 300, y = 430, width = 28, height = 28, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '项', x = 279, y = 340, width = 29, height = 28, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '颗', x = 274, y = 520, width = 29, height = 27, offsetX = -2, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '题', x = 305, y = 520, width = 29, height = 27, offsetX = -1, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '飞', x = 0, y = 580, width = 27, height = 27, offsetX = 0, offsetY = 5, advanceX = 27
			},
			new fontCharacter {
				unicode = '鸣', x = 401, y = 249, width = 26, height = 29, offsetX = 0, offsetY = 3, advanceX = 27
			},
			new fontCharacter {
				unicode = '！', x = 425, y = 631, width = 7, height = 24, offsetX = 10, offsetY = 7, advanceX = 27
			},
			new fontCharacter {
				unicode = '（', x = 374, y = 0, width = 11, height = 30, offsetX = 8, offsetY = 6, advanceX = 27
			},
			new fontCharacter {
				unicode = '）', x = 361, y = 0, width = 11, height = 30, offsetX = 8, offsetY = 6, advanceX = 27
			},
			new fontCharacter {
				unicode = '，', x = 315, y = 658, width = 7, height = 11, offsetX = 10, offsetY = 24, advanceX = 27
			},
			new fontCharacter {
				unicode = '：', x = 246, y = 659, width = 7, height = 19, offsetX = 10, offsetY = 12, advanceX = 27
			},
			new fontCharacter {
				unicode = '？', x = 493, y = 460, width = 17, height = 25, offsetX = 5, offsetY = 6, advanceX = 27
			},
			new fontCharacter {
				unicode = '\0'
			}
		};
		// Kerning pairs adjust the spacing between two given characters. This font defines none,
		// so the array holds only a terminating entry. Any pair to be added must go before that
		// entry, and numKernings on the definition must be raised to match. Otherwise code that
		// trusts the count and code that scans for the terminator would disagree about where the
		// list ends.
		chinese036kernings = new fontKerning[]{
			new fontKerning {
				// A firstCharacter of '\0' marks the end of the kerning list, just as unicode '\0'
				// marks the end of the glyph list. Every other member of this entry keeps its
				// default value, so nothing in it describes a real pair.
				firstCharacter = '\0'
			}
		};
		// Built last because it copies the references held in chinese036characters and
		// chinese036kernings. Built any earlier, it would capture nulls, and nothing here would
		// assign it again. textureWidth 512 and textureHeight 1024 are the atlas size that every
		// glyph rectangle is measured against. For example, 'm' at y 662 with height 19 reaches
		// row 680, and '/' at x 496 with width 12 reaches column 507, both inside the texture.
		// numCharacters 428 and numKernings 0 are stated counts kept beside the arrays and must be
		// updated by hand if entries change. lineHeight 36 is the vertical step for a new line.
		// baseHeight 29 sits inside that line: with offsetY 12 and height 24, 'g' ends at 36, the
		// full line height. With offsetY 3 and height 30, '件' ends at 33.
		chinese036def = new CLfontDef {
			textureFilename = "chinese036",
				textureWidth = 512,
				textureHeight = 1024,
				fontCharacters = chinese036characters,
				numCharacters = 428,
				fontKernings = chinese036kernings,
				numKernings = 0,
				baseHeight = 29,
				lineHeight = 36
		};
	}
}
