/*
 * Lays out bitmap-font text. load fills a glyph map from a font definition and keeps its texture.
 * The measuring methods (calcNumCharsAndLines, calcSize, formatText) and the emitting methods
 * (setupTextInstance, setupFancyTextInstance, addTextToPolyBuffer) then walk a string character by
 * character with the same rules. A '{{...}}' run is a command rather than glyphs: '{{C:hex}}'
 * pushes a colour and '{{E}}' pops it. '\n' starts a line, kerning is added between neighbouring
 * characters, and spaces or unmapped characters advance by the width of 'i'. Emitters place each
 * line using per-line widths and heights, and the colour stack and scratch line arrays are fields
 * shared by every call on one font.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

/// <summary>
/// One glyph: x, y, width and height locate it in the font texture in pixels, offsetX and offsetY
/// place that rectangle relative to the pen, and advanceX moves the pen on, all in font units later
/// multiplied by fontSize/lineHeight.
/// </summary>
public class fontCharacter
{
	public char unicode;
	public short x;
	public short y;
	public short width;
	public short height;
	public short offsetX;
	public short offsetY;
	public short advanceX;
}

/// <summary>
/// One kerning pair; spacingAdjustment is scaled and added to the pen when secondCharacter directly
/// follows firstCharacter.
/// </summary>
public class fontKerning
{
	public char firstCharacter;
	public char secondCharacter;
	public short spacingAdjustment;
}

/// <summary>
/// Input to load: fontCharacters must end with an entry whose unicode is 0, and fontKernings must
/// be sorted by firstCharacter and then secondCharacter for the binary search in getKerningValue.
/// </summary>
public class CLfontDef
{
	public string textureFilename;
	public int textureWidth;
	public int textureHeight;
	public fontCharacter[] fontCharacters;
	public int numCharacters;
	public fontKerning[] fontKernings;
	public int numKernings;
	public int baseHeight;
	public int lineHeight;
}

public class CLfont
{
	/// <summary>
	/// Slot 0 of the colour stack holds the base colour, so at most nine pushed colours are stored.
	/// </summary>
	private const int COLSTACKSIZE = 10;
	/// <summary>
	/// Starting length of the scratch line arrays; addTextToPolyBuffer replaces them with larger
	/// ones when a text has more lines.
	/// </summary>
	private const int MAX_LINES = 20;

	/// <summary>
	/// Glyphs keyed by character; a character missing here is laid out as blank space.
	/// </summary>
	private Dictionary<char, fontCharacter> fontCharacters;
	private fontKerning[] fontKernings;
	private int numKernings;
	private ushort texID;
	private int lineHeight;
	private int baseHeight;
	/// <summary>
	/// Font units added after each drawn glyph; calcSize removes it once from the end of each line
	/// so trailing spacing does not widen the text.
	/// </summary>
	private int defaultSpacing;
	/// <summary>
	/// Kept as floats so a glyph's pixel rectangle divides into 0..1 texture coordinates.
	/// </summary>
	private float fontTextureWidth;
	private float fontTextureHeight;

	/// <summary>
	/// Colour stack for {{C:}} and {{E}}; each layout method overwrites slot 0 with its starting
	/// colour and keeps its own pointer, so no stack depth carries between calls.
	/// </summary>
	private uint[] colStack;
	/// <summary>
	/// Per-line width and height scratch used by addTextToPolyBuffer, kept between calls so it is
	/// not allocated each time.
	/// </summary>
	private float[] tmpLineWidths = new float[MAX_LINES];
	private float[] tmpLineHeights = new float[MAX_LINES];

/*__fnc{CLfont}__*/
	public CLfont()
	{
		fontCharacters = new Dictionary<char, fontCharacter>();
		colStack = new uint[COLSTACKSIZE];
		// 0 means no texture is held; load and unload both test for it.
		texID = 0;
	}

/*__fnc{load}__*/
	public void load(CLfontDef fontDef, bool useReducedBitDepth)
	{
		lineHeight = 0;
		baseHeight = 0;
		defaultSpacing = 0;

		// The loop has no bound other than the terminator, so an entry with unicode 0 must exist;
		// a later entry for the same character replaces an earlier one.
		int index = 0;
		fontCharacter[] fontCharacters_input = fontDef.fontCharacters;
		while(fontCharacters_input[index].unicode != 0)
		{
			fontCharacters[fontCharacters_input[index].unicode] = fontCharacters_input[index];
			index++;
		}

		baseHeight = fontDef.baseHeight;
		lineHeight = fontDef.lineHeight;
		fontKernings = fontDef.fontKernings;
		numKernings = fontDef.numKernings;

		fontTextureWidth = fontDef.textureWidth;
		fontTextureHeight = fontDef.textureHeight;

		// The texture is loaded only when none is held, so a second load updates glyph data but
		// keeps the first texture; the glyph map is not cleared first, so earlier entries stay.
		if(texID == 0)
			texID = CLtextureManager.loadAndRetainTexture(fontDef.textureFilename, CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, useReducedBitDepth);
	}

/*__fnc{unload}__*/
	public void unload()
	{
		// Releases the texture once and resets the handle, so a second unload does nothing and a
		// later load fetches a texture again.
		if(texID != 0)
		{
			CLtextureManager.releaseTexture(texID);
			texID = 0;
		}
		fontCharacters.Clear();
	}

/*__fnc{free}__*/
	public void free()
	{
		// Every layout method reads the glyph map, so none of them can run after this.
		fontCharacters = null;
	}

/*__fnc{getTexID}__*/
	public ushort getTexID() { return texID; }
/*__fnc{getLineHeight}__*/
	public int getLineHeight() { return lineHeight; }

/*__fnc{getKerningValue}__*/
	public int getKerningValue(char firstCharacter, char secondCharacter)
	{
		// Binary search.
		if(fontKernings == null)
			return 0;

		// Searches the sorted pair table over [start, end]. With pairs (A,V),(T,o),(V,A) and query
		// (T,o), mid 1 matches at once. Query (W,a) moves start past every entry and returns 0,
		// meaning no adjustment.
		int start = 0;
		int end = numKernings-1;

		while(start <= end)
		{
			// end starts at numKernings-1, so numKernings must not exceed the length of
			// fontKernings.
			int mid = (start+end)/2;
			fontKerning k = fontKernings[mid];
			if(k.firstCharacter == firstCharacter && k.secondCharacter == secondCharacter)
				return k.spacingAdjustment;

			// Pairs are ordered by first character and then second, which is the order the table
			// must be sorted in.
			if(k.firstCharacter < firstCharacter || (k.firstCharacter == firstCharacter && k.secondCharacter < secondCharacter))
				start = mid + 1;
			else
				end = mid - 1;
		}

		return 0;
	}

/*__fnc{calcNumCharsAndLines}__*/
	public void calcNumCharsAndLines(string text, out int _numChars, out int _numLines)
	{
		int i, tmpNumChars;
		int tmpNumLines;
		bool atStartOfLine;

		tmpNumChars = 0;
		tmpNumLines = 0;
		atStartOfLine = true;

		char currentChar, nextChar;

		// Counts glyphs that would be drawn (non-space characters in the map) and lines. "ab\ncd"
		// gives 4 characters and 2 lines, while "ab\n" gives 1 line because a trailing newline
		// opens no new line.
		for(i=0; i<text.Length; i++)
		{
			currentChar = text[i];
			nextChar = (i < text.Length-1)? text[i+1] : '\0';

			if(currentChar == '{' && nextChar == '{')
			{
				// ignore the formatting commands
				bool exitFormatSequence = false;
				// Skips past '{{', then to just after the closing '}}', or to the end if there is
				// none; the i-- offsets the loop's own i++ so the character after '}}' is examined
				// next.
				i = i + 2;
				while(i<text.Length && !exitFormatSequence)
				{
					currentChar = text[i];
					nextChar = (i < text.Length-1)? text[i+1] : '\0';
					if(currentChar == '}' && nextChar == '}')
					{
						i = i+2;
						exitFormatSequence = true;
					}
					else
					{
						i = i + 1;
					}
				}
				i--;
			}
			else if(currentChar == '\n')
			{
				atStartOfLine = true;
				tmpNumLines++;
			}
			else
			{
				atStartOfLine = false;
				if(currentChar != ' ' && fontCharacters.ContainsKey(currentChar))
					tmpNumChars++;
			}
		}
		// A line holding any character after the last newline counts, even if it has only spaces
		// or unknown characters.
		if(atStartOfLine == false)
			tmpNumLines++;

		_numChars = tmpNumChars;
		_numLines = tmpNumLines;
	}

/*__fnc{calcSize}__*/
	public void calcSize(string text, float fontSize, out float width, out float height, float[] lineWidths, float[] lineHeights)
	{
		// Font units become output units through fontSize/lineHeight. With lineHeight 32 and
		// fontSize 16, scale is 0.5, so a glyph with advanceX 20 and defaultSpacing 2 adds 11.
		float scale = fontSize/lineHeight;
		int numLines = 0;
		float curWidth = 0.0f;
		float totalWidth = 0.0f;
		float totalHeight = 0.0f;
		bool atStartOfLine = true;
		char prevChar = '\0';
		char currentChar, nextChar;

		for(int i=0; i<text.Length; i++)
		{
			currentChar = text[i];
			nextChar = (i < text.Length-1)? text[i+1] : '\0';

			if(currentChar == '{' && nextChar == '{')
			{
				// ignore the formatting commands
				bool exitFormatSequence = false;
				i = i + 2;
				while(i<text.Length && !exitFormatSequence)
				{
					currentChar = text[i];
					nextChar = (i < text.Length-1)? text[i+1] : '\0';
					if(currentChar == '}' && nextChar == '}')
					{
						i = i+2;
						exitFormatSequence = true;
					}
					else
					{
						i = i + 1;
					}
				}
				i--;
			}
			else if(currentChar == '\n')
			{
				atStartOfLine = true;
				// Exclude final spacing for width calculations
				totalWidth = Math.Max(totalWidth, curWidth - (scale*defaultSpacing));
				if(lineWidths != null)
					lineWidths[numLines] = Math.Max(0.0f, curWidth - (scale*defaultSpacing));
				if(lineHeights != null)
					lineHeights[numLines] = lineHeight * scale;

				curWidth = 0.0f;
				totalHeight = totalHeight + (lineHeight*scale);
				numLines++;
				// Kerning never spans a line break.
				prevChar = '\0';
			}
			else
			{
				atStartOfLine = false;
				// Kerning is looked up for every neighbouring pair, spaces included; formatting
				// sequences leave prevChar unchanged, so the characters on either side of one are
				// still kerned.
				if(prevChar != '\0')
					curWidth = curWidth + (scale*getKerningValue(prevChar, currentChar));

				prevChar = currentChar;
				// Drawn glyphs add their advance plus spacing; spaces and unknown characters add
				// the advance of 'i' without spacing, or 2 font units if the font has no 'i'.
				if(currentChar != ' ' && fontCharacters.ContainsKey(currentChar))
					curWidth = curWidth + (scale*(fontCharacters[currentChar].advanceX + defaultSpacing));
				else if(fontCharacters.ContainsKey('i'))
					curWidth = curWidth + (scale*fontCharacters['i'].advanceX);
				else
					curWidth = curWidth + (scale*2);
			}
		}
		// Closes the last line when it has content; a text ending in '\n' has already closed it.
		if(atStartOfLine == false)
		{
			// Exclude final spacing for width calculations
			totalWidth = Math.Max(totalWidth, curWidth - (scale*defaultSpacing));
			if(lineWidths != null)
				lineWidths[numLines] = Math.Max(0.0f, curWidth - (scale*defaultSpacing));
			if(lineHeights != null)
				lineHeights[numLines] = lineHeight * scale;

			totalHeight = totalHeight + (lineHeight*scale);
			numLines++;
		}
		width = totalWidth;
		height = totalHeight;
	}

/*__fnc{setupTextInstance}__*/
	public void setupTextInstance(CLtextInstance textInstance)
	{
		// Writes one quad per drawn glyph into the instance's position, texcoord, colour and index
		// arrays, which need room for 4 vertices and 6 indices per glyph; line widths and heights
		// are read from the instance, one slot per line.
		uint	col = textInstance.getColor();
		int		colStackPointer = 0;
		int		i = 0;
		float	curX, curY;
		float[] pos = textInstance.positions;
		float[] texcoords = textInstance.texcoords;
		byte[] cols = textInstance.colors;
		ushort[] inds = textInstance.indices;
		int indexCount = 0;
		float scale = textInstance.getScale();
		float[] lineWidths = textInstance.getLineWidths();
		float[] lineHeights = textInstance.getLineHeights();
		int currentVert = 0;
		int curLine = 0;
		char prevChar = '\0';

		// Vertical justification shifts the whole block by the instance height: middle by half of
		// it, bottom by all of it.
		switch(textInstance.getVerticalJustification())
		{
		case e_verticalJustification.TOPJUSTIFIED: curY = textInstance.getY(); break;
		case e_verticalJustification.MIDJUSTIFIED: curY = textInstance.getY() - textInstance.getHeight()/2.0f; break;
		case e_verticalJustification.BOTTOMJUSTIFIED: curY = textInstance.getY() - textInstance.getHeight(); break;
		default: curY = textInstance.getY(); break;
		}
		// Horizontal justification uses each line's own width, so each centred line is centred on
		// its own length; curLine then points at the next line.
		switch(textInstance.getHorizontalJustification())
		{
		case e_horizontalJustification.LEFTJUSTIFIED: curX = textInstance.getX(); break;
		case e_horizontalJustification.CENTREJUSTIFIED: curX = textInstance.getX() - lineWidths[curLine]/2.0f; break;
		case e_horizontalJustification.RIGHTJUSTIFIED: curX = textInstance.getX() - lineWidths[curLine]; break;
		default: curX = textInstance.getX(); break;
		}
		curLine++;

		// Slot 0 holds the instance colour, so {{E}} can return to it.
		colStack[colStackPointer] = col;

		string text;
		text = textInstance.getText();

		for(i=0; i<text.Length; i++)
		{
			char currentChar, nextChar;
			currentChar = text[i];
			nextChar = (i < text.Length-1)? text[i+1] : '\0';

			if(currentChar == '{' && nextChar == '{')
			{
				// parse for commands
				i = i + 2;
				currentChar = (i < text.Length)? text[i] : '\0';
				nextChar = (i < text.Length-1)? text[i+1] : '\0';

				// Reads up to eight hex digits after 'C:' into 32 bits, first digit highest, so
				// {{C:FF8000FF}} gives 0xFF8000FF. Shorter values land in the low bits, so
				// {{C:FF}} gives 0x000000FF.
				if(currentChar == 'C' && nextChar == ':')
				{
					// push col on the stack
					i = i + 2;
					currentChar = (i < text.Length)? text[i] : '\0';
					nextChar = (i < text.Length-1)? text[i+1] : '\0';

					int ii = 0;
					bool exit = false;
					col = 0;
					while(!exit)
					{
						if(currentChar >= '0' && currentChar <= '9')
							col = (col<<4) | (uint)(currentChar - '0');
						else if(currentChar >= 'A' && currentChar <= 'F')
							col = (col<<4) | (uint)(currentChar - 'A' + 10);
						else if(currentChar >= 'a' && currentChar <= 'f')
							col = (col<<4) | (uint)(currentChar - 'a' + 10);
						else
						{
							// On a non-hex character, i steps back so the i++ below leaves it on
							// that character, where the skip loop then looks for '}}'.
							i--;
							exit = true;
						}
						if(!exit)
						{
							ii++;
							if(ii==8)
								exit = true;
						}
						i++;
						currentChar = (i < text.Length)? text[i] : '\0';
						nextChar = (i < text.Length-1)? text[i+1] : '\0';
					}

					// When the stack is full, the new colour is still used for the following
					// glyphs but is not stored, so a later {{E}} returns to the entry below the
					// top stored one.
					if(colStackPointer < COLSTACKSIZE-1)
						colStack[++colStackPointer] = col;
				}
				else if(currentChar == 'E')
				{
					// pop col from the stack
					i++;
					
					// Restores the colour under the top entry; with only the base colour left,
					// {{E}} changes nothing.
					if(colStackPointer > 0)
						col = colStack[--colStackPointer];
				}

				// ignore the formatting commands
				bool exitFormatSequence = false;
				// Any other text up to '}}' is skipped, so unknown commands draw nothing.
				while(i<text.Length && !exitFormatSequence)
				{
					currentChar = text[i];
					nextChar = (i < text.Length-1)? text[i+1] : '\0';

					if(currentChar == '}' && nextChar == '}')
					{
						i = i+2;
						exitFormatSequence = true;
					}
					else
					{
						i = i+1;
					}
				}
				i--;
			}
			else if(currentChar == '\n')
			{
				// A newline that is the last character starts no new line, as in calcSize, where a
				// trailing newline adds no line entry.
				if(nextChar != '\0')
				{
					// newline
					switch(textInstance.getHorizontalJustification())
					{
					case e_horizontalJustification.LEFTJUSTIFIED: curX = textInstance.getX(); break;
					case e_horizontalJustification.CENTREJUSTIFIED: curX = textInstance.getX() - lineWidths[curLine]/2.0f; break;
					case e_horizontalJustification.RIGHTJUSTIFIED: curX = textInstance.getX() - lineWidths[curLine]; break;
					default: curX = textInstance.getX(); break;
					}
					// Moves down by the height stored for the line now starting.
					curY = curY + lineHeights[curLine];
					curLine++;
					prevChar = '\0';
				}
			}
			else
			{
				if(prevChar != '\0')
					curX = curX + (scale*getKerningValue(prevChar, currentChar));

				prevChar = currentChar;
				if(currentChar != ' ' && fontCharacters.ContainsKey(currentChar))
				{
					fontCharacter fCh = fontCharacters[currentChar];
					
					float char_s1, char_t1, char_s2, char_t2;
					// Texture coordinates are the glyph rectangle divided by the texture size; x
					// 64 and width 16 on a 256-wide texture give s from 0.25 to 0.3125.
					char_s1 = fCh.x / fontTextureWidth;
					char_t1 = fCh.y / fontTextureHeight;
					char_s2 = (fCh.x + fCh.width) / fontTextureWidth;
					char_t2 = (fCh.y + fCh.height) / fontTextureHeight;
					// Vertices 0..3 are (x1,y1), (x1,y2), (x2,y1), (x2,y2). x1,y1 is the pen plus
					// the scaled offset, and x2,y2 adds the scaled width and height. Every vertex
					// gets depth -5000.
					pos[currentVert*3+0] = curX + (fCh.offsetX * scale);
					pos[currentVert*3+1] = curY + (fCh.offsetY * scale);
					pos[currentVert*3+2] = -5000;
					pos[(currentVert+1)*3+0] = curX + (fCh.offsetX * scale);
					pos[(currentVert+1)*3+1] = curY + (fCh.offsetY + fCh.height) * scale;
					pos[(currentVert+1)*3+2] = -5000;
					pos[(currentVert+2)*3+0] = curX + (fCh.offsetX + fCh.width) * scale;
					pos[(currentVert+2)*3+1] = curY + (fCh.offsetY * scale);
					pos[(currentVert+2)*3+2] = -5000;
					pos[(currentVert+3)*3+0] = curX + (fCh.offsetX + fCh.width) * scale;
					pos[(currentVert+3)*3+1] = curY + (fCh.offsetY + fCh.height) * scale;
					pos[(currentVert+3)*3+2] = -5000;

					texcoords[(currentVert+0)*2+0] = char_s1;
					texcoords[(currentVert+0)*2+1] = char_t1;
					texcoords[(currentVert+1)*2+0] = char_s1;
					texcoords[(currentVert+1)*2+1] = char_t2;
					texcoords[(currentVert+2)*2+0] = char_s2;
					texcoords[(currentVert+2)*2+1] = char_t1;
					texcoords[(currentVert+3)*2+0] = char_s2;
					texcoords[(currentVert+3)*2+1] = char_t2;

					// Colour bytes are written highest first, so 0xFF8000C0 writes FF, 80, 00, C0
					// for each of the four vertices.
					for(int j=0; j<4; j++)
					{
						cols[(currentVert+j)*4] = (byte)((col>>24)&0xFF);
						cols[(currentVert+j)*4+1] = (byte)((col>>16)&0xFF);
						cols[(currentVert+j)*4+2] = (byte)((col>>8)&0xFF);
						cols[(currentVert+j)*4+3] = (byte)((col)&0xFF);
					}
					// Two triangles, 0-1-2 and 1-2-3, share the 1-2 diagonal to cover the quad;
					// indices are ushort, so the vertex count must fit that range.
					inds[indexCount++] = (ushort)(currentVert+0);
					inds[indexCount++] = (ushort)(currentVert+1);
					inds[indexCount++] = (ushort)(currentVert+2);
					inds[indexCount++] = (ushort)(currentVert+1);
					inds[indexCount++] = (ushort)(currentVert+2);
					inds[indexCount++] = (ushort)(currentVert+3);

					curX = curX + (fCh.advanceX + defaultSpacing) * scale;
					currentVert = currentVert+4;
				}
				else
				{
					if(fontCharacters.ContainsKey('i'))
						curX = curX + (fontCharacters['i'].advanceX * scale);
					else
						curX = curX + (2 * scale);
				}
			}
		}
	}

/*__fnc{setupFancyTextInstance}__*/
	public void setupFancyTextInstance(CLfancyTextInstance fancyTextInstance)
	{
		// Follows the same walk and colour commands as setupTextInstance, but each drawn glyph
		// fills the next entry of the instance's character array instead of raw vertices; the
		// array needs one entry per drawn glyph.
		uint	col = fancyTextInstance.getColor();
		int		colStackPointer = 0;
		float	curX, curY;
		CLfancyTextCharacter[] chars = fancyTextInstance.getCharacters_writable();
		float scale = fancyTextInstance.getScale();
		float[] lineWidths = fancyTextInstance.getLineWidths();
		float[] lineHeights = fancyTextInstance.getLineHeights();
		int currentCharIndex = 0;
		int curLine = 0;
		char prevChar = '\0';

		switch(fancyTextInstance.getVerticalJustification())
		{
		case e_verticalJustification.TOPJUSTIFIED: curY = fancyTextInstance.getY(); break;
		case e_verticalJustification.MIDJUSTIFIED: curY = fancyTextInstance.getY() - fancyTextInstance.getHeight()/2.0f; break;
		case e_verticalJustification.BOTTOMJUSTIFIED: curY = fancyTextInstance.getY() - fancyTextInstance.getHeight(); break;
		default: curY = fancyTextInstance.getY(); break;
		}
		switch(fancyTextInstance.getHorizontalJustification())
		{
		case e_horizontalJustification.LEFTJUSTIFIED: curX = fancyTextInstance.getX(); break;
		case e_horizontalJustification.CENTREJUSTIFIED: curX = fancyTextInstance.getX() - lineWidths[curLine]/2.0f; break;
		case e_horizontalJustification.RIGHTJUSTIFIED: curX = fancyTextInstance.getX() - lineWidths[curLine]; break;
		default: curX = fancyTextInstance.getX(); break;
		}
		curLine++;

		colStack[colStackPointer] = col;

		string text = fancyTextInstance.getText();
		char currentChar, nextChar;

		for(int i=0; i<text.Length; i++)
		{
			currentChar = text[i];
			nextChar = (i < text.Length-1)? text[i+1] : '\0';

			if(currentChar == '{' && nextChar == '{')
			{
				// parse for commands
				i = i + 2;
				currentChar = (i < text.Length)? text[i] : '\0';
				nextChar = (i < text.Length-1)? text[i+1] : '\0';

				if(currentChar == 'C' && nextChar == ':')
				{
					// push col on the stack
					i = i + 2;
					currentChar = (i < text.Length)? text[i] : '\0';

					int ii = 0;
					bool exit = false;
					col = 0;
					while(!exit)
					{
						if(currentChar >= '0' && currentChar <= '9')
							col = (col<<4) | (uint)(currentChar - '0');
						else if(currentChar >= 'A' && currentChar <= 'F')
							col = (col<<4) | (uint)(currentChar - 'A' + 10);
						else if(currentChar >= 'a' && currentChar <= 'f')
							col = (col<<4) | (uint)(currentChar - 'a' + 10);
						else
						{
							i--;
							exit = true;
						}
						if(!exit)
						{
							ii++;
							if(ii==8)
								exit = true;
						}
						i++;
						currentChar = (i < text.Length)? text[i] : '\0';
					}

					if(colStackPointer < COLSTACKSIZE-1)
						colStack[++colStackPointer] = col;
				}
				else if(currentChar == 'E')
				{
					// pop col from the stack
					i++;
					
					if(colStackPointer > 0)
						col = colStack[--colStackPointer];
				}

				// ignore the formatting commands
				bool exitFormatSequence = false;
				while(i<text.Length && !exitFormatSequence)
				{
					currentChar = text[i];
					nextChar = (i < text.Length-1)? text[i+1] : '\0';

					if(currentChar == '}' && nextChar == '}')
					{
						i = i+2;
						exitFormatSequence = true;
					}
					else
					{
						i = i+1;
					}
				}
				i--;
			}
			else if(currentChar == '\n')
			{
				if(nextChar != '\0')
				{
					// newline
					switch(fancyTextInstance.getHorizontalJustification())
					{
					case e_horizontalJustification.LEFTJUSTIFIED: curX = fancyTextInstance.getX(); break;
					case e_horizontalJustification.CENTREJUSTIFIED: curX = fancyTextInstance.getX() - lineWidths[curLine]/2.0f; break;
					case e_horizontalJustification.RIGHTJUSTIFIED: curX = fancyTextInstance.getX() - lineWidths[curLine]; break;
					default: curX = fancyTextInstance.getX(); break;
					}
					curY = curY + lineHeights[curLine];
					curLine++;
					prevChar = '\0';
				}
			}
			else
			{
				if(prevChar != '\0')
					curX = curX + (scale*getKerningValue(prevChar, currentChar));

				prevChar = currentChar;
				if(currentChar != ' ' && fontCharacters.ContainsKey(currentChar))
				{
					fontCharacter fCh = fontCharacters[currentChar];
					CLfancyTextCharacter chr = chars[currentCharIndex++];

					// Stores the centre and half extents of the scaled rectangle. Width 16 at
					// scale 0.5 gives half-width 4, and offsetX 2 puts the centre at curX + 1 + 4.
					float polyHalfWidth  = scale * (0.5f * fCh.width);
					float polyHalfHeight = scale * (0.5f * fCh.height);
					chr.baseMidPosX		= curX + (fCh.offsetX * scale) + polyHalfWidth;
					chr.baseMidPosY		= curY + (fCh.offsetY * scale) + polyHalfHeight;
					chr.baseHalfWidth	= polyHalfWidth;
					chr.baseHalfHeight	= polyHalfHeight;

					chr.texCoordS1 = fCh.x / fontTextureWidth;
					chr.texCoordT1 = fCh.y / fontTextureHeight;
					chr.texCoordS2 = (fCh.x + fCh.width) / fontTextureWidth;
					chr.texCoordT2 = (fCh.y + fCh.height) / fontTextureHeight;
					chr.rgba = col;

					curX = curX + (fCh.advanceX + defaultSpacing) * scale;
				}
				else
				{
					if(fontCharacters.ContainsKey('i'))
						curX = curX + (fontCharacters['i'].advanceX * scale);
					else
						curX = curX + (2 * scale);
				}
			}
		}
	}

/*__fnc{formatText}__*/
	public void formatText(string text, float fontSize, out string outText, float maxWidth, out float width, out float height, out int _numChars)
	{
		// Word-wraps text to maxWidth and returns the wrapped text with newlines inserted, its
		// width and height, and its glyph count; each word is measured with calcSize at the same
		// scale the layout methods use.
		float scale = fontSize / lineHeight;
		string word = "";
		char currentChar;
		int totalNumChars = 0;
		float curWidth = 0.0f;
		float maxWidthFound = 0.0f; // the width isn't neccessarily the same as the maxWidth, because it'll depend on how the font is rendered
		float totalHeight = 0.0f;
		bool atStartOfLine = true;

		int i = 0;
		outText = "";
		while(i < text.Length)
		{
			currentChar = text[i];

			// Formatting sequences are copied unchanged and add no width, so a later layout pass
			// still sees the colour commands.
			if(currentChar == '{' && i+1 < text.Length && text[i+1] == '{')
			{
				outText += text[i++];
				outText += text[i++];
				bool exitFormatSequence = false;
				while(i<text.Length-1 && !exitFormatSequence)
				{
					if(text[i] == '}' && text[i+1] == '}')
					{
						outText += text[i++];
						outText += text[i++];
						exitFormatSequence = true;
					}
					else
					{
						outText += text[i++];
					}
				}
			}
			else if(currentChar == ' ' || currentChar == '\t')
			{
				// Each space or tab is written as one space with the width of 'i'; at the start of
				// a line they are dropped, so a line does not begin with blanks.
				if(curWidth > 0)
				{
					if(fontCharacters.ContainsKey('i'))
						curWidth += scale*fontCharacters['i'].advanceX;
					else
						curWidth += scale*2;
					outText += ' ';
				}
				i++;
			}
			else if(currentChar == '\n')
			{
				// Explicit newlines are kept and end the current line for both width and height.
				maxWidthFound = Math.Max(maxWidthFound, curWidth);
				curWidth = 0.0f;
				totalHeight += scale*lineHeight;
				outText += '\n';
				i++;
				atStartOfLine = true;
			}
			else
			{
				// get word
				int newindex;
				if(getWord(text, i, out word, out newindex) == true)
				{
					float wordWidth;
					float wordHeight;
					int wordChars;
					int wordLines;

					// The word is measured on its own, so kerning with the space before it is not
					// counted, and calcSize drops the word's trailing spacing.
					calcNumCharsAndLines(word, out wordChars, out wordLines);
					calcSize(word, fontSize, out wordWidth, out wordHeight, null, null);
					totalNumChars += wordChars;

					// Wraps before a word that would pass maxWidth. With maxWidth 100, a line at
					// 80 and a word of 30, a new line starts at width 30; a word wider than
					// maxWidth is never split.
					if(curWidth + wordWidth > maxWidth)
					{
						maxWidthFound = Math.Max(maxWidthFound, curWidth);
						curWidth = 0.0f;
						totalHeight += scale * lineHeight;
						outText += '\n';
					}
	
					curWidth += wordWidth;
					foreach(char c in word)
						outText += c;
					atStartOfLine = false;
				}

				// getWord leaves newindex on the whitespace or end after the word.
				i = newindex;
			}
		}
		// The last line counts toward height only if a word follows the final newline.
		if(atStartOfLine == false)
		{
			maxWidthFound = Math.Max(maxWidthFound, curWidth);
			totalHeight += scale*lineHeight;
		}
		width = maxWidthFound;
		height = totalHeight;
		_numChars = totalNumChars;
	}

	/// <summary>
	/// Wraps the text with formatText, which sets w and h to the wrapped size, then draws it once
	/// through a temporary CLtextInstance on which free is called after rendering.
	/// </summary>
	public void renderFormattedText(string text, float fontSize, CLcamera camera, float x, float y, uint rgba, float maxWidth, e_horizontalJustification horizontalJustification, e_verticalJustification verticalJustification, out float w, out float h)
	{
		// format text
		string formattedText;
		int numChars;
		formatText(text, fontSize, out formattedText, maxWidth, out w, out h, out numChars);
		
		// create temp text
		CLtextInstance tempText = new CLtextInstance(this,
			formattedText, x, y,
			fontSize, rgba,
			horizontalJustification, verticalJustification);

		// render temp text
		if(tempText != null)
		{
			tempText.renderText(camera);

			tempText.free();
			tempText = null;
		}
	}

	/// <summary>
	/// Wraps the text with formatText and appends the result to the poly buffer; w and h are the
	/// wrapped size.
	/// </summary>
	public void addFormattedTextToPolyBuffer(CLpolyBuffer_pos3fst2fcol4ub polyBuffer, string text, float fontSize, float x, float y, uint rgba, float maxWidth, e_horizontalJustification horizontalJustification, e_verticalJustification verticalJustification, out float w, out float h)
	{
		// format text
		string formattedText;
		int numChars;
		formatText(text, fontSize, out formattedText, maxWidth, out w, out h, out numChars);
		
		addTextToPolyBuffer(polyBuffer, formattedText, x, y, fontSize, rgba, horizontalJustification, verticalJustification);
	}

/*__fnc{renderUnformattedText}__*/
	public void renderUnformattedText(string text, float fontSize, CLcamera camera, float x, float y, uint rgba, float maxWidth, e_horizontalJustification horizontalJustification, e_verticalJustification verticalJustification)
	{
		// create temp text
		CLtextInstance tempText = new CLtextInstance(this,
			text, x, y,
			fontSize, rgba,
			horizontalJustification, verticalJustification);

		// render temp text
		if(tempText != null)
		{
			// Draws the text as given, without wrapping, then calls free on the temporary
			// instance.
			tempText.renderText(camera);

			tempText.free();
			tempText = null;
		}
	}

/*__fnc{addUnformattedTextToPolyBuffer}__*/
	public void addUnformattedTextToPolyBuffer(CLpolyBuffer_pos3fst2fcol4ub polyBuffer, string text, float fontSize, float x, float y, uint rgba, float maxWidth, e_horizontalJustification horizontalJustification, e_verticalJustification verticalJustification)
	{
		// Passes the text through to addTextToPolyBuffer without wrapping.
		addTextToPolyBuffer(polyBuffer, text, x, y, fontSize, rgba, horizontalJustification, verticalJustification);
	}

/*__fnc{addTextToPolyBuffer}__*/
	public void addTextToPolyBuffer(CLpolyBuffer_pos3fst2fcol4ub polyBuffer, string text, float _x, float _y, float fontSize, uint rgba, e_horizontalJustification hj, e_verticalJustification vj)
	{
		float scale = fontSize/lineHeight;
		int colStackPointer = 0;
		float curX, curY;
		int i = 0;
		float height, width;
		int numChars, numLines_2;
		int curLine = 0;
		char prevChar = '\0';

		// Counts lines first, only to grow the shared line arrays when this text has more lines
		// than they hold; they never shrink.
		calcNumCharsAndLines(text, out numChars, out numLines_2);
		if(numLines_2 > tmpLineWidths.Length)
		{
			tmpLineWidths = new float[numLines_2];
			tmpLineHeights = new float[numLines_2];
		}
		// Fills the per-line widths and heights used for justification and gets the block height
		// for vertical placement.
		calcSize(text, fontSize, out width, out height, tmpLineWidths, tmpLineHeights);

		switch(vj)
		{
		case e_verticalJustification.TOPJUSTIFIED: curY = _y; break;
		case e_verticalJustification.MIDJUSTIFIED: curY = _y - height/2.0f; break;
		case e_verticalJustification.BOTTOMJUSTIFIED: curY = _y - height; break;
		default: curY = _y; break;
		}
		switch(hj)
		{
		case e_horizontalJustification.LEFTJUSTIFIED: curX = _x; break;
		case e_horizontalJustification.CENTREJUSTIFIED: curX = _x - tmpLineWidths[curLine]/2.0f; break;
		case e_horizontalJustification.RIGHTJUSTIFIED: curX = _x - tmpLineWidths[curLine]; break;
		default: curX = _x; break;
		}
		curLine++;

		// The caller's rgba is the base colour; colour commands then overwrite rgba for the glyphs
		// that follow.
		colStack[colStackPointer] = rgba;
		
		char currentChar, nextChar;

		for(i=0; i<text.Length; i++)
		{
			currentChar = text[i];
			nextChar = (i < text.Length-1)? text[i+1] : '\0';

			if(currentChar == '{' && nextChar == '{')
			{
				// parse for commands
				i = i + 2;
				currentChar = (i < text.Length)? text[i] : '\0';
				nextChar = (i < text.Length-1)? text[i+1] : '\0';

				if(currentChar == 'C' && nextChar == ':')
				{
					// push col on the stack
					i = i + 2;
					currentChar = (i < text.Length)? text[i] : '\0';
					nextChar = (i < text.Length-1)? text[i+1] : '\0';

					int ii = 0;
					bool exit = false;
					rgba = 0;
					while(!exit)
					{
						if(currentChar >= '0' && currentChar <= '9')
							rgba = (rgba<<4) | (uint)(currentChar - '0');
						else if(currentChar >= 'A' && currentChar <= 'F')
							rgba = (rgba<<4) | (uint)(currentChar - 'A' + 10);
						else if(currentChar >= 'a' && currentChar <= 'f')
							rgba = (rgba<<4) | (uint)(currentChar - 'a' + 10);
						else
						{
							i--;
							exit = true;
						}
						if(!exit)
						{
							ii++;
							if(ii==8)
								exit = true;
						}
						i++;
						currentChar = (i < text.Length)? text[i] : '\0';
						nextChar = (i < text.Length-1)? text[i+1] : '\0';
					}

					if(colStackPointer < COLSTACKSIZE-1)
						colStack[++colStackPointer] = rgba;
				}
				else if(currentChar == 'E')
				{
					// pop col from the stack
					i++;
					
					if(colStackPointer > 0)
						rgba = colStack[--colStackPointer];
				}

				// ignore the formatting commands
				bool exitFormatSequence = false;
				while(i<text.Length && !exitFormatSequence)
				{
					currentChar = text[i];
					nextChar = (i < text.Length-1)? text[i+1] : '\0';
					if(currentChar == '}' && nextChar == '}')
					{
						i += 2;
						exitFormatSequence = true;
					}
					else
					{
						i++;
					}
				}
				i--;
			}
			else if(currentChar == '\n')
			{
				if(nextChar != '\0')
				{
					// newline
					switch(hj)
					{
					case e_horizontalJustification.LEFTJUSTIFIED: curX = _x; break;
					case e_horizontalJustification.CENTREJUSTIFIED: curX = _x - tmpLineWidths[curLine]/2.0f; break;
					case e_horizontalJustification.RIGHTJUSTIFIED: curX = _x - tmpLineWidths[curLine]; break;
					default: curX = _x; break;
					}
					curY = curY + tmpLineHeights[curLine];
					curLine++;
					prevChar = '\0';
				}
			}
			else
			{
				if(prevChar != '\0')
					curX = curX + (scale*getKerningValue(prevChar, currentChar));

				prevChar = currentChar;
				if(currentChar != ' ' && fontCharacters.ContainsKey(currentChar))
				{
					fontCharacter fCh = fontCharacters[currentChar];
					
					float char_s1, char_t1, char_s2, char_t2;
					char_s1 = fCh.x / fontTextureWidth;
					char_t1 = fCh.y / fontTextureHeight;
					char_s2 = (fCh.x + fCh.width) / fontTextureWidth;
					char_t2 = (fCh.y + fCh.height) / fontTextureHeight;

					float new_curX, new_curX2, new_curY, new_curY2;
					new_curX = curX + (fCh.offsetX * scale);
					new_curY = curY + (fCh.offsetY * scale);
					new_curX2 = curX + ((fCh.offsetX + fCh.width) * scale);
					new_curY2 = curY + ((fCh.offsetY + fCh.height) * scale);

					// Vertices are added in the order (x1,y1), (x2,y1), (x1,y2), (x2,y2), unlike
					// setupTextInstance, and addQuadIndices then adds the indices for this quad.
					polyBuffer.addVertex(new_curX, new_curY, char_s1, char_t1, rgba);
					polyBuffer.addVertex(new_curX2, new_curY, char_s2, char_t1, rgba);
					polyBuffer.addVertex(new_curX, new_curY2, char_s1, char_t2, rgba);
					polyBuffer.addVertex(new_curX2, new_curY2, char_s2, char_t2, rgba);
					polyBuffer.addQuadIndices();

					curX = curX + (fCh.advanceX + defaultSpacing) * scale;
				}
				else
				{
					if(fontCharacters.ContainsKey('i'))
						curX = curX + (fontCharacters['i'].advanceX * scale);
					else
						curX = curX + (2 * scale);
				}
			}
		}
	}

/*__fnc{getWord}__*/
	private bool getWord(string text, int index, out string word, out int newindex)
	{
		// Collects characters from index until a space, tab, newline or the end; it returns false
		// with an empty word if index is already on one of those.
		char ch;
		bool wordFound = false;
		bool gotWord = false;

		word = "";

		while(!gotWord)
		{
			ch = (index < text.Length)? text[index] : '\0';

			if((ch != ' ') && (ch != '\t') && (ch != '\n') && (ch != '\0'))
			{
				wordFound = true;
				word = word + ch;
				index++;
			}
			else
			{
				gotWord = true;
			}
		}
		newindex = index;
		return (wordFound);
	}

/*__fnc{setDefaultSpacing}__*/
	public void setDefaultSpacing(int ds) { defaultSpacing = ds; }
}
