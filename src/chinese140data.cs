/// <summary>
/// Holds the glyph metrics for a single bitmap font whose images all sit in one 2048 by 2048
/// texture. The private character and kerning arrays are filled in once as static data and wired
/// into the public chinese140def record. That record is the only public entry point. It pairs the
/// two arrays with hand-written counts, the texture name and the line metrics. Nothing here
/// computes anything at run time, so every value is a literal that must stay consistent with the
/// texture image and with the other fields.
/// </summary>
class chinese140data
{
	/// <summary>
	/// Each glyph's entry has three parts: a source rectangle in the texture (x, y, width, height),
	/// a placement offset (offsetX, offsetY) and a horizontal advance. For example, 'A' covers
	/// columns 984 to 1057 and rows 1721 to 1800, which stays inside the 2048 limit. Latin glyphs
	/// have proportional advances, such as 23 for 'i' and 99 for 'W'. The ideographs and fullwidth
	/// marks all use 105. The last element is a sentinel whose unicode is '\0' and whose other
	/// fields are left at their defaults, so real glyphs must be added before it.
	/// </summary>
	static fontCharacter[] chinese140characters  = new fontCharacter[]
	{
new fontCharacter()
	{
		// Space still has a tiny 4 by 5 rectangle at x 2039, ending at column 2042. Its advance of
		// 29 is what actually produces the gap. With offsetY 137 and height 5 it reaches 142, just
		// past lineHeight 140. The trailing comment on each unicode line only repeats the
		// character.
		unicode = ' ', // ' '
		x = 2039,
		y = 0,
		width = 4,
		height = 5,
		offsetX = -2,
		offsetY = 137,
		advanceX = 29
	},
new fontCharacter()
	{
		unicode = '"', // '"'
		x = 1533,
		y = 1799,
		width = 34,
		height = 32,
		offsetX = 2,
		offsetY = 34,
		advanceX = 37
	},
new fontCharacter()
	{
		unicode = '%', // '%'
		x = 1252,
		y = 1630,
		width = 84,
		height = 85,
		offsetX = 5,
		offsetY = 32,
		advanceX = 93
	},
new fontCharacter()
	{
		unicode = '\'', // '\''
		x = 1571,
		y = 1799,
		width = 17,
		height = 32,
		offsetX = 2,
		offsetY = 34,
		advanceX = 20
	},
new fontCharacter()
	{
		unicode = '(', // '('
		x = 186,
		y = 0,
		width = 32,
		height = 103,
		offsetX = 3,
		offsetY = 32,
		advanceX = 35
	},
new fontCharacter()
	{
		unicode = ')', // ')'
		x = 222,
		y = 0,
		width = 31,
		height = 103,
		offsetX = 1,
		offsetY = 32,
		advanceX = 35
	},
new fontCharacter()
	{
		unicode = ',', // ','
		x = 1613,
		y = 1799,
		width = 17,
		height = 31,
		offsetX = 7,
		offsetY = 97,
		advanceX = 29
	},
new fontCharacter()
	{
		unicode = '-', // '-'
		x = 1842,
		y = 1796,
		width = 34,
		height = 15,
		offsetX = 1,
		offsetY = 76,
		advanceX = 35
	},
new fontCharacter()
	{
		unicode = '.', // '.'
		x = 2017,
		y = 1495,
		width = 17,
		height = 17,
		offsetX = 7,
		offsetY = 97,
		advanceX = 29
	},
new fontCharacter()
	{
		unicode = '/', // '/'
		x = 292,
		y = 1728,
		width = 34,
		height = 82,
		offsetX = -2,
		offsetY = 34,
		advanceX = 29
	},
new fontCharacter()
	{
		unicode = '0', // '0'
		x = 1926,
		y = 1624,
		width = 55,
		height = 82,
		offsetX = 2,
		offsetY = 33,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = '1', // '1'
		x = 293,
		y = 1814,
		width = 33,
		height = 80,
		offsetX = 10,
		offsetY = 34,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = '2', // '2'
		x = 459,
		y = 1727,
		width = 55,
		height = 81,
		offsetX = 1,
		offsetY = 33,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = '3', // '3'
		x = 1988,
		y = 1029,
		width = 55,
		height = 82,
		offsetX = 2,
		offsetY = 33,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = '4', // '4'
		x = 0,
		y = 1815,
		width = 58,
		height = 80,
		offsetX = -1,
		offsetY = 34,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = '5', // '5'
		x = 123,
		y = 1815,
		width = 55,
		height = 80,
		offsetX = 2,
		offsetY = 35,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = '6', // '6'
		x = 1985,
		y = 1615,
		width = 55,
		height = 82,
		offsetX = 2,
		offsetY = 33,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = '7', // '7'
		x = 330,
		y = 1813,
		width = 54,
		height = 79,
		offsetX = 3,
		offsetY = 35,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = '8', // '8'
		x = 59,
		y = 1729,
		width = 55,
		height = 82,
		offsetX = 2,
		offsetY = 33,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = '9', // '9'
		x = 0,
		y = 1729,
		width = 55,
		height = 82,
		offsetX = 2,
		offsetY = 33,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = ':', // ':'
		x = 1416,
		y = 1800,
		width = 17,
		height = 60,
		offsetX = 7,
		offsetY = 54,
		advanceX = 29
	},
new fontCharacter()
	{
		unicode = ';', // ';'
		x = 517,
		y = 1812,
		width = 17,
		height = 74,
		offsetX = 7,
		offsetY = 54,
		advanceX = 29
	},
new fontCharacter()
	{
		unicode = '?', // '?'
		x = 118,
		y = 1729,
		width = 54,
		height = 82,
		offsetX = 2,
		offsetY = 32,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = '@', // '@'
		x = 0,
		y = 0,
		width = 102,
		height = 103,
		offsetX = 3,
		offsetY = 32,
		advanceX = 106
	},
new fontCharacter()
	{
		unicode = 'A', // 'A'
		x = 984,
		y = 1721,
		width = 74,
		height = 80,
		offsetX = -2,
		offsetY = 34,
		advanceX = 70
	},
new fontCharacter()
	{
		unicode = 'B', // 'B'
		x = 1860,
		y = 1712,
		width = 62,
		height = 80,
		offsetX = 5,
		offsetY = 34,
		advanceX = 70
	},
new fontCharacter()
	{
		unicode = 'C', // 'C'
		x = 1971,
		y = 1528,
		width = 71,
		height = 83,
		offsetX = 3,
		offsetY = 32,
		advanceX = 76
	},
new fontCharacter()
	{
		unicode = 'D', // 'D'
		x = 1373,
		y = 1716,
		width = 68,
		height = 80,
		offsetX = 5,
		offsetY = 34,
		advanceX = 76
	},
new fontCharacter()
	{
		unicode = 'E', // 'E'
		x = 1926,
		y = 1710,
		width = 62,
		height = 80,
		offsetX = 5,
		offsetY = 34,
		advanceX = 70
	},
new fontCharacter()
	{
		unicode = 'F', // 'F'
		x = 62,
		y = 1815,
		width = 57,
		height = 80,
		offsetX = 5,
		offsetY = 34,
		advanceX = 64
	},
new fontCharacter()
	{
		unicode = 'G', // 'G'
		x = 1607,
		y = 1626,
		width = 74,
		height = 83,
		offsetX = 3,
		offsetY = 32,
		advanceX = 82
	},
new fontCharacter()
	{
		unicode = 'H', // 'H'
		x = 1724,
		y = 1713,
		width = 65,
		height = 80,
		offsetX = 5,
		offsetY = 34,
		advanceX = 76
	},
new fontCharacter()
	{
		unicode = 'I', // 'I'
		x = 2026,
		y = 208,
		width = 16,
		height = 80,
		offsetX = 8,
		offsetY = 34,
		advanceX = 29
	},
new fontCharacter()
	{
		unicode = 'J', // 'J'
		x = 747,
		y = 1725,
		width = 47,
		height = 81,
		offsetX = 1,
		offsetY = 34,
		advanceX = 52
	},
new fontCharacter()
	{
		unicode = 'K', // 'K'
		x = 1445,
		y = 1715,
		width = 67,
		height = 80,
		offsetX = 5,
		offsetY = 34,
		advanceX = 70
	},
new fontCharacter()
	{
		unicode = 'L', // 'L'
		x = 182,
		y = 1815,
		width = 53,
		height = 80,
		offsetX = 5,
		offsetY = 34,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = 'M', // 'M'
		x = 903,
		y = 1724,
		width = 77,
		height = 80,
		offsetX = 5,
		offsetY = 34,
		advanceX = 87
	},
new fontCharacter()
	{
		unicode = 'N', // 'N'
		x = 1586,
		y = 1715,
		width = 65,
		height = 80,
		offsetX = 5,
		offsetY = 34,
		advanceX = 76
	},
new fontCharacter()
	{
		unicode = 'O', // 'O'
		x = 1528,
		y = 1628,
		width = 75,
		height = 83,
		offsetX = 3,
		offsetY = 32,
		advanceX = 82
	},
new fontCharacter()
	{
		unicode = 'P', // 'P'
		x = 1793,
		y = 1712,
		width = 63,
		height = 80,
		offsetX = 5,
		offsetY = 34,
		advanceX = 70
	},
new fontCharacter()
	{
		unicode = 'Q', // 'Q'
		x = 1961,
		y = 1233,
		width = 77,
		height = 88,
		offsetX = 3,
		offsetY = 32,
		advanceX = 82
	},
new fontCharacter()
	{
		unicode = 'R', // 'R'
		x = 1296,
		y = 1719,
		width = 73,
		height = 80,
		offsetX = 5,
		offsetY = 34,
		advanceX = 76
	},
new fontCharacter()
	{
		unicode = 'S', // 'S'
		x = 1685,
		y = 1626,
		width = 65,
		height = 83,
		offsetX = 2,
		offsetY = 32,
		advanceX = 70
	},
new fontCharacter()
	{
		unicode = 'T', // 'T'
		x = 1516,
		y = 1715,
		width = 66,
		height = 80,
		offsetX = 0,
		offsetY = 34,
		advanceX = 64
	},
new fontCharacter()
	{
		unicode = 'U', // 'U'
		x = 330,
		y = 1728,
		width = 65,
		height = 81,
		offsetX = 5,
		offsetY = 34,
		advanceX = 76
	},
new fontCharacter()
	{
		unicode = 'V', // 'V'
		x = 1062,
		y = 1721,
		width = 74,
		height = 80,
		offsetX = -2,
		offsetY = 34,
		advanceX = 70
	},
new fontCharacter()
	{
		unicode = 'W', // 'W'
		x = 798,
		y = 1724,
		width = 101,
		height = 80,
		offsetX = -1,
		offsetY = 34,
		advanceX = 99
	},
new fontCharacter()
	{
		unicode = 'X', // 'X'
		x = 1140,
		y = 1721,
		width = 74,
		height = 80,
		offsetX = -2,
		offsetY = 34,
		advanceX = 70
	},
new fontCharacter()
	{
		unicode = 'Y', // 'Y'
		x = 1218,
		y = 1720,
		width = 74,
		height = 80,
		offsetX = -2,
		offsetY = 34,
		advanceX = 70
	},
new fontCharacter()
	{
		unicode = 'Z', // 'Z'
		x = 1655,
		y = 1713,
		width = 65,
		height = 80,
		offsetX = 0,
		offsetY = 34,
		advanceX = 64
	},
new fontCharacter()
	{
		unicode = '\\', // '\\'
		x = 2003,
		y = 1325,
		width = 34,
		height = 82,
		offsetX = -2,
		offsetY = 34,
		advanceX = 29
	},
new fontCharacter()
	{
		unicode = '`', // '`'
		x = 1634,
		y = 1799,
		width = 25,
		height = 20,
		offsetX = 2,
		offsetY = 33,
		advanceX = 35
	},
new fontCharacter()
	{
		unicode = 'a', // 'a'
		x = 692,
		y = 1810,
		width = 55,
		height = 62,
		offsetX = 2,
		offsetY = 53,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = 'b', // 'b'
		x = 690,
		y = 1725,
		width = 53,
		height = 81,
		offsetX = 4,
		offsetY = 34,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = 'c', // 'c'
		x = 810,
		y = 1808,
		width = 52,
		height = 62,
		offsetX = 2,
		offsetY = 53,
		advanceX = 52
	},
new fontCharacter()
	{
		unicode = 'd', // 'd'
		x = 518,
		y = 1726,
		width = 54,
		height = 81,
		offsetX = 1,
		offsetY = 34,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = 'e', // 'e'
		x = 751,
		y = 1810,
		width = 55,
		height = 62,
		offsetX = 2,
		offsetY = 53,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = 'f', // 'f'
		x = 1993,
		y = 927,
		width = 37,
		height = 82,
		offsetX = -1,
		offsetY = 32,
		advanceX = 29
	},
new fontCharacter()
	{
		unicode = 'g', // 'g'
		x = 234,
		y = 1729,
		width = 54,
		height = 82,
		offsetX = 1,
		offsetY = 53,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = 'h', // 'h'
		x = 1992,
		y = 1701,
		width = 51,
		height = 80,
		offsetX = 4,
		offsetY = 34,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = 'i', // 'i'
		x = 2026,
		y = 517,
		width = 16,
		height = 80,
		offsetX = 4,
		offsetY = 34,
		advanceX = 23
	},
new fontCharacter()
	{
		unicode = 'j', // 'j'
		x = 720,
		y = 0,
		width = 25,
		height = 101,
		offsetX = -5,
		offsetY = 34,
		advanceX = 23
	},
new fontCharacter()
	{
		unicode = 'k', // 'k'
		x = 239,
		y = 1815,
		width = 50,
		height = 80,
		offsetX = 4,
		offsetY = 34,
		advanceX = 52
	},
new fontCharacter()
	{
		unicode = 'l', // 'l'
		x = 2017,
		y = 1411,
		width = 16,
		height = 80,
		offsetX = 4,
		offsetY = 34,
		advanceX = 23
	},
new fontCharacter()
	{
		unicode = 'm', // 'm'
		x = 921,
		y = 1808,
		width = 80,
		height = 61,
		offsetX = 4,
		offsetY = 53,
		advanceX = 87
	},
new fontCharacter()
	{
		unicode = 'n', // 'n'
		x = 1005,
		y = 1805,
		width = 51,
		height = 61,
		offsetX = 4,
		offsetY = 53,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = 'o', // 'o'
		x = 631,
		y = 1811,
		width = 57,
		height = 62,
		offsetX = 1,
		offsetY = 53,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = 'p', // 'p'
		x = 633,
		y = 1725,
		width = 53,
		height = 81,
		offsetX = 4,
		offsetY = 53,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = 'q', // 'q'
		x = 576,
		y = 1726,
		width = 53,
		height = 81,
		offsetX = 2,
		offsetY = 53,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = 'r', // 'r'
		x = 1115,
		y = 1805,
		width = 34,
		height = 61,
		offsetX = 4,
		offsetY = 53,
		advanceX = 35
	},
new fontCharacter()
	{
		unicode = 's', // 's'
		x = 866,
		y = 1808,
		width = 51,
		height = 62,
		offsetX = 1,
		offsetY = 53,
		advanceX = 52
	},
new fontCharacter()
	{
		unicode = 't', // 't'
		x = 388,
		y = 1813,
		width = 32,
		height = 78,
		offsetX = 0,
		offsetY = 36,
		advanceX = 29
	},
new fontCharacter()
	{
		unicode = 'u', // 'u'
		x = 1060,
		y = 1805,
		width = 51,
		height = 61,
		offsetX = 4,
		offsetY = 54,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = 'v', // 'v'
		x = 1297,
		y = 1803,
		width = 56,
		height = 60,
		offsetX = -1,
		offsetY = 54,
		advanceX = 52
	},
new fontCharacter()
	{
		unicode = 'w', // 'w'
		x = 1153,
		y = 1805,
		width = 79,
		height = 60,
		offsetX = -1,
		offsetY = 54,
		advanceX = 76
	},
new fontCharacter()
	{
		unicode = 'x', // 'x'
		x = 1236,
		y = 1804,
		width = 57,
		height = 60,
		offsetX = -2,
		offsetY = 54,
		advanceX = 52
	},
new fontCharacter()
	{
		unicode = 'y', // 'y'
		x = 399,
		y = 1727,
		width = 56,
		height = 81,
		offsetX = -1,
		offsetY = 54,
		advanceX = 52
	},
new fontCharacter()
	{
		unicode = 'z', // 'z'
		x = 1357,
		y = 1803,
		width = 55,
		height = 60,
		offsetX = 0,
		offsetY = 54,
		advanceX = 52
	},
new fontCharacter()
	{
		unicode = '{', // '{'
		x = 147,
		y = 0,
		width = 35,
		height = 103,
		offsetX = 1,
		offsetY = 32,
		advanceX = 35
	},
new fontCharacter()
	{
		unicode = '}', // '}'
		x = 106,
		y = 0,
		width = 37,
		height = 103,
		offsetX = 0,
		offsetY = 32,
		advanceX = 35
	},
new fontCharacter()
	{
		unicode = '£', // '£'
		x = 1983,
		y = 311,
		width = 61,
		height = 83,
		offsetX = -1,
		offsetY = 32,
		advanceX = 58
	},
new fontCharacter()
	{
		unicode = '©', // '©'
		x = 1754,
		y = 1626,
		width = 82,
		height = 82,
		offsetX = -2,
		offsetY = 33,
		advanceX = 77
	},
new fontCharacter()
	{
		unicode = '®', // '®'
		x = 1840,
		y = 1626,
		width = 82,
		height = 82,
		offsetX = -2,
		offsetY = 33,
		advanceX = 77
	},
new fontCharacter()
	{
		unicode = '—', // '—'
		x = 1880,
		y = 1796,
		width = 109,
		height = 14,
		offsetX = -2,
		offsetY = 77,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '…', // '…'
		x = 1663,
		y = 1797,
		width = 85,
		height = 17,
		offsetX = 10,
		offsetY = 97,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '、', // '、'
		x = 1498,
		y = 1799,
		width = 31,
		height = 33,
		offsetX = 8,
		offsetY = 90,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '。', // '。'
		x = 1458,
		y = 1799,
		width = 36,
		height = 37,
		offsetX = 7,
		offsetY = 83,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '一', // '一'
		x = 1752,
		y = 1797,
		width = 86,
		height = 15,
		offsetX = 10,
		offsetY = 62,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '三', // '三'
		x = 424,
		y = 1812,
		width = 89,
		height = 77,
		offsetX = 8,
		offsetY = 34,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '上', // '上'
		x = 887,
		y = 1631,
		width = 92,
		height = 89,
		offsetX = 8,
		offsetY = 24,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '下', // '下'
		x = 195,
		y = 1633,
		width = 91,
		height = 92,
		offsetX = 7,
		offsetY = 28,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '不', // '不'
		x = 1872,
		y = 1528,
		width = 95,
		height = 92,
		offsetX = 5,
		offsetY = 28,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '丢', // '丢'
		x = 1424,
		y = 1334,
		width = 93,
		height = 95,
		offsetX = 4,
		offsetY = 24,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '两', // '两'
		x = 1182,
		y = 1533,
		width = 95,
		height = 93,
		offsetX = 3,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '中', // '中'
		x = 1902,
		y = 1029,
		width = 82,
		height = 98,
		offsetX = 11,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '为', // '为'
		x = 1814,
		y = 1030,
		width = 84,
		height = 98,
		offsetX = 7,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '之', // '之'
		x = 303,
		y = 931,
		width = 97,
		height = 98,
		offsetX = 4,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '乐', // '乐'
		x = 101,
		y = 932,
		width = 97,
		height = 98,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '买', // '买'
		x = 981,
		y = 1533,
		width = 97,
		height = 93,
		offsetX = 2,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '了', // '了'
		x = 1962,
		y = 1131,
		width = 74,
		height = 90,
		offsetX = 15,
		offsetY = 28,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '二', // '二'
		x = 538,
		y = 1811,
		width = 89,
		height = 63,
		offsetX = 9,
		offsetY = 40,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '些', // '些'
		x = 1230,
		y = 1433,
		width = 96,
		height = 94,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '人', // '人'
		x = 1330,
		y = 1433,
		width = 96,
		height = 94,
		offsetX = 5,
		offsetY = 25,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '仍', // '仍'
		x = 706,
		y = 209,
		width = 96,
		height = 100,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '从', // '从'
		x = 1387,
		y = 208,
		width = 104,
		height = 99,
		offsetX = 0,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '仔', // '仔'
		x = 1231,
		y = 827,
		width = 98,
		height = 98,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '他', // '他'
		x = 1388,
		y = 0,
		width = 101,
		height = 100,
		offsetX = 1,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '以', // '以'
		x = 1129,
		y = 1435,
		width = 97,
		height = 94,
		offsetX = 4,
		offsetY = 25,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '们', // '们'
		x = 1726,
		y = 517,
		width = 96,
		height = 99,
		offsetX = 1,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '件', // '件'
		x = 1342,
		y = 415,
		width = 99,
		height = 99,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '任', // '任'
		x = 1151,
		y = 312,
		width = 100,
		height = 99,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '会', // '会'
		x = 1453,
		y = 1132,
		width = 98,
		height = 97,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '但', // '但'
		x = 1143,
		y = 104,
		width = 99,
		height = 100,
		offsetX = 1,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '位', // '位'
		x = 1033,
		y = 415,
		width = 99,
		height = 99,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '住', // '住'
		x = 209,
		y = 107,
		width = 100,
		height = 100,
		offsetX = 1,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '体', // '体'
		x = 934,
		y = 725,
		width = 101,
		height = 98,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '何', // '何'
		x = 1598,
		y = 0,
		width = 101,
		height = 100,
		offsetX = 1,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '余', // '余'
		x = 102,
		y = 211,
		width = 97,
		height = 100,
		offsetX = 4,
		offsetY = 20,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '作', // '作'
		x = 833,
		y = 104,
		width = 100,
		height = 100,
		offsetX = 2,
		offsetY = 20,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '佳', // '佳'
		x = 105,
		y = 315,
		width = 101,
		height = 99,
		offsetX = 0,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '使', // '使'
		x = 856,
		y = 0,
		width = 103,
		height = 100,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '侧', // '侧'
		x = 1305,
		y = 929,
		width = 95,
		height = 98,
		offsetX = 0,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '保', // '保'
		x = 210,
		y = 315,
		width = 101,
		height = 99,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '停', // '停'
		x = 1649,
		y = 414,
		width = 98,
		height = 99,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '健', // '健'
		x = 315,
		y = 315,
		width = 101,
		height = 99,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '儿', // '儿'
		x = 1770,
		y = 723,
		width = 100,
		height = 98,
		offsetX = 2,
		offsetY = 24,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '先', // '先'
		x = 1101,
		y = 208,
		width = 93,
		height = 100,
		offsetX = 8,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '关', // '关'
		x = 300,
		y = 624,
		width = 96,
		height = 99,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '其', // '其'
		x = 202,
		y = 931,
		width = 97,
		height = 98,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '具', // '具'
		x = 1028,
		y = 1435,
		width = 97,
		height = 94,
		offsetX = 4,
		offsetY = 26,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '再', // '再'
		x = 1025,
		y = 1336,
		width = 97,
		height = 95,
		offsetX = 4,
		offsetY = 26,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '冲', // '冲'
		x = 1797,
		y = 928,
		width = 94,
		height = 98,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '况', // '况'
		x = 394,
		y = 1632,
		width = 98,
		height = 91,
		offsetX = 2,
		offsetY = 30,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '冻', // '冻'
		x = 925,
		y = 827,
		width = 98,
		height = 98,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '减', // '减'
		x = 937,
		y = 104,
		width = 99,
		height = 100,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '出', // '出'
		x = 0,
		y = 727,
		width = 81,
		height = 99,
		offsetX = 13,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '击', // '击'
		x = 0,
		y = 1034,
		width = 94,
		height = 98,
		offsetX = 5,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '分', // '分'
		x = 1082,
		y = 1533,
		width = 96,
		height = 93,
		offsetX = 4,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '划', // '划'
		x = 1895,
		y = 927,
		width = 94,
		height = 98,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '刚', // '刚'
		x = 1634,
		y = 1030,
		width = 87,
		height = 98,
		offsetX = 7,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '删', // '删'
		x = 1699,
		y = 928,
		width = 94,
		height = 98,
		offsetX = 1,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '利', // '利'
		x = 1006,
		y = 929,
		width = 96,
		height = 98,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '别', // '别'
		x = 1259,
		y = 1031,
		width = 91,
		height = 98,
		offsetX = 4,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '到', // '到'
		x = 294,
		y = 1033,
		width = 93,
		height = 98,
		offsetX = 4,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '制', // '制'
		x = 1686,
		y = 620,
		width = 93,
		height = 99,
		offsetX = 5,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '前', // '前'
		x = 1003,
		y = 208,
		width = 94,
		height = 100,
		offsetX = 5,
		offsetY = 20,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '剩', // '剩'
		x = 1322,
		y = 518,
		width = 97,
		height = 99,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '力', // '力'
		x = 1572,
		y = 1233,
		width = 89,
		height = 96,
		offsetX = 4,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '功', // '功'
		x = 1783,
		y = 620,
		width = 90,
		height = 99,
		offsetX = 5,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '加', // '加'
		x = 1294,
		y = 621,
		width = 95,
		height = 99,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '务', // '务'
		x = 630,
		y = 313,
		width = 101,
		height = 99,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '动', // '动'
		x = 971,
		y = 1033,
		width = 92,
		height = 98,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '努', // '努'
		x = 606,
		y = 931,
		width = 96,
		height = 98,
		offsetX = 4,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '励', // '励'
		x = 1106,
		y = 929,
		width = 96,
		height = 98,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '包', // '包'
		x = 1169,
		y = 1234,
		width = 99,
		height = 96,
		offsetX = 3,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '匙', // '匙'
		x = 723,
		y = 727,
		width = 102,
		height = 98,
		offsetX = 3,
		offsetY = 24,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '十', // '十'
		x = 1295,
		y = 208,
		width = 88,
		height = 100,
		offsetX = 9,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '升', // '升'
		x = 1601,
		y = 928,
		width = 94,
		height = 98,
		offsetX = 7,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '单', // '单'
		x = 505,
		y = 931,
		width = 97,
		height = 98,
		offsetX = 3,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '卡', // '卡'
		x = 1491,
		y = 621,
		width = 94,
		height = 99,
		offsetX = 5,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '即', // '即'
		x = 1823,
		y = 1430,
		width = 93,
		height = 94,
		offsetX = 3,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '去', // '去'
		x = 98,
		y = 1034,
		width = 94,
		height = 98,
		offsetX = 7,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '反', // '反'
		x = 721,
		y = 1337,
		width = 98,
		height = 95,
		offsetX = 3,
		offsetY = 26,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '取', // '取'
		x = 0,
		y = 1437,
		width = 100,
		height = 94,
		offsetX = 2,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '只', // '只'
		x = 590,
		y = 1631,
		width = 96,
		height = 90,
		offsetX = 3,
		offsetY = 28,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '可', // '可'
		x = 99,
		y = 1633,
		width = 92,
		height = 92,
		offsetX = 8,
		offsetY = 28,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '名', // '名'
		x = 1877,
		y = 620,
		width = 86,
		height = 99,
		offsetX = 3,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '后', // '后'
		x = 1221,
		y = 518,
		width = 97,
		height = 99,
		offsetX = 2,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '向', // '向'
		x = 1960,
		y = 104,
		width = 83,
		height = 100,
		offsetX = 11,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '否', // '否'
		x = 574,
		y = 1534,
		width = 99,
		height = 93,
		offsetX = 2,
		offsetY = 28,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '告', // '告'
		x = 1195,
		y = 621,
		width = 95,
		height = 99,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '员', // '员'
		x = 1613,
		y = 1333,
		width = 88,
		height = 95,
		offsetX = 7,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '周', // '周'
		x = 1920,
		y = 1430,
		width = 93,
		height = 94,
		offsetX = 2,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '和', // '和'
		x = 488,
		y = 1033,
		width = 93,
		height = 98,
		offsetX = 3,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '品', // '品'
		x = 278,
		y = 1535,
		width = 85,
		height = 94,
		offsetX = 10,
		offsetY = 26,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '商', // '商'
		x = 1555,
		y = 1132,
		width = 98,
		height = 97,
		offsetX = 3,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '喜', // '喜'
		x = 898,
		y = 622,
		width = 95,
		height = 99,
		offsetX = 7,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '四', // '四'
		x = 1163,
		y = 1630,
		width = 85,
		height = 86,
		offsetX = 10,
		offsetY = 31,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '回', // '回'
		x = 1076,
		y = 1630,
		width = 83,
		height = 87,
		offsetX = 11,
		offsetY = 30,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '围', // '围'
		x = 1705,
		y = 1333,
		width = 85,
		height = 95,
		offsetX = 9,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '在', // '在'
		x = 600,
		y = 624,
		width = 96,
		height = 99,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '块', // '块'
		x = 208,
		y = 418,
		width = 100,
		height = 99,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '型', // '型'
		x = 311,
		y = 1338,
		width = 99,
		height = 95,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '增', // '增'
		x = 618,
		y = 829,
		width = 99,
		height = 98,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '备', // '备'
		x = 1129,
		y = 827,
		width = 98,
		height = 98,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '复', // '复'
		x = 1136,
		y = 415,
		width = 99,
		height = 99,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '多', // '多'
		x = 626,
		y = 0,
		width = 90,
		height = 101,
		offsetX = 8,
		offsetY = 20,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '大', // '大'
		x = 1474,
		y = 1233,
		width = 94,
		height = 96,
		offsetX = 7,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '太', // '太'
		x = 201,
		y = 1237,
		width = 95,
		height = 97,
		offsetX = 7,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '失', // '失'
		x = 1404,
		y = 928,
		width = 95,
		height = 98,
		offsetX = 7,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '奖', // '奖'
		x = 1463,
		y = 311,
		width = 100,
		height = 99,
		offsetX = 1,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '好', // '好'
		x = 940,
		y = 1135,
		width = 99,
		height = 97,
		offsetX = 3,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '如', // '如'
		x = 1067,
		y = 1031,
		width = 92,
		height = 98,
		offsetX = 4,
		offsetY = 24,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '始', // '始'
		x = 816,
		y = 519,
		width = 98,
		height = 99,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '存', // '存'
		x = 0,
		y = 521,
		width = 98,
		height = 99,
		offsetX = 3,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '它', // '它'
		x = 96,
		y = 1535,
		width = 88,
		height = 94,
		offsetX = 9,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '完', // '完'
		x = 1524,
		y = 518,
		width = 97,
		height = 99,
		offsetX = 4,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '定', // '定'
		x = 206,
		y = 829,
		width = 99,
		height = 98,
		offsetX = 2,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '寻', // '寻'
		x = 1281,
		y = 1531,
		width = 94,
		height = 93,
		offsetX = 4,
		offsetY = 26,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '将', // '将'
		x = 415,
		y = 418,
		width = 99,
		height = 99,
		offsetX = 2,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '小', // '小'
		x = 1227,
		y = 1334,
		width = 95,
		height = 95,
		offsetX = 5,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '尝', // '尝'
		x = 1589,
		y = 621,
		width = 93,
		height = 99,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '就', // '就'
		x = 1874,
		y = 723,
		width = 99,
		height = 98,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '屏', // '屏'
		x = 1126,
		y = 1336,
		width = 97,
		height = 95,
		offsetX = 3,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '已', // '已'
		x = 983,
		y = 1630,
		width = 89,
		height = 87,
		offsetX = 12,
		offsetY = 29,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '希', // '希'
		x = 405,
		y = 211,
		width = 97,
		height = 100,
		offsetX = 4,
		offsetY = 20,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '幕', // '幕'
		x = 510,
		y = 521,
		width = 98,
		height = 99,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '干', // '干'
		x = 1476,
		y = 1531,
		width = 87,
		height = 93,
		offsetX = 9,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '平', // '平'
		x = 1628,
		y = 1432,
		width = 94,
		height = 94,
		offsetX = 5,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '并', // '并'
		x = 806,
		y = 209,
		width = 95,
		height = 100,
		offsetX = 5,
		offsetY = 20,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '序', // '序'
		x = 400,
		y = 624,
		width = 96,
		height = 99,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '底', // '底'
		x = 1359,
		y = 312,
		width = 100,
		height = 99,
		offsetX = 2,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '店', // '店'
		x = 621,
		y = 416,
		width = 99,
		height = 99,
		offsetX = 2,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '庞', // '庞'
		x = 829,
		y = 725,
		width = 101,
		height = 98,
		offsetX = 0,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '度', // '度'
		x = 0,
		y = 830,
		width = 99,
		height = 98,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '康', // '康'
		x = 210,
		y = 1136,
		width = 101,
		height = 97,
		offsetX = 2,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '开', // '开'
		x = 1772,
		y = 1530,
		width = 96,
		height = 92,
		offsetX = 1,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '式', // '式'
		x = 500,
		y = 624,
		width = 96,
		height = 99,
		offsetX = 5,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '当', // '当'
		x = 1725,
		y = 1030,
		width = 85,
		height = 98,
		offsetX = 10,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '形', // '形'
		x = 309,
		y = 829,
		width = 99,
		height = 98,
		offsetX = 3,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '彻', // '彻'
		x = 101,
		y = 1237,
		width = 96,
		height = 97,
		offsetX = 2,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '很', // '很'
		x = 724,
		y = 416,
		width = 99,
		height = 99,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '得', // '得'
		x = 1853,
		y = 414,
		width = 98,
		height = 99,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '微', // '微'
		x = 1176,
		y = 0,
		width = 102,
		height = 100,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '心', // '心'
		x = 290,
		y = 1633,
		width = 100,
		height = 91,
		offsetX = 2,
		offsetY = 25,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '快', // '快'
		x = 105,
		y = 107,
		width = 100,
		height = 100,
		offsetX = 3,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '性', // '性'
		x = 1751,
		y = 414,
		width = 98,
		height = 99,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '总', // '总'
		x = 1430,
		y = 1433,
		width = 96,
		height = 94,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '恢', // '恢'
		x = 1249,
		y = 724,
		width = 101,
		height = 98,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '恭', // '恭'
		x = 1144,
		y = 725,
		width = 101,
		height = 98,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '恰', // '恰'
		x = 963,
		y = 0,
		width = 103,
		height = 100,
		offsetX = 3,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '您', // '您'
		x = 0,
		y = 1338,
		width = 100,
		height = 95,
		offsetX = 3,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '情', // '情'
		x = 1814,
		y = 208,
		width = 102,
		height = 99,
		offsetX = 0,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '慢', // '慢'
		x = 192,
		y = 727,
		width = 103,
		height = 98,
		offsetX = 2,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '戏', // '戏'
		x = 1537,
		y = 826,
		width = 98,
		height = 98,
		offsetX = 2,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '成', // '成'
		x = 1246,
		y = 104,
		width = 98,
		height = 100,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '我', // '我'
		x = 806,
		y = 931,
		width = 96,
		height = 98,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '所', // '所'
		x = 313,
		y = 107,
		width = 100,
		height = 100,
		offsetX = 2,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '执', // '执'
		x = 405,
		y = 727,
		width = 102,
		height = 98,
		offsetX = 0,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '扩', // '扩'
		x = 1861,
		y = 1132,
		width = 97,
		height = 97,
		offsetX = 2,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '扭', // '扭'
		x = 1239,
		y = 415,
		width = 99,
		height = 99,
		offsetX = 2,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '抓', // '抓'
		x = 104,
		y = 418,
		width = 100,
		height = 99,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '拖', // '拖'
		x = 1775,
		y = 311,
		width = 100,
		height = 99,
		offsetX = 2,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '择', // '择'
		x = 628,
		y = 1135,
		width = 100,
		height = 97,
		offsetX = 1,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '据', // '据'
		x = 412,
		y = 829,
		width = 99,
		height = 98,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '排', // '排'
		x = 930,
		y = 416,
		width = 99,
		height = 99,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '控', // '控'
		x = 1562,
		y = 724,
		width = 100,
		height = 98,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '推', // '推'
		x = 1040,
		y = 104,
		width = 99,
		height = 100,
		offsetX = 3,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '提', // '提'
		x = 0,
		y = 107,
		width = 101,
		height = 100,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '搜', // '搜'
		x = 1913,
		y = 0,
		width = 101,
		height = 100,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '摸', // '摸'
		x = 85,
		y = 727,
		width = 103,
		height = 98,
		offsetX = 2,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '撞', // '撞'
		x = 1047,
		y = 312,
		width = 100,
		height = 99,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '操', // '操'
		x = 836,
		y = 1135,
		width = 100,
		height = 97,
		offsetX = 2,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '收', // '收'
		x = 1019,
		y = 519,
		width = 97,
		height = 99,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '改', // '改'
		x = 585,
		y = 1033,
		width = 93,
		height = 98,
		offsetX = 9,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '放', // '放'
		x = 521,
		y = 105,
		width = 100,
		height = 100,
		offsetX = 2,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '政', // '政'
		x = 1808,
		y = 0,
		width = 101,
		height = 100,
		offsetX = 1,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '效', // '效'
		x = 515,
		y = 829,
		width = 99,
		height = 98,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '敬', // '敬'
		x = 420,
		y = 315,
		width = 101,
		height = 99,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '数', // '数'
		x = 1666,
		y = 724,
		width = 100,
		height = 98,
		offsetX = 2,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '整', // '整'
		x = 619,
		y = 1337,
		width = 98,
		height = 95,
		offsetX = 3,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '文', // '文'
		x = 1027,
		y = 827,
		width = 98,
		height = 98,
		offsetX = 3,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '新', // '新'
		x = 823,
		y = 829,
		width = 98,
		height = 98,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '方', // '方'
		x = 1333,
		y = 826,
		width = 98,
		height = 98,
		offsetX = 3,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '旋', // '旋'
		x = 417,
		y = 105,
		width = 100,
		height = 100,
		offsetX = 2,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '无', // '无'
		x = 880,
		y = 1534,
		width = 97,
		height = 93,
		offsetX = 4,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '时', // '时'
		x = 1163,
		y = 1031,
		width = 92,
		height = 98,
		offsetX = 9,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '星', // '星'
		x = 790,
		y = 1631,
		width = 93,
		height = 89,
		offsetX = 8,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '是', // '是'
		x = 825,
		y = 1436,
		width = 98,
		height = 94,
		offsetX = 4,
		offsetY = 26,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '暂', // '暂'
		x = 200,
		y = 624,
		width = 96,
		height = 99,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '更', // '更'
		x = 471,
		y = 1534,
		width = 99,
		height = 93,
		offsetX = 3,
		offsetY = 28,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '最', // '最'
		x = 823,
		y = 1337,
		width = 97,
		height = 95,
		offsetX = 3,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '有', // '有'
		x = 1654,
		y = 104,
		width = 98,
		height = 100,
		offsetX = 2,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '服', // '服'
		x = 621,
		y = 1436,
		width = 98,
		height = 94,
		offsetX = 3,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '望', // '望'
		x = 1326,
		y = 1334,
		width = 94,
		height = 95,
		offsetX = 5,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '未', // '未'
		x = 304,
		y = 211,
		width = 97,
		height = 100,
		offsetX = 4,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '术', // '术'
		x = 732,
		y = 1135,
		width = 100,
		height = 97,
		offsetX = 1,
		offsetY = 24,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '机', // '机'
		x = 1602,
		y = 208,
		width = 102,
		height = 99,
		offsetX = 3,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '权', // '权'
		x = 103,
		y = 829,
		width = 99,
		height = 98,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '条', // '条'
		x = 1039,
		y = 725,
		width = 101,
		height = 98,
		offsetX = 1,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '松', // '松'
		x = 1458,
		y = 724,
		width = 100,
		height = 98,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '极', // '极'
		x = 749,
		y = 0,
		width = 103,
		height = 100,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '果', // '果'
		x = 312,
		y = 1437,
		width = 99,
		height = 94,
		offsetX = 3,
		offsetY = 26,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '标', // '标'
		x = 617,
		y = 727,
		width = 102,
		height = 98,
		offsetX = 0,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '棒', // '棒'
		x = 1070,
		y = 0,
		width = 102,
		height = 100,
		offsetX = 1,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '楼', // '楼'
		x = 299,
		y = 727,
		width = 102,
		height = 98,
		offsetX = 0,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '榜', // '榜'
		x = 606,
		y = 209,
		width = 96,
		height = 100,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '模', // '模'
		x = 1255,
		y = 312,
		width = 100,
		height = 99,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '次', // '次'
		x = 1639,
		y = 826,
		width = 98,
		height = 98,
		offsetX = 3,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '款', // '款'
		x = 612,
		y = 521,
		width = 98,
		height = 99,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '正', // '正'
		x = 1340,
		y = 1628,
		width = 91,
		height = 84,
		offsetX = 9,
		offsetY = 30,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '此', // '此'
		x = 1857,
		y = 1233,
		width = 100,
		height = 95,
		offsetX = 1,
		offsetY = 25,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '永', // '永'
		x = 827,
		y = 416,
		width = 99,
		height = 99,
		offsetX = 3,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '没', // '没'
		x = 104,
		y = 1338,
		width = 100,
		height = 95,
		offsetX = 3,
		offsetY = 25,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '法', // '法'
		x = 0,
		y = 1237,
		width = 97,
		height = 97,
		offsetX = 4,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '测', // '测'
		x = 875,
		y = 1033,
		width = 92,
		height = 98,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '消', // '消'
		x = 1393,
		y = 621,
		width = 94,
		height = 99,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '游', // '游'
		x = 325,
		y = 0,
		width = 98,
		height = 101,
		offsetX = 3,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '点', // '点'
		x = 1756,
		y = 104,
		width = 98,
		height = 100,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '然', // '然'
		x = 1858,
		y = 104,
		width = 98,
		height = 100,
		offsetX = 4,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '版', // '版'
		x = 1708,
		y = 208,
		width = 102,
		height = 99,
		offsetX = 1,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '物', // '物'
		x = 700,
		y = 624,
		width = 95,
		height = 99,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '特', // '特'
		x = 1445,
		y = 415,
		width = 98,
		height = 99,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '狂', // '狂'
		x = 1759,
		y = 1132,
		width = 98,
		height = 97,
		offsetX = 3,
		offsetY = 24,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '狭', // '狭'
		x = 1354,
		y = 724,
		width = 100,
		height = 98,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '猛', // '猛'
		x = 1066,
		y = 1236,
		width = 99,
		height = 96,
		offsetX = 3,
		offsetY = 24,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '王', // '王'
		x = 1435,
		y = 1628,
		width = 89,
		height = 83,
		offsetX = 8,
		offsetY = 29,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '玩', // '玩'
		x = 518,
		y = 1436,
		width = 99,
		height = 94,
		offsetX = 3,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '环', // '环'
		x = 367,
		y = 1535,
		width = 100,
		height = 93,
		offsetX = 2,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '现', // '现'
		x = 415,
		y = 1436,
		width = 99,
		height = 94,
		offsetX = 1,
		offsetY = 26,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '用', // '用'
		x = 1521,
		y = 1333,
		width = 88,
		height = 95,
		offsetX = 3,
		offsetY = 26,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '畅', // '畅'
		x = 1542,
		y = 1030,
		width = 88,
		height = 98,
		offsetX = 7,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '留', // '留'
		x = 1354,
		y = 1031,
		width = 91,
		height = 98,
		offsetX = 5,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '白', // '白'
		x = 1967,
		y = 620,
		width = 71,
		height = 98,
		offsetX = 19,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '的', // '的'
		x = 1955,
		y = 414,
		width = 86,
		height = 99,
		offsetX = 9,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '目', // '目'
		x = 1977,
		y = 722,
		width = 64,
		height = 90,
		offsetX = 19,
		offsetY = 28,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '看', // '看'
		x = 1503,
		y = 928,
		width = 94,
		height = 98,
		offsetX = 4,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '知', // '知'
		x = 1198,
		y = 208,
		width = 93,
		height = 100,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '确', // '确'
		x = 905,
		y = 208,
		width = 94,
		height = 100,
		offsetX = 3,
		offsetY = 20,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '碰', // '碰'
		x = 962,
		y = 1236,
		width = 100,
		height = 96,
		offsetX = 2,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '磁', // '磁'
		x = 420,
		y = 1135,
		width = 100,
		height = 97,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '私', // '私'
		x = 735,
		y = 313,
		width = 100,
		height = 99,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '秒', // '秒'
		x = 0,
		y = 418,
		width = 100,
		height = 99,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '积', // '积'
		x = 511,
		y = 727,
		width = 102,
		height = 98,
		offsetX = 0,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '移', // '移'
		x = 203,
		y = 211,
		width = 97,
		height = 100,
		offsetX = 3,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '程', // '程'
		x = 524,
		y = 1135,
		width = 100,
		height = 97,
		offsetX = 1,
		offsetY = 24,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '稍', // '稍'
		x = 0,
		y = 211,
		width = 98,
		height = 100,
		offsetX = 3,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '空', // '空'
		x = 1726,
		y = 1432,
		width = 93,
		height = 94,
		offsetX = 7,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '穿', // '穿'
		x = 0,
		y = 932,
		width = 97,
		height = 98,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '立', // '立'
		x = 496,
		y = 1631,
		width = 90,
		height = 91,
		offsetX = 8,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '章', // '章'
		x = 1120,
		y = 518,
		width = 97,
		height = 99,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '童', // '童'
		x = 1374,
		y = 1234,
		width = 96,
		height = 96,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '第', // '第'
		x = 706,
		y = 931,
		width = 96,
		height = 98,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '等', // '等'
		x = 0,
		y = 624,
		width = 96,
		height = 99,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '策', // '策'
		x = 518,
		y = 418,
		width = 99,
		height = 99,
		offsetX = 3,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '简', // '简'
		x = 1945,
		y = 825,
		width = 97,
		height = 98,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '精', // '精'
		x = 1879,
		y = 311,
		width = 100,
		height = 99,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '级', // '级'
		x = 1423,
		y = 518,
		width = 97,
		height = 99,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '组', // '组'
		x = 690,
		y = 1631,
		width = 96,
		height = 90,
		offsetX = 3,
		offsetY = 25,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '细', // '细'
		x = 1379,
		y = 1531,
		width = 93,
		height = 93,
		offsetX = 3,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '结', // '结'
		x = 1926,
		y = 517,
		width = 96,
		height = 99,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '给', // '给'
		x = 427,
		y = 0,
		width = 98,
		height = 101,
		offsetX = 3,
		offsetY = 20,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '统', // '统'
		x = 1450,
		y = 104,
		width = 98,
		height = 100,
		offsetX = 3,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '继', // '继'
		x = 1670,
		y = 1530,
		width = 98,
		height = 92,
		offsetX = 3,
		offsetY = 24,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '绩', // '绩'
		x = 102,
		y = 521,
		width = 98,
		height = 99,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '续', // '续'
		x = 1671,
		y = 311,
		width = 100,
		height = 99,
		offsetX = 0,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '缓', // '缓'
		x = 204,
		y = 521,
		width = 98,
		height = 99,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '缩', // '缩'
		x = 1826,
		y = 517,
		width = 96,
		height = 99,
		offsetX = 2,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '罚', // '罚'
		x = 188,
		y = 1535,
		width = 86,
		height = 94,
		offsetX = 8,
		offsetY = 26,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '置', // '置'
		x = 300,
		y = 1237,
		width = 94,
		height = 97,
		offsetX = 8,
		offsetY = 24,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '美', // '美'
		x = 1567,
		y = 311,
		width = 100,
		height = 99,
		offsetX = 2,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '群', // '群'
		x = 1282,
		y = 0,
		width = 102,
		height = 100,
		offsetX = 1,
		offsetY = 20,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '耗', // '耗'
		x = 721,
		y = 829,
		width = 98,
		height = 98,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '胜', // '胜'
		x = 1043,
		y = 1135,
		width = 99,
		height = 97,
		offsetX = 2,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '能', // '能'
		x = 306,
		y = 521,
		width = 98,
		height = 99,
		offsetX = 4,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '节', // '节'
		x = 398,
		y = 1236,
		width = 94,
		height = 97,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '花', // '花'
		x = 1625,
		y = 517,
		width = 97,
		height = 99,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '若', // '若'
		x = 1206,
		y = 929,
		width = 95,
		height = 98,
		offsetX = 5,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '英', // '英'
		x = 1435,
		y = 826,
		width = 98,
		height = 98,
		offsetX = 3,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '获', // '获'
		x = 943,
		y = 312,
		width = 100,
		height = 99,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '蛛', // '蛛'
		x = 1495,
		y = 208,
		width = 103,
		height = 99,
		offsetX = 0,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '蜘', // '蜘'
		x = 1096,
		y = 622,
		width = 95,
		height = 99,
		offsetX = 3,
		offsetY = 20,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '行', // '行'
		x = 1547,
		y = 414,
		width = 98,
		height = 99,
		offsetX = 3,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '被', // '被'
		x = 1703,
		y = 0,
		width = 101,
		height = 100,
		offsetX = 1,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '要', // '要'
		x = 927,
		y = 1435,
		width = 97,
		height = 94,
		offsetX = 3,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '觉', // '觉'
		x = 1249,
		y = 1133,
		width = 98,
		height = 97,
		offsetX = 1,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '解', // '解'
		x = 408,
		y = 521,
		width = 98,
		height = 99,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '触', // '触'
		x = 1493,
		y = 0,
		width = 101,
		height = 100,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '言', // '言'
		x = 496,
		y = 1236,
		width = 91,
		height = 97,
		offsetX = 7,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '计', // '计'
		x = 997,
		y = 622,
		width = 95,
		height = 99,
		offsetX = 5,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '设', // '设'
		x = 723,
		y = 1436,
		width = 98,
		height = 94,
		offsetX = 3,
		offsetY = 25,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '评', // '评'
		x = 906,
		y = 931,
		width = 96,
		height = 98,
		offsetX = 5,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '试', // '试'
		x = 1657,
		y = 1132,
		width = 98,
		height = 97,
		offsetX = 3,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '询', // '询'
		x = 682,
		y = 1033,
		width = 93,
		height = 98,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '语', // '语'
		x = 517,
		y = 1337,
		width = 98,
		height = 95,
		offsetX = 3,
		offsetY = 26,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '请', // '请'
		x = 918,
		y = 519,
		width = 97,
		height = 99,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '谢', // '谢'
		x = 1552,
		y = 104,
		width = 98,
		height = 100,
		offsetX = 3,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '败', // '败'
		x = 1348,
		y = 104,
		width = 98,
		height = 100,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '购', // '购'
		x = 100,
		y = 624,
		width = 96,
		height = 99,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '赢', // '赢'
		x = 729,
		y = 105,
		width = 100,
		height = 100,
		offsetX = 2,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '起', // '起'
		x = 625,
		y = 105,
		width = 100,
		height = 100,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '超', // '超'
		x = 1920,
		y = 208,
		width = 102,
		height = 99,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '转', // '转'
		x = 404,
		y = 931,
		width = 97,
		height = 98,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '轻', // '轻'
		x = 1741,
		y = 826,
		width = 98,
		height = 98,
		offsetX = 3,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '载', // '载'
		x = 1843,
		y = 825,
		width = 98,
		height = 98,
		offsetX = 3,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '达', // '达'
		x = 208,
		y = 1338,
		width = 99,
		height = 95,
		offsetX = 1,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '过', // '过'
		x = 1351,
		y = 1133,
		width = 98,
		height = 97,
		offsetX = 2,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '返', // '返'
		x = 0,
		y = 1136,
		width = 101,
		height = 97,
		offsetX = 2,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '这', // '这'
		x = 414,
		y = 1337,
		width = 99,
		height = 95,
		offsetX = 1,
		offsetY = 24,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '远', // '远'
		x = 1753,
		y = 1233,
		width = 100,
		height = 95,
		offsetX = 1,
		offsetY = 24,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '连', // '连'
		x = 1899,
		y = 1332,
		width = 100,
		height = 94,
		offsetX = 1,
		offsetY = 24,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '选', // '选'
		x = 208,
		y = 1437,
		width = 100,
		height = 94,
		offsetX = 1,
		offsetY = 24,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '通', // '通'
		x = 105,
		y = 1136,
		width = 101,
		height = 97,
		offsetX = 1,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '速', // '速'
		x = 315,
		y = 1135,
		width = 101,
		height = 97,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '道', // '道'
		x = 525,
		y = 313,
		width = 101,
		height = 99,
		offsetX = 1,
		offsetY = 20,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '避', // '避'
		x = 858,
		y = 1236,
		width = 100,
		height = 96,
		offsetX = 1,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '醒', // '醒'
		x = 1567,
		y = 1530,
		width = 99,
		height = 92,
		offsetX = 4,
		offsetY = 25,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '释', // '释'
		x = 1272,
		y = 1234,
		width = 98,
		height = 96,
		offsetX = 2,
		offsetY = 24,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '重', // '重'
		x = 924,
		y = 1336,
		width = 97,
		height = 95,
		offsetX = 4,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '金', // '金'
		x = 1146,
		y = 1133,
		width = 99,
		height = 97,
		offsetX = 3,
		offsetY = 19,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '钟', // '钟'
		x = 799,
		y = 622,
		width = 95,
		height = 99,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '钥', // '钥'
		x = 779,
		y = 1033,
		width = 92,
		height = 98,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '铁', // '铁'
		x = 0,
		y = 315,
		width = 101,
		height = 99,
		offsetX = 1,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '锁', // '锁'
		x = 312,
		y = 418,
		width = 99,
		height = 99,
		offsetX = 2,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '错', // '错'
		x = 714,
		y = 519,
		width = 98,
		height = 99,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '门', // '门'
		x = 681,
		y = 1236,
		width = 85,
		height = 97,
		offsetX = 10,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '问', // '问'
		x = 1665,
		y = 1233,
		width = 84,
		height = 96,
		offsetX = 10,
		offsetY = 25,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '闯', // '闯'
		x = 591,
		y = 1236,
		width = 86,
		height = 97,
		offsetX = 8,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '间', // '间'
		x = 770,
		y = 1236,
		width = 84,
		height = 97,
		offsetX = 9,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '限', // '限'
		x = 0,
		y = 1535,
		width = 92,
		height = 94,
		offsetX = 10,
		offsetY = 26,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '除', // '除'
		x = 529,
		y = 0,
		width = 93,
		height = 101,
		offsetX = 10,
		offsetY = 20,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '隐', // '隐'
		x = 391,
		y = 1033,
		width = 93,
		height = 98,
		offsetX = 10,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '隙', // '隙'
		x = 196,
		y = 1034,
		width = 94,
		height = 98,
		offsetX = 9,
		offsetY = 23,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '集', // '集'
		x = 839,
		y = 313,
		width = 100,
		height = 99,
		offsetX = 3,
		offsetY = 22,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '需', // '需'
		x = 1530,
		y = 1432,
		width = 94,
		height = 94,
		offsetX = 5,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '音', // '音'
		x = 506,
		y = 209,
		width = 96,
		height = 100,
		offsetX = 4,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '顶', // '顶'
		x = 779,
		y = 1534,
		width = 97,
		height = 93,
		offsetX = 3,
		offsetY = 27,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '项', // '项'
		x = 677,
		y = 1534,
		width = 98,
		height = 93,
		offsetX = 2,
		offsetY = 28,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '颗', // '颗'
		x = 1794,
		y = 1332,
		width = 101,
		height = 94,
		offsetX = 0,
		offsetY = 26,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '题', // '题'
		x = 104,
		y = 1437,
		width = 100,
		height = 94,
		offsetX = 1,
		offsetY = 26,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '飞', // '飞'
		x = 0,
		y = 1633,
		width = 95,
		height = 92,
		offsetX = 5,
		offsetY = 28,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '鸣', // '鸣'
		x = 1449,
		y = 1030,
		width = 89,
		height = 98,
		offsetX = 8,
		offsetY = 21,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '！', // '！'
		x = 2018,
		y = 0,
		width = 17,
		height = 80,
		offsetX = 44,
		offsetY = 34,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '（', // '（'
		x = 257,
		y = 0,
		width = 30,
		height = 103,
		offsetX = 37,
		offsetY = 32,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '）', // '）'
		x = 291,
		y = 0,
		width = 30,
		height = 103,
		offsetX = 37,
		offsetY = 32,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '，', // '，'
		x = 1592,
		y = 1799,
		width = 17,
		height = 31,
		offsetX = 44,
		offsetY = 97,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '：', // '：'
		x = 1437,
		y = 1800,
		width = 17,
		height = 60,
		offsetX = 44,
		offsetY = 54,
		advanceX = 105
	},
new fontCharacter()
	{
		unicode = '？', // '？'
		x = 176,
		y = 1729,
		width = 54,
		height = 82,
		offsetX = 25,
		offsetY = 32,
		advanceX = 105
	}
,
new fontCharacter()
{
    unicode = '\0'
}
	
	
	};
	
	
	/// <summary>
	/// No kerning pairs are defined. The array holds only a sentinel, and chinese140def sets
	/// numKernings to 0 to match. To add pairs, put them before the sentinel and raise numKernings
	/// by the same amount.
	/// </summary>
	static fontKerning[] chinese140kernings = new fontKerning[]
	{
	
		new fontKerning()
		{
			// The '\0' first character marks the end of the kerning list. Its remaining fields
			// keep their default values.
			firstCharacter = '\0'
		}
		
	}; 
	
	/// <summary>
	/// textureWidth and textureHeight must match the coordinate space used by the glyph table. For
	/// example, space ends at column 2042 and '3' at column 2042, both under 2048. numCharacters
	/// and numKernings are literals that are kept separately from the array lengths. Adding or
	/// removing a glyph means changing this count by hand. lineHeight 140 sits 28 above baseHeight
	/// 112. Low glyphs such as 'g' (offsetY 53, height 82, reaching 135) still end inside the 140
	/// line.
	/// </summary>
	public static CLfontDef chinese140def = new CLfontDef()
	{
		textureFilename = "chinese140",
		textureWidth = 2048,
		textureHeight = 2048,
		fontCharacters = chinese140characters,
		numCharacters = 428,
		fontKernings = chinese140kernings,
		numKernings = 0,
		baseHeight = 112,
		lineHeight = 140
	};
}
