/// <summary>
/// Builds a fixed description of a bitmap font whose glyphs sit in a 1024 by 1024 texture named
/// "japanese075", and exposes it through japanese075def. The static constructor creates one
/// fontCharacter per glyph and sets its unicode value, its rectangle in the texture (x, y, width,
/// height) and its offsetX, offsetY and advanceX numbers. It then gathers these records into an
/// array closed by a record whose unicode is '\0', builds a kerning array that holds only a '\0'
/// record, and wraps both arrays in a CLfontDef. The counts stored in that definition leave out the
/// two closing records. All of this runs once, before japanese075def is first read, and the class
/// has no other code that changes the data.
/// </summary>
internal class japanese075data
{
    /// <summary>
    /// Glyph records in rising code-point order, from ' ' up through the fullwidth '？', followed by
    /// one closing record with unicode '\0'. The array has 371 elements and numCharacters in the
    /// definition counts 370, so the closing record is outside the count. A new glyph goes before
    /// the closing element, in its code-point place, and the count must be raised with it.
    /// </summary>
    private static fontCharacter[] japanese075characters;
    /// <summary>
    /// Kerning pairs for this font. The array holds only the closing record with firstCharacter
    /// '\0', and numKernings is 0, so this font defines no pair adjustments; the array is still
    /// built, so the definition never gets a null kerning table from this class.
    /// </summary>
    private static fontKerning[] japanese075kernings;
    /// <summary>
    /// The finished definition, assigned as the last step of the static constructor. It is the only
    /// member this class exposes, and it is how the glyph and kerning arrays are handed out.
    /// </summary>
    public static CLfontDef japanese075def;

    /// <summary>
    /// A static constructor, so the runtime runs it once, on first use of the class and before
    /// japanese075def can be read; other threads that touch the class wait for it to finish. The
    /// steps are straight-line: build every glyph record, then the closing record, then the glyph
    /// array, then the kerning array, and only then the definition that refers to both arrays. If
    /// any step threw, every later access to the class would fail with a
    /// TypeInitializationException.
    /// </summary>
    static japanese075data()
    {
        // Space. Its 5 by 5 rectangle covers x 1013 to 1017 and y 0 to 4, so it ends 6 pixels
        // short of the 1024-wide edge. offsetY 72 plus height 5 gives 77, two more than the
        // lineHeight of 75 set at the end. advanceX 16 matches ',', '.', ':', ';', '/' and 'I'.
        fontCharacter fontCharacter3 = new fontCharacter(); fontCharacter3.unicode = ' '; fontCharacter3.x = 1013;
        fontCharacter3.y = 0;
        fontCharacter3.width = 5;
        fontCharacter3.height = 5;
        fontCharacter3.offsetX = -2;
        fontCharacter3.offsetY = 72;
        fontCharacter3.advanceX = 16;
        // Double quote: covers x 759 to 778 and y 943 to 962. width and advanceX are both 20 and
        // offsetX is 0, so offsetX plus width equals advanceX exactly. It shares y 943 and height
        // 20 with the apostrophe below, which starts at x 783, four pixels after this one ends.
        fontCharacter fontCharacter6 = new fontCharacter(); fontCharacter6.unicode = '\"'; fontCharacter6.x = 759;
        fontCharacter6.y = 943;
        fontCharacter6.width = 20;
        fontCharacter6.height = 20;
        fontCharacter6.offsetX = 0;
        fontCharacter6.offsetY = 17;
        fontCharacter6.advanceX = 20;
        // Percent sign: a 47 by 47 rectangle covering x 242 to 288 and y 802 to 848. offsetX 2
        // plus width 47 gives 49, one less than advanceX 50.
        fontCharacter fontCharacter9 = new fontCharacter(); fontCharacter9.unicode = '%'; fontCharacter9.x = 242;
        fontCharacter9.y = 802;
        fontCharacter9.width = 47;
        fontCharacter9.height = 47;
        fontCharacter9.offsetX = 2;
        fontCharacter9.offsetY = 17;
        fontCharacter9.advanceX = 50;
        // Apostrophe: covers x 783 to 793 and y 943 to 962, the same row and height as the double
        // quote. width and advanceX are both 11 with offsetX 0.
        fontCharacter fontCharacter12 = new fontCharacter(); fontCharacter12.unicode = '\''; fontCharacter12.x = 783;
        fontCharacter12.y = 943;
        fontCharacter12.width = 11;
        fontCharacter12.height = 20;
        fontCharacter12.offsetX = 0;
        fontCharacter12.offsetY = 17;
        fontCharacter12.advanceX = 11;
        // Left parenthesis: covers x 453 to 471 and y 60 to 115. Height 56 with offsetY 17 gives
        // offsetY plus height of 73, the same sum as 'g', 'j', 'p', 'q' and 'y'. In the row at y
        // 60 this and the next rectangles of width 19 or 16 follow each other with 4-pixel gaps:
        // '(' 453, ')' 476, '）' 499, '（' 522, 'j' 545.
        fontCharacter fontCharacter15 = new fontCharacter(); fontCharacter15.unicode = '('; fontCharacter15.x = 453;
        fontCharacter15.y = 60;
        fontCharacter15.width = 19;
        fontCharacter15.height = 56;
        fontCharacter15.offsetX = 1;
        fontCharacter15.offsetY = 17;
        fontCharacter15.advanceX = 19;
        // Right parenthesis: covers x 476 to 494 and y 60 to 115, the same size, offsetY and
        // advanceX as '(' but with offsetX 0 instead of 1.
        fontCharacter fontCharacter18 = new fontCharacter(); fontCharacter18.unicode = ')'; fontCharacter18.x = 476;
        fontCharacter18.y = 60;
        fontCharacter18.width = 19;
        fontCharacter18.height = 56;
        fontCharacter18.offsetX = 0;
        fontCharacter18.offsetY = 17;
        fontCharacter18.advanceX = 19;
        // Plus sign: covers x 655 to 686 and y 945 to 977. offsetY 24 is between the 17 of
        // capitals and the 28 of lowercase letters; offsetX 1 plus width 32 gives 33, equal to
        // advanceX.
        fontCharacter fontCharacter21 = new fontCharacter(); fontCharacter21.unicode = '+'; fontCharacter21.x = 655;
        fontCharacter21.y = 945;
        fontCharacter21.width = 32;
        fontCharacter21.height = 33;
        fontCharacter21.offsetX = 1;
        fontCharacter21.offsetY = 24;
        fontCharacter21.advanceX = 33;
        // Comma: covers x 820 to 831 and y 938 to 956. offsetY 51 plus height 19 gives 70, the
        // same sum as ';' (28 plus 42), while its advanceX 16 is far below the 56 of the
        // ideographic comma '、'.
        fontCharacter fontCharacter24 = new fontCharacter(); fontCharacter24.unicode = ','; fontCharacter24.x = 820;
        fontCharacter24.y = 938;
        fontCharacter24.width = 12;
        fontCharacter24.height = 19;
        fontCharacter24.offsetX = 2;
        fontCharacter24.offsetY = 51;
        fontCharacter24.advanceX = 16;
        // Hyphen-minus: a 20 by 10 rectangle covering x 996 to 1015 and y 936 to 945. advanceX 19
        // is one less than width 20 with offsetX 0.
        fontCharacter fontCharacter27 = new fontCharacter(); fontCharacter27.unicode = '-'; fontCharacter27.x = 996;
        fontCharacter27.y = 936;
        fontCharacter27.width = 20;
        fontCharacter27.height = 10;
        fontCharacter27.offsetX = 0;
        fontCharacter27.offsetY = 40;
        fontCharacter27.advanceX = 19;
        // Full stop: covers x 981 to 991 and y 936 to 946. offsetY 51 plus height 11 gives 62, the
        // same sum as capitals such as 'H' (17 plus 45).
        fontCharacter fontCharacter30 = new fontCharacter(); fontCharacter30.unicode = '.'; fontCharacter30.x = 981;
        fontCharacter30.y = 936;
        fontCharacter30.width = 11;
        fontCharacter30.height = 11;
        fontCharacter30.offsetX = 3;
        fontCharacter30.offsetY = 51;
        fontCharacter30.advanceX = 16;
        // Slash: covers x 992 to 1011 and y 178 to 224. width 20 with offsetX -2 gives 18, still
        // more than advanceX 16. Backslash uses the same column x 992, width, offsets and advance,
        // at y 60.
        fontCharacter fontCharacter33 = new fontCharacter(); fontCharacter33.unicode = '/'; fontCharacter33.x = 992;
        fontCharacter33.y = 178;
        fontCharacter33.width = 20;
        fontCharacter33.height = 47;
        fontCharacter33.offsetX = -2;
        fontCharacter33.offsetY = 17;
        fontCharacter33.advanceX = 16;
        // Digit zero: covers x 143 to 173 and y 853 to 898. All ten digits have advanceX 31, so a
        // change here that breaks that equality changes the width of numbers that contain zeros.
        fontCharacter fontCharacter36 = new fontCharacter(); fontCharacter36.unicode = '0'; fontCharacter36.x = 143;
        fontCharacter36.y = 853;
        fontCharacter36.width = 31;
        fontCharacter36.height = 46;
        fontCharacter36.offsetX = 0;
        fontCharacter36.offsetY = 17;
        fontCharacter36.advanceX = 31;
        // Digit one: only 20 wide, covering x 570 to 589 and y 900 to 943, but offsetX 4 and the
        // shared advanceX 31 keep it to the same advance as the wider digits.
        fontCharacter fontCharacter39 = new fontCharacter(); fontCharacter39.unicode = '1'; fontCharacter39.x = 570;
        fontCharacter39.y = 900;
        fontCharacter39.width = 20;
        fontCharacter39.height = 44;
        fontCharacter39.offsetX = 4;
        fontCharacter39.offsetY = 18;
        fontCharacter39.advanceX = 31;
        // Digit two: covers x 247 to 277 and y 902 to 946; offsetY 17 plus height 45 gives 62.
        fontCharacter fontCharacter42 = new fontCharacter(); fontCharacter42.unicode = '2'; fontCharacter42.x = 247;
        fontCharacter42.y = 902;
        fontCharacter42.width = 31;
        fontCharacter42.height = 45;
        fontCharacter42.offsetX = 0;
        fontCharacter42.offsetY = 17;
        fontCharacter42.advanceX = 31;
        // Digit three: covers x 108 to 138 and y 854 to 899; height 46 gives offsetY plus height
        // of 63, one more than '2'.
        fontCharacter fontCharacter45 = new fontCharacter(); fontCharacter45.unicode = '3'; fontCharacter45.x = 108;
        fontCharacter45.y = 854;
        fontCharacter45.width = 31;
        fontCharacter45.height = 46;
        fontCharacter45.offsetX = 0;
        fontCharacter45.offsetY = 17;
        fontCharacter45.advanceX = 31;
        // Digit four: 33 wide, covering x 498 to 530 and y 901 to 944. offsetX -1 plus width 33
        // gives 32, one more than the shared advanceX 31.
        fontCharacter fontCharacter48 = new fontCharacter(); fontCharacter48.unicode = '4'; fontCharacter48.x = 498;
        fontCharacter48.y = 901;
        fontCharacter48.width = 33;
        fontCharacter48.height = 44;
        fontCharacter48.offsetX = -1;
        fontCharacter48.offsetY = 18;
        fontCharacter48.advanceX = 31;
        // Digit five: covers x 177 to 207 and y 903 to 947. offsetY 18 plus height 45 gives 63.
        fontCharacter fontCharacter51 = new fontCharacter(); fontCharacter51.unicode = '5'; fontCharacter51.x = 177;
        fontCharacter51.y = 903;
        fontCharacter51.width = 31;
        fontCharacter51.height = 45;
        fontCharacter51.offsetX = 0;
        fontCharacter51.offsetY = 18;
        fontCharacter51.advanceX = 31;
        // Digit six: covers x 73 to 103 and y 854 to 899, the same size and offsets as '3', '8'
        // and '0'.
        fontCharacter fontCharacter54 = new fontCharacter(); fontCharacter54.unicode = '6'; fontCharacter54.x = 73;
        fontCharacter54.y = 854;
        fontCharacter54.width = 31;
        fontCharacter54.height = 46;
        fontCharacter54.offsetX = 0;
        fontCharacter54.offsetY = 17;
        fontCharacter54.advanceX = 31;
        // Digit seven: covers x 535 to 565 and y 901 to 944; offsetY 18 plus height 44 gives 62.
        fontCharacter fontCharacter57 = new fontCharacter(); fontCharacter57.unicode = '7'; fontCharacter57.x = 535;
        fontCharacter57.y = 901;
        fontCharacter57.width = 31;
        fontCharacter57.height = 44;
        fontCharacter57.offsetX = 0;
        fontCharacter57.offsetY = 18;
        fontCharacter57.advanceX = 31;
        // Digit eight: covers x 38 to 68 and y 854 to 899, in the same row as '6' and '3' further
        // right.
        fontCharacter fontCharacter60 = new fontCharacter(); fontCharacter60.unicode = '8'; fontCharacter60.x = 38;
        fontCharacter60.y = 854;
        fontCharacter60.width = 31;
        fontCharacter60.height = 46;
        fontCharacter60.offsetX = 0;
        fontCharacter60.offsetY = 17;
        fontCharacter60.advanceX = 31;
        // Digit nine: covers x 987 to 1017 and y 467 to 512, near the right edge and far above the
        // other digits around y 854; the digits are not kept together in the texture.
        fontCharacter fontCharacter63 = new fontCharacter(); fontCharacter63.unicode = '9'; fontCharacter63.x = 987;
        fontCharacter63.y = 467;
        fontCharacter63.width = 31;
        fontCharacter63.height = 46;
        fontCharacter63.offsetX = 0;
        fontCharacter63.offsetY = 17;
        fontCharacter63.advanceX = 31;
        // Colon: covers x 1001 to 1011 and y 893 to 926. offsetY 28 plus height 34 gives 62. The
        // fullwidth colon '：' further on has the same width and height with offsetX 23.
        fontCharacter fontCharacter66 = new fontCharacter(); fontCharacter66.unicode = ':'; fontCharacter66.x = 1001;
        fontCharacter66.y = 893;
        fontCharacter66.width = 11;
        fontCharacter66.height = 34;
        fontCharacter66.offsetX = 3;
        fontCharacter66.offsetY = 28;
        fontCharacter66.advanceX = 16;
        // Semicolon: covers x 710 to 721 and y 899 to 940. offsetY 28 plus height 42 gives 70, as
        // for the comma.
        fontCharacter fontCharacter69 = new fontCharacter(); fontCharacter69.unicode = ';'; fontCharacter69.x = 710;
        fontCharacter69.y = 899;
        fontCharacter69.width = 12;
        fontCharacter69.height = 42;
        fontCharacter69.offsetX = 2;
        fontCharacter69.offsetY = 28;
        fontCharacter69.advanceX = 16;
        // Question mark: covers x 212 to 242 and y 903 to 947; advanceX 31 matches the digits. The
        // fullwidth '？' later has the same width and height but offsetX 13 and advanceX 56.
        fontCharacter fontCharacter72 = new fontCharacter(); fontCharacter72.unicode = '?'; fontCharacter72.x = 212;
        fontCharacter72.y = 903;
        fontCharacter72.width = 31;
        fontCharacter72.height = 45;
        fontCharacter72.offsetX = 0;
        fontCharacter72.offsetY = 17;
        fontCharacter72.advanceX = 31;
        // At sign: the 57 by 57 rectangle at the texture origin, covering x 0 to 56 and y 0 to 56.
        // advanceX 57 is the largest in the Latin range.
        fontCharacter fontCharacter75 = new fontCharacter(); fontCharacter75.unicode = '@'; fontCharacter75.x = 0;
        fontCharacter75.y = 0;
        fontCharacter75.width = 57;
        fontCharacter75.height = 57;
        fontCharacter75.offsetX = 1;
        fontCharacter75.offsetY = 17;
        fontCharacter75.advanceX = 57;
        // Capital A: covers x 402 to 443 and y 852 to 896. offsetX -2 plus width 42 gives 40, two
        // more than advanceX 38. 'V' has the same width, offsets and advance.
        fontCharacter fontCharacter78 = new fontCharacter(); fontCharacter78.unicode = 'A'; fontCharacter78.x = 402;
        fontCharacter78.y = 852;
        fontCharacter78.width = 42;
        fontCharacter78.height = 45;
        fontCharacter78.offsetX = -2;
        fontCharacter78.offsetY = 17;
        fontCharacter78.advanceX = 38;
        // Capital B: covers x 952 to 986 and y 844 to 888. offsetX 2 plus width 35 gives 37, one
        // less than advanceX 38; 'E' and 'P' use the same numbers apart from their position.
        fontCharacter fontCharacter81 = new fontCharacter(); fontCharacter81.unicode = 'B'; fontCharacter81.x = 952;
        fontCharacter81.y = 844;
        fontCharacter81.width = 35;
        fontCharacter81.height = 45;
        fontCharacter81.offsetX = 2;
        fontCharacter81.offsetY = 17;
        fontCharacter81.advanceX = 38;
        // Capital C: covers x 850 to 889 and y 796 to 841. Rounded capitals C, G, O, S and U have
        // height 46, so offsetY plus height reaches 63 against 62 for the flat ones.
        fontCharacter fontCharacter84 = new fontCharacter(); fontCharacter84.unicode = 'C'; fontCharacter84.x = 850;
        fontCharacter84.y = 796;
        fontCharacter84.width = 40;
        fontCharacter84.height = 46;
        fontCharacter84.offsetX = 0;
        fontCharacter84.offsetY = 17;
        fontCharacter84.advanceX = 41;
        // Capital D: covers x 670 to 707 and y 850 to 894; offsetX 2 plus width 38 gives 40, one
        // less than advanceX 41.
        fontCharacter fontCharacter87 = new fontCharacter(); fontCharacter87.unicode = 'D'; fontCharacter87.x = 670;
        fontCharacter87.y = 850;
        fontCharacter87.width = 38;
        fontCharacter87.height = 45;
        fontCharacter87.offsetX = 2;
        fontCharacter87.offsetY = 17;
        fontCharacter87.advanceX = 41;
        // Capital E: covers x 913 to 947 and y 846 to 890. Same size, offsets and advanceX 38 as
        // 'B' and 'P'.
        fontCharacter fontCharacter90 = new fontCharacter(); fontCharacter90.unicode = 'E'; fontCharacter90.x = 913;
        fontCharacter90.y = 846;
        fontCharacter90.width = 35;
        fontCharacter90.height = 45;
        fontCharacter90.offsetX = 2;
        fontCharacter90.offsetY = 17;
        fontCharacter90.advanceX = 38;
        // Capital F: covers x 36 to 67 and y 904 to 948; advanceX 34, four less than 'E'.
        fontCharacter fontCharacter93 = new fontCharacter(); fontCharacter93.unicode = 'F'; fontCharacter93.x = 36;
        fontCharacter93.y = 904;
        fontCharacter93.width = 32;
        fontCharacter93.height = 45;
        fontCharacter93.offsetX = 2;
        fontCharacter93.offsetY = 17;
        fontCharacter93.advanceX = 34;
        // Capital G: covers x 804 to 845 and y 796 to 841; offsetX 1 plus width 42 gives 43, one
        // less than advanceX 44.
        fontCharacter fontCharacter96 = new fontCharacter(); fontCharacter96.unicode = 'G'; fontCharacter96.x = 804;
        fontCharacter96.y = 796;
        fontCharacter96.width = 42;
        fontCharacter96.height = 46;
        fontCharacter96.offsetX = 1;
        fontCharacter96.offsetY = 17;
        fontCharacter96.advanceX = 44;
        // Capital H: covers x 834 to 869 and y 846 to 890. offsetX 2 plus width 36 gives 38 with
        // advanceX 41; 'N' carries the same numbers.
        fontCharacter fontCharacter99 = new fontCharacter(); fontCharacter99.unicode = 'H'; fontCharacter99.x = 834;
        fontCharacter99.y = 846;
        fontCharacter99.width = 36;
        fontCharacter99.height = 45;
        fontCharacter99.offsetX = 2;
        fontCharacter99.offsetY = 17;
        fontCharacter99.advanceX = 41;
        // Capital I: a 10-wide rectangle covering x 429 to 438 and y 901 to 945. offsetX 3 plus
        // width 10 gives 13, and advanceX 16 matches the space.
        fontCharacter fontCharacter102 = new fontCharacter(); fontCharacter102.unicode = 'I'; fontCharacter102.x = 429;
        fontCharacter102.y = 901;
        fontCharacter102.width = 10;
        fontCharacter102.height = 45;
        fontCharacter102.offsetX = 3;
        fontCharacter102.offsetY = 17;
        fontCharacter102.advanceX = 16;
        // Capital J: covers x 993 to 1019 and y 517 to 562, 4 pixels from the right edge of the
        // 1024-wide texture; advanceX 28.
        fontCharacter fontCharacter105 = new fontCharacter(); fontCharacter105.unicode = 'J'; fontCharacter105.x = 993;
        fontCharacter105.y = 517;
        fontCharacter105.width = 27;
        fontCharacter105.height = 46;
        fontCharacter105.offsetX = 0;
        fontCharacter105.offsetY = 17;
        fontCharacter105.advanceX = 28;
        // Capital K: covers x 628 to 665 and y 850 to 894; offsetX 2 plus width 38 gives 40, two
        // more than advanceX 38.
        fontCharacter fontCharacter108 = new fontCharacter(); fontCharacter108.unicode = 'K'; fontCharacter108.x = 628;
        fontCharacter108.y = 850;
        fontCharacter108.width = 38;
        fontCharacter108.height = 45;
        fontCharacter108.offsetX = 2;
        fontCharacter108.offsetY = 17;
        fontCharacter108.advanceX = 38;
        // Capital L: covers x 282 to 311 and y 902 to 946; advanceX 31 is the same as the digits.
        fontCharacter fontCharacter111 = new fontCharacter(); fontCharacter111.unicode = 'L'; fontCharacter111.x = 282;
        fontCharacter111.y = 902;
        fontCharacter111.width = 30;
        fontCharacter111.height = 45;
        fontCharacter111.offsetX = 2;
        fontCharacter111.offsetY = 17;
        fontCharacter111.advanceX = 31;
        // Capital M: covers x 355 to 397 and y 853 to 897; offsetX 2 plus width 43 gives 45
        // against advanceX 47.
        fontCharacter fontCharacter114 = new fontCharacter(); fontCharacter114.unicode = 'M'; fontCharacter114.x = 355;
        fontCharacter114.y = 853;
        fontCharacter114.width = 43;
        fontCharacter114.height = 45;
        fontCharacter114.offsetX = 2;
        fontCharacter114.offsetY = 17;
        fontCharacter114.advanceX = 47;
        // Capital N: covers x 794 to 829 and y 846 to 890, with the same width, height, offsets
        // and advanceX as 'H'.
        fontCharacter fontCharacter117 = new fontCharacter(); fontCharacter117.unicode = 'N'; fontCharacter117.x = 794;
        fontCharacter117.y = 846;
        fontCharacter117.width = 36;
        fontCharacter117.height = 45;
        fontCharacter117.offsetX = 2;
        fontCharacter117.offsetY = 17;
        fontCharacter117.advanceX = 41;
        // Capital O: covers x 756 to 799 and y 796 to 841; width and advanceX are both 44 with
        // offsetX 0.
        fontCharacter fontCharacter120 = new fontCharacter(); fontCharacter120.unicode = 'O'; fontCharacter120.x = 756;
        fontCharacter120.y = 796;
        fontCharacter120.width = 44;
        fontCharacter120.height = 46;
        fontCharacter120.offsetX = 0;
        fontCharacter120.offsetY = 17;
        fontCharacter120.advanceX = 44;
        // Capital P: covers x 874 to 908 and y 846 to 890, in the same row as 'H', 'N' and 'E'.
        fontCharacter fontCharacter123 = new fontCharacter(); fontCharacter123.unicode = 'P'; fontCharacter123.x = 874;
        fontCharacter123.y = 846;
        fontCharacter123.width = 35;
        fontCharacter123.height = 45;
        fontCharacter123.offsetX = 2;
        fontCharacter123.offsetY = 17;
        fontCharacter123.advanceX = 38;
        // Capital Q: covers x 0 to 43 and y 802 to 849. Its height 48 is two more than 'O', so
        // offsetY plus height reaches 65 against 63.
        fontCharacter fontCharacter126 = new fontCharacter(); fontCharacter126.unicode = 'Q'; fontCharacter126.x = 0;
        fontCharacter126.y = 802;
        fontCharacter126.width = 44;
        fontCharacter126.height = 48;
        fontCharacter126.offsetX = 0;
        fontCharacter126.offsetY = 17;
        fontCharacter126.advanceX = 44;
        // Capital R: covers x 584 to 623 and y 851 to 895; offsetX 2 plus width 40 gives 42, one
        // more than advanceX 41.
        fontCharacter fontCharacter129 = new fontCharacter(); fontCharacter129.unicode = 'R'; fontCharacter129.x = 584;
        fontCharacter129.y = 851;
        fontCharacter129.width = 40;
        fontCharacter129.height = 45;
        fontCharacter129.offsetX = 2;
        fontCharacter129.offsetY = 17;
        fontCharacter129.advanceX = 41;
        // Capital S: covers x 937 to 973 and y 794 to 839; advanceX 38 with width 37 and offsetX
        // 0.
        fontCharacter fontCharacter132 = new fontCharacter(); fontCharacter132.unicode = 'S'; fontCharacter132.x = 937;
        fontCharacter132.y = 794;
        fontCharacter132.width = 37;
        fontCharacter132.height = 46;
        fontCharacter132.offsetX = 0;
        fontCharacter132.offsetY = 17;
        fontCharacter132.advanceX = 38;
        // Capital T: covers x 712 to 748 and y 849 to 893. offsetX -1 plus width 37 gives 36, two
        // more than advanceX 34; 'Z' repeats these numbers.
        fontCharacter fontCharacter135 = new fontCharacter(); fontCharacter135.unicode = 'T'; fontCharacter135.x = 712;
        fontCharacter135.y = 849;
        fontCharacter135.width = 37;
        fontCharacter135.height = 45;
        fontCharacter135.offsetX = -1;
        fontCharacter135.offsetY = 17;
        fontCharacter135.advanceX = 34;
        // Capital U: covers x 978 to 1013 and y 794 to 839; offsetX 2 plus width 36 gives 38
        // against advanceX 41.
        fontCharacter fontCharacter138 = new fontCharacter(); fontCharacter138.unicode = 'U'; fontCharacter138.x = 978;
        fontCharacter138.y = 794;
        fontCharacter138.width = 36;
        fontCharacter138.height = 46;
        fontCharacter138.offsetX = 2;
        fontCharacter138.offsetY = 17;
        fontCharacter138.advanceX = 41;
        // Capital V: covers x 448 to 489 and y 852 to 896, matching 'A' in size, offsets and
        // advance.
        fontCharacter fontCharacter141 = new fontCharacter(); fontCharacter141.unicode = 'V'; fontCharacter141.x = 448;
        fontCharacter141.y = 852;
        fontCharacter141.width = 42;
        fontCharacter141.height = 45;
        fontCharacter141.offsetX = -2;
        fontCharacter141.offsetY = 17;
        fontCharacter141.advanceX = 38;
        // Capital W: 57 wide, covering x 246 to 302 and y 853 to 897. offsetX -2 plus width 57
        // gives 55, two more than advanceX 53.
        fontCharacter fontCharacter144 = new fontCharacter(); fontCharacter144.unicode = 'W'; fontCharacter144.x = 246;
        fontCharacter144.y = 853;
        fontCharacter144.width = 57;
        fontCharacter144.height = 45;
        fontCharacter144.offsetX = -2;
        fontCharacter144.offsetY = 17;
        fontCharacter144.advanceX = 53;
        // Capital X: covers x 539 to 579 and y 851 to 895; offsetX -2 plus width 41 gives 39
        // against advanceX 38.
        fontCharacter fontCharacter147 = new fontCharacter(); fontCharacter147.unicode = 'X'; fontCharacter147.x = 539;
        fontCharacter147.y = 851;
        fontCharacter147.width = 41;
        fontCharacter147.height = 45;
        fontCharacter147.offsetX = -2;
        fontCharacter147.offsetY = 17;
        fontCharacter147.advanceX = 38;
        // Capital Y: covers x 494 to 534 and y 852 to 896, the same numbers as 'X' apart from
        // position.
        fontCharacter fontCharacter150 = new fontCharacter(); fontCharacter150.unicode = 'Y'; fontCharacter150.x = 494;
        fontCharacter150.y = 852;
        fontCharacter150.width = 41;
        fontCharacter150.height = 45;
        fontCharacter150.offsetX = -2;
        fontCharacter150.offsetY = 17;
        fontCharacter150.advanceX = 38;
        // Capital Z: covers x 753 to 789 and y 849 to 893, sharing size, offsets and advanceX 34
        // with 'T'.
        fontCharacter fontCharacter153 = new fontCharacter(); fontCharacter153.unicode = 'Z'; fontCharacter153.x = 753;
        fontCharacter153.y = 849;
        fontCharacter153.width = 37;
        fontCharacter153.height = 45;
        fontCharacter153.offsetX = -1;
        fontCharacter153.offsetY = 17;
        fontCharacter153.advanceX = 34;
        // Backslash: covers x 992 to 1011 and y 60 to 106, directly above the slash in the same
        // column; width 20, offsetX -2 and advanceX 16 match it.
        fontCharacter fontCharacter156 = new fontCharacter(); fontCharacter156.unicode = '\\'; fontCharacter156.x = 992;
        fontCharacter156.y = 60;
        fontCharacter156.width = 20;
        fontCharacter156.height = 47;
        fontCharacter156.offsetX = -2;
        fontCharacter156.offsetY = 17;
        fontCharacter156.advanceX = 16;
        // Grave accent: covers x 854 to 868 and y 938 to 950; advanceX 19 exceeds width 15 with
        // offsetX 0.
        fontCharacter fontCharacter159 = new fontCharacter(); fontCharacter159.unicode = '`'; fontCharacter159.x = 854;
        fontCharacter159.y = 938;
        fontCharacter159.width = 15;
        fontCharacter159.height = 13;
        fontCharacter159.offsetX = 0;
        fontCharacter159.offsetY = 17;
        fontCharacter159.advanceX = 19;
        // Lowercase a: covers x 205 to 236 and y 952 to 986. offsetY 28 plus height 35 gives 63.
        // 'e' and 'o' share its width, height, offsets and advanceX 31.
        fontCharacter fontCharacter162 = new fontCharacter(); fontCharacter162.unicode = 'a'; fontCharacter162.x = 205;
        fontCharacter162.y = 952;
        fontCharacter162.width = 32;
        fontCharacter162.height = 35;
        fontCharacter162.offsetX = 0;
        fontCharacter162.offsetY = 28;
        fontCharacter162.advanceX = 31;
        // Lowercase b: covers x 212 to 241 and y 853 to 898; tall letters start at offsetY 17 like
        // the capitals, while short ones use 28.
        fontCharacter fontCharacter165 = new fontCharacter(); fontCharacter165.unicode = 'b'; fontCharacter165.x = 212;
        fontCharacter165.y = 853;
        fontCharacter165.width = 30;
        fontCharacter165.height = 46;
        fontCharacter165.offsetX = 1;
        fontCharacter165.offsetY = 17;
        fontCharacter165.advanceX = 31;
        // Lowercase c: covers x 277 to 307 and y 951 to 985; advanceX 28 is three less than width
        // 31.
        fontCharacter fontCharacter168 = new fontCharacter(); fontCharacter168.unicode = 'c'; fontCharacter168.x = 277;
        fontCharacter168.y = 951;
        fontCharacter168.width = 31;
        fontCharacter168.height = 35;
        fontCharacter168.offsetX = 0;
        fontCharacter168.offsetY = 28;
        fontCharacter168.advanceX = 28;
        // Lowercase d: covers x 178 to 207 and y 853 to 898, the same size as 'b' with offsetX 0
        // instead of 1.
        fontCharacter fontCharacter171 = new fontCharacter(); fontCharacter171.unicode = 'd'; fontCharacter171.x = 178;
        fontCharacter171.y = 853;
        fontCharacter171.width = 30;
        fontCharacter171.height = 46;
        fontCharacter171.offsetX = 0;
        fontCharacter171.offsetY = 17;
        fontCharacter171.advanceX = 31;
        // Lowercase e: covers x 169 to 200 and y 953 to 987, with the same numbers as 'a' and 'o'
        // apart from position.
        fontCharacter fontCharacter174 = new fontCharacter(); fontCharacter174.unicode = 'e'; fontCharacter174.x = 169;
        fontCharacter174.y = 953;
        fontCharacter174.width = 32;
        fontCharacter174.height = 35;
        fontCharacter174.offsetX = 0;
        fontCharacter174.offsetY = 28;
        fontCharacter174.advanceX = 31;
        // Lowercase f: covers x 995 to 1016 and y 410 to 454. offsetX -2 plus width 22 gives 20,
        // four more than advanceX 16.
        fontCharacter fontCharacter177 = new fontCharacter(); fontCharacter177.unicode = 'f'; fontCharacter177.x = 995;
        fontCharacter177.y = 410;
        fontCharacter177.width = 22;
        fontCharacter177.height = 45;
        fontCharacter177.offsetX = -2;
        fontCharacter177.offsetY = 17;
        fontCharacter177.advanceX = 16;
        // Lowercase g: covers x 107 to 137 and y 904 to 948. offsetY 28 plus height 45 gives 73,
        // eleven more than the 62 of 'n', and the same as 'p', 'q' and 'y'.
        fontCharacter fontCharacter180 = new fontCharacter(); fontCharacter180.unicode = 'g'; fontCharacter180.x = 107;
        fontCharacter180.y = 904;
        fontCharacter180.width = 31;
        fontCharacter180.height = 45;
        fontCharacter180.offsetX = 0;
        fontCharacter180.offsetY = 28;
        fontCharacter180.advanceX = 31;
        // Lowercase h: covers x 350 to 378 and y 902 to 946; offsetX 1 plus width 29 gives 30
        // against advanceX 31.
        fontCharacter fontCharacter183 = new fontCharacter(); fontCharacter183.unicode = 'h'; fontCharacter183.x = 350;
        fontCharacter183.y = 902;
        fontCharacter183.width = 29;
        fontCharacter183.height = 45;
        fontCharacter183.offsetX = 1;
        fontCharacter183.offsetY = 17;
        fontCharacter183.advanceX = 31;
        // Lowercase i: covers x 414 to 424 and y 901 to 945; advanceX 13. 'l' has identical width,
        // height, offsets and advance.
        fontCharacter fontCharacter186 = new fontCharacter(); fontCharacter186.unicode = 'i'; fontCharacter186.x = 414;
        fontCharacter186.y = 901;
        fontCharacter186.width = 11;
        fontCharacter186.height = 45;
        fontCharacter186.offsetX = 1;
        fontCharacter186.offsetY = 17;
        fontCharacter186.advanceX = 13;
        // Lowercase j: covers x 545 to 560 and y 60 to 115. offsetX -3 is the most negative value
        // in the table, and offsetY 17 plus height 56 gives 73.
        fontCharacter fontCharacter189 = new fontCharacter(); fontCharacter189.unicode = 'j'; fontCharacter189.x = 545;
        fontCharacter189.y = 60;
        fontCharacter189.width = 16;
        fontCharacter189.height = 56;
        fontCharacter189.offsetX = -3;
        fontCharacter189.offsetY = 17;
        fontCharacter189.advanceX = 13;
        // Lowercase k: covers x 991 to 1019 and y 844 to 888; offsetX 1 plus width 29 gives 30
        // against advanceX 28.
        fontCharacter fontCharacter192 = new fontCharacter(); fontCharacter192.unicode = 'k'; fontCharacter192.x = 991;
        fontCharacter192.y = 844;
        fontCharacter192.width = 29;
        fontCharacter192.height = 45;
        fontCharacter192.offsetX = 1;
        fontCharacter192.offsetY = 17;
        fontCharacter192.advanceX = 28;
        // Lowercase l: covers x 399 to 409 and y 902 to 946, the same numbers as 'i'.
        fontCharacter fontCharacter195 = new fontCharacter(); fontCharacter195.unicode = 'l'; fontCharacter195.x = 399;
        fontCharacter195.y = 902;
        fontCharacter195.width = 11;
        fontCharacter195.height = 45;
        fontCharacter195.offsetX = 1;
        fontCharacter195.offsetY = 17;
        fontCharacter195.advanceX = 13;
        // Lowercase m: covers x 427 to 471 and y 950 to 983; offsetY 28 plus height 34 gives 62,
        // and advanceX 47 matches 'M'.
        fontCharacter fontCharacter198 = new fontCharacter(); fontCharacter198.unicode = 'm'; fontCharacter198.x = 427;
        fontCharacter198.y = 950;
        fontCharacter198.width = 45;
        fontCharacter198.height = 34;
        fontCharacter198.offsetX = 1;
        fontCharacter198.offsetY = 28;
        fontCharacter198.advanceX = 47;
        // Lowercase n: covers x 583 to 611 and y 948 to 981; offsetY 28 plus height 34 gives 62,
        // the same sum as capital 'H'.
        fontCharacter fontCharacter201 = new fontCharacter(); fontCharacter201.unicode = 'n'; fontCharacter201.x = 583;
        fontCharacter201.y = 948;
        fontCharacter201.width = 29;
        fontCharacter201.height = 34;
        fontCharacter201.offsetX = 1;
        fontCharacter201.offsetY = 28;
        fontCharacter201.advanceX = 31;
        // Lowercase o: covers x 241 to 272 and y 952 to 986, right after 'a' in the same row.
        fontCharacter fontCharacter204 = new fontCharacter(); fontCharacter204.unicode = 'o'; fontCharacter204.x = 241;
        fontCharacter204.y = 952;
        fontCharacter204.width = 32;
        fontCharacter204.height = 35;
        fontCharacter204.offsetX = 0;
        fontCharacter204.offsetY = 28;
        fontCharacter204.advanceX = 31;
        // Lowercase p: covers x 316 to 345 and y 902 to 946; offsetY 28 plus height 45 gives 73.
        fontCharacter fontCharacter207 = new fontCharacter(); fontCharacter207.unicode = 'p'; fontCharacter207.x = 316;
        fontCharacter207.y = 902;
        fontCharacter207.width = 30;
        fontCharacter207.height = 45;
        fontCharacter207.offsetX = 1;
        fontCharacter207.offsetY = 28;
        fontCharacter207.advanceX = 31;
        // Lowercase q: covers x 72 to 102 and y 904 to 948, the same height and offsetY as 'g'.
        fontCharacter fontCharacter210 = new fontCharacter(); fontCharacter210.unicode = 'q'; fontCharacter210.x = 72;
        fontCharacter210.y = 904;
        fontCharacter210.width = 31;
        fontCharacter210.height = 45;
        fontCharacter210.offsetX = 0;
        fontCharacter210.offsetY = 28;
        fontCharacter210.advanceX = 31;
        // Lowercase r: covers x 616 to 635 and y 946 to 979; advanceX 19 is one less than width
        // 20.
        fontCharacter fontCharacter213 = new fontCharacter(); fontCharacter213.unicode = 'r'; fontCharacter213.x = 616;
        fontCharacter213.y = 946;
        fontCharacter213.width = 20;
        fontCharacter213.height = 34;
        fontCharacter213.offsetX = 1;
        fontCharacter213.offsetY = 28;
        fontCharacter213.advanceX = 19;
        // Lowercase s: covers x 345 to 373 and y 951 to 985. It starts at x 345 where 'p' ends,
        // but 'p' lies at y 902 to 946, so the rectangles do not overlap.
        fontCharacter fontCharacter216 = new fontCharacter(); fontCharacter216.unicode = 's'; fontCharacter216.x = 345;
        fontCharacter216.y = 951;
        fontCharacter216.width = 29;
        fontCharacter216.height = 35;
        fontCharacter216.offsetX = 0;
        fontCharacter216.offsetY = 28;
        fontCharacter216.advanceX = 28;
        // Lowercase t: covers x 993 to 1011 and y 635 to 679; offsetY 18 and offsetX -1 plus width
        // 19 gives 18 against advanceX 16.
        fontCharacter fontCharacter219 = new fontCharacter(); fontCharacter219.unicode = 't'; fontCharacter219.x = 993;
        fontCharacter219.y = 635;
        fontCharacter219.width = 19;
        fontCharacter219.height = 45;
        fontCharacter219.offsetX = -1;
        fontCharacter219.offsetY = 18;
        fontCharacter219.advanceX = 16;
        // Lowercase u: covers x 312 to 340 and y 951 to 985; offsetX 1 plus width 29 gives 30
        // against advanceX 31.
        fontCharacter fontCharacter222 = new fontCharacter(); fontCharacter222.unicode = 'u'; fontCharacter222.x = 312;
        fontCharacter222.y = 951;
        fontCharacter222.width = 29;
        fontCharacter222.height = 35;
        fontCharacter222.offsetX = 1;
        fontCharacter222.offsetY = 28;
        fontCharacter222.advanceX = 31;
        // Lowercase v: covers x 476 to 507 and y 949 to 982; offsetX -2 plus width 32 gives 30
        // against advanceX 28. 'x' repeats these numbers.
        fontCharacter fontCharacter225 = new fontCharacter(); fontCharacter225.unicode = 'v'; fontCharacter225.x = 476;
        fontCharacter225.y = 949;
        fontCharacter225.width = 32;
        fontCharacter225.height = 34;
        fontCharacter225.offsetX = -2;
        fontCharacter225.offsetY = 28;
        fontCharacter225.advanceX = 28;
        // Lowercase w: covers x 378 to 422 and y 951 to 984; offsetX -2 plus width 45 gives 43
        // against advanceX 41.
        fontCharacter fontCharacter228 = new fontCharacter(); fontCharacter228.unicode = 'w'; fontCharacter228.x = 378;
        fontCharacter228.y = 951;
        fontCharacter228.width = 45;
        fontCharacter228.height = 34;
        fontCharacter228.offsetX = -2;
        fontCharacter228.offsetY = 28;
        fontCharacter228.advanceX = 41;
        // Lowercase x: covers x 512 to 543 and y 949 to 982, the same size and offsets as 'v'.
        fontCharacter fontCharacter231 = new fontCharacter(); fontCharacter231.unicode = 'x'; fontCharacter231.x = 512;
        fontCharacter231.y = 949;
        fontCharacter231.width = 32;
        fontCharacter231.height = 34;
        fontCharacter231.offsetX = -2;
        fontCharacter231.offsetY = 28;
        fontCharacter231.advanceX = 28;
        // Lowercase y: covers x 0 to 31 and y 904 to 948; offsetY 28 plus height 45 gives 73, like
        // 'g'.
        fontCharacter fontCharacter234 = new fontCharacter(); fontCharacter234.unicode = 'y'; fontCharacter234.x = 0;
        fontCharacter234.y = 904;
        fontCharacter234.width = 32;
        fontCharacter234.height = 45;
        fontCharacter234.offsetX = -1;
        fontCharacter234.offsetY = 28;
        fontCharacter234.advanceX = 28;
        // Lowercase z: covers x 548 to 578 and y 949 to 982; offsetX -1 plus width 31 gives 30
        // against advanceX 28.
        fontCharacter fontCharacter237 = new fontCharacter(); fontCharacter237.unicode = 'z'; fontCharacter237.x = 548;
        fontCharacter237.y = 949;
        fontCharacter237.width = 31;
        fontCharacter237.height = 34;
        fontCharacter237.offsetX = -1;
        fontCharacter237.offsetY = 28;
        fontCharacter237.advanceX = 28;
        // Left brace: covers x 428 to 448 and y 60 to 115; width 21 exceeds advanceX 19 by two.
        fontCharacter fontCharacter240 = new fontCharacter(); fontCharacter240.unicode = '{'; fontCharacter240.x = 428;
        fontCharacter240.y = 60;
        fontCharacter240.width = 21;
        fontCharacter240.height = 56;
        fontCharacter240.offsetX = 0;
        fontCharacter240.offsetY = 17;
        fontCharacter240.advanceX = 19;
        // Right brace: covers x 403 to 423 and y 60 to 115, with the same size, offsets and
        // advance as '{'.
        fontCharacter fontCharacter243 = new fontCharacter(); fontCharacter243.unicode = '}'; fontCharacter243.x = 403;
        fontCharacter243.y = 60;
        fontCharacter243.width = 21;
        fontCharacter243.height = 56;
        fontCharacter243.offsetX = 0;
        fontCharacter243.offsetY = 17;
        fontCharacter243.advanceX = 19;
        // Pound sign: covers x 0 to 33 and y 854 to 899; offsetX -2 plus width 34 gives 32, one
        // more than its advanceX 31, which equals the digits.
        fontCharacter fontCharacter246 = new fontCharacter(); fontCharacter246.unicode = '£'; fontCharacter246.x = 0;
        fontCharacter246.y = 854;
        fontCharacter246.width = 34;
        fontCharacter246.height = 46;
        fontCharacter246.offsetX = -2;
        fontCharacter246.offsetY = 17;
        fontCharacter246.advanceX = 31;
        fontCharacter fontCharacter249 = new fontCharacter(); fontCharacter249.unicode = '©'; fontCharacter249.x = 656;
        fontCharacter249.y = 800;
        fontCharacter249.width = 46;
        fontCharacter249.height = 46;
        fontCharacter249.offsetX = -2;
        fontCharacter249.offsetY = 17;
        fontCharacter249.advanceX = 42;
        // Registered sign: covers x 706 to 751 and y 799 to 844, the same width, height, offsets
        // and advance as '©'.
        fontCharacter fontCharacter252 = new fontCharacter(); fontCharacter252.unicode = '®'; fontCharacter252.x = 706;
        fontCharacter252.y = 799;
        fontCharacter252.width = 46;
        fontCharacter252.height = 46;
        fontCharacter252.offsetX = -2;
        fontCharacter252.offsetY = 17;
        fontCharacter252.advanceX = 42;
        // Ellipsis: covers x 929 to 976 and y 938 to 948. From this entry to the closing record
        // every advanceX is 56, so the kana, kanji and fullwidth entries all step by the same
        // amount.
        fontCharacter fontCharacter255 = new fontCharacter(); fontCharacter255.unicode = '…'; fontCharacter255.x = 929;
        fontCharacter255.y = 938;
        fontCharacter255.width = 48;
        fontCharacter255.height = 11;
        fontCharacter255.offsetX = 4;
        fontCharacter255.offsetY = 51;
        fontCharacter255.advanceX = 56;
        // Ideographic comma: covers x 798 to 815 and y 943 to 961. Its rectangle is small (18 by
        // 19), yet advanceX stays at 56.
        fontCharacter fontCharacter258 = new fontCharacter(); fontCharacter258.unicode = '、'; fontCharacter258.x = 798;
        fontCharacter258.y = 943;
        fontCharacter258.width = 18;
        fontCharacter258.height = 19;
        fontCharacter258.offsetX = 3;
        fontCharacter258.offsetY = 48;
        fontCharacter258.advanceX = 56;
        // Ideographic full stop: covers x 733 to 754 and y 943 to 963; offsetY 44 plus height 21
        // gives 65.
        fontCharacter fontCharacter261 = new fontCharacter(); fontCharacter261.unicode = '。'; fontCharacter261.x = 733;
        fontCharacter261.y = 943;
        fontCharacter261.width = 22;
        fontCharacter261.height = 21;
        fontCharacter261.offsetX = 2;
        fontCharacter261.offsetY = 44;
        fontCharacter261.advanceX = 56;
        // Iteration mark: covers x 48 to 89 and y 802 to 849; offsetX 5 plus width 42 gives 47,
        // inside the 56 advance.
        fontCharacter fontCharacter264 = new fontCharacter(); fontCharacter264.unicode = '々'; fontCharacter264.x = 48;
        fontCharacter264.y = 802;
        fontCharacter264.width = 42;
        fontCharacter264.height = 48;
        fontCharacter264.offsetX = 5;
        fontCharacter264.offsetY = 14;
        fontCharacter264.advanceX = 56;
        // Hiragana a: covers x 265 to 311 and y 640 to 690. offsetX 4 plus width 47 gives 51, five
        // less than advanceX 56; kana rectangles mostly stay within that 56 step.
        fontCharacter fontCharacter267 = new fontCharacter(); fontCharacter267.unicode = 'あ'; fontCharacter267.x = 265;
        fontCharacter267.y = 640;
        fontCharacter267.width = 47;
        fontCharacter267.height = 51;
        fontCharacter267.offsetX = 4;
        fontCharacter267.offsetY = 14;
        fontCharacter267.advanceX = 56;
        // Hiragana i: covers x 364 to 409 and y 749 to 797; offsetX 6 plus width 46 gives 52.
        fontCharacter fontCharacter270 = new fontCharacter(); fontCharacter270.unicode = 'い'; fontCharacter270.x = 364;
        fontCharacter270.y = 749;
        fontCharacter270.width = 46;
        fontCharacter270.height = 49;
        fontCharacter270.offsetX = 6;
        fontCharacter270.offsetY = 15;
        fontCharacter270.advanceX = 56;
        // Hiragana u: covers x 514 to 557 and y 748 to 796; offsetY 15 plus height 49 gives 64.
        fontCharacter fontCharacter273 = new fontCharacter(); fontCharacter273.unicode = 'う'; fontCharacter273.x = 514;
        fontCharacter273.y = 748;
        fontCharacter273.width = 44;
        fontCharacter273.height = 49;
        fontCharacter273.offsetX = 4;
        fontCharacter273.offsetY = 15;
        fontCharacter273.advanceX = 56;
        // Hiragana e: covers x 53 to 101 and y 749 to 797; offsetX 3 plus width 49 gives 52.
        fontCharacter fontCharacter276 = new fontCharacter(); fontCharacter276.unicode = 'え'; fontCharacter276.x = 53;
        fontCharacter276.y = 749;
        fontCharacter276.width = 49;
        fontCharacter276.height = 49;
        fontCharacter276.offsetX = 3;
        fontCharacter276.offsetY = 14;
        fontCharacter276.advanceX = 56;
        // Hiragana o: covers x 426 to 473 and y 694 to 743; offsetY 13 plus height 50 gives 63.
        fontCharacter fontCharacter279 = new fontCharacter(); fontCharacter279.unicode = 'お'; fontCharacter279.x = 426;
        fontCharacter279.y = 694;
        fontCharacter279.width = 48;
        fontCharacter279.height = 50;
        fontCharacter279.offsetX = 3;
        fontCharacter279.offsetY = 13;
        fontCharacter279.advanceX = 56;
        // Hiragana ka: covers x 161 to 208 and y 640 to 690; offsetX 2 plus width 48 gives 50.
        fontCharacter fontCharacter282 = new fontCharacter(); fontCharacter282.unicode = 'か'; fontCharacter282.x = 161;
        fontCharacter282.y = 640;
        fontCharacter282.width = 48;
        fontCharacter282.height = 51;
        fontCharacter282.offsetX = 2;
        fontCharacter282.offsetY = 13;
        fontCharacter282.advanceX = 56;
        // Hiragana ga: covers x 811 to 865 and y 468 to 519. offsetX 1 plus width 55 gives exactly
        // 56, the advanceX, whereas plain 'か' reaches only 50.
        fontCharacter fontCharacter285 = new fontCharacter(); fontCharacter285.unicode = 'が'; fontCharacter285.x = 811;
        fontCharacter285.y = 468;
        fontCharacter285.width = 55;
        fontCharacter285.height = 52;
        fontCharacter285.offsetX = 1;
        fontCharacter285.offsetY = 12;
        fontCharacter285.advanceX = 56;
        // Hiragana ki: covers x 203 to 248 and y 584 to 635; offsetY 12 plus height 52 gives 64.
        fontCharacter fontCharacter288 = new fontCharacter(); fontCharacter288.unicode = 'き'; fontCharacter288.x = 203;
        fontCharacter288.y = 584;
        fontCharacter288.width = 46;
        fontCharacter288.height = 52;
        fontCharacter288.offsetX = 3;
        fontCharacter288.offsetY = 12;
        fontCharacter288.advanceX = 56;
        // Hiragana gi: covers x 939 to 990 and y 410 to 462. Compared with 'き' it is 6 wider and 1
        // taller, with offsetY one smaller at 11.
        fontCharacter fontCharacter291 = new fontCharacter(); fontCharacter291.unicode = 'ぎ'; fontCharacter291.x = 939;
        fontCharacter291.y = 410;
        fontCharacter291.width = 52;
        fontCharacter291.height = 53;
        fontCharacter291.offsetX = 3;
        fontCharacter291.offsetY = 11;
        fontCharacter291.advanceX = 56;
        // Hiragana ku: covers x 580 to 619 and y 693 to 742; offsetX 6 plus width 40 gives 46,
        // leaving 10 of the 56 advance.
        fontCharacter fontCharacter294 = new fontCharacter(); fontCharacter294.unicode = 'く'; fontCharacter294.x = 580;
        fontCharacter294.y = 693;
        fontCharacter294.width = 40;
        fontCharacter294.height = 50;
        fontCharacter294.offsetX = 6;
        fontCharacter294.offsetY = 14;
        fontCharacter294.advanceX = 56;
        // Hiragana gu: covers x 102 to 148 and y 584 to 635, 7 wider and 2 taller than 'く' with
        // offsetY 12 instead of 14.
        fontCharacter fontCharacter297 = new fontCharacter(); fontCharacter297.unicode = 'ぐ'; fontCharacter297.x = 102;
        fontCharacter297.y = 584;
        fontCharacter297.width = 47;
        fontCharacter297.height = 52;
        fontCharacter297.offsetX = 6;
        fontCharacter297.offsetY = 12;
        fontCharacter297.advanceX = 56;
        // Hiragana ke: covers x 153 to 198 and y 584 to 635; offsetX 7 plus width 46 gives 53.
        fontCharacter fontCharacter300 = new fontCharacter(); fontCharacter300.unicode = 'け'; fontCharacter300.x = 153;
        fontCharacter300.y = 584;
        fontCharacter300.width = 46;
        fontCharacter300.height = 52;
        fontCharacter300.offsetX = 7;
        fontCharacter300.offsetY = 14;
        fontCharacter300.advanceX = 56;
        // Hiragana ko: covers x 307 to 350 and y 853 to 897; offsetX 7 plus width 44 gives 51, and
        // offsetY 17 plus height 45 gives 62.
        fontCharacter fontCharacter303 = new fontCharacter(); fontCharacter303.unicode = 'こ'; fontCharacter303.x = 307;
        fontCharacter303.y = 853;
        fontCharacter303.width = 44;
        fontCharacter303.height = 45;
        fontCharacter303.offsetX = 7;
        fontCharacter303.offsetY = 17;
        fontCharacter303.advanceX = 56;
        // Hiragana go: covers x 262 to 308 and y 749 to 797; offsetX 4 plus width 47 gives 51.
        fontCharacter fontCharacter306 = new fontCharacter(); fontCharacter306.unicode = 'ご'; fontCharacter306.x = 262;
        fontCharacter306.y = 749;
        fontCharacter306.width = 47;
        fontCharacter306.height = 49;
        fontCharacter306.offsetX = 4;
        fontCharacter306.offsetY = 13;
        fontCharacter306.advanceX = 56;
        // Hiragana sa: covers x 465 to 509 and y 639 to 689; offsetY 13 plus height 51 gives 64.
        fontCharacter fontCharacter309 = new fontCharacter(); fontCharacter309.unicode = 'さ'; fontCharacter309.x = 465;
        fontCharacter309.y = 639;
        fontCharacter309.width = 45;
        fontCharacter309.height = 51;
        fontCharacter309.offsetX = 3;
        fontCharacter309.offsetY = 13;
        fontCharacter309.advanceX = 56;
        // Hiragana za: covers x 508 to 558 and y 527 to 578; offsetX 3 plus width 51 gives 54.
        fontCharacter fontCharacter312 = new fontCharacter(); fontCharacter312.unicode = 'ざ'; fontCharacter312.x = 508;
        fontCharacter312.y = 527;
        fontCharacter312.width = 51;
        fontCharacter312.height = 52;
        fontCharacter312.offsetX = 3;
        fontCharacter312.offsetY = 11;
        fontCharacter312.advanceX = 56;
        // Hiragana shi: covers x 979 to 1019 and y 689 to 737; offsetX 9 plus width 41 gives 50.
        fontCharacter fontCharacter315 = new fontCharacter(); fontCharacter315.unicode = 'し'; fontCharacter315.x = 979;
        fontCharacter315.y = 689;
        fontCharacter315.width = 41;
        fontCharacter315.height = 49;
        fontCharacter315.offsetX = 9;
        fontCharacter315.offsetY = 14;
        fontCharacter315.advanceX = 56;
        // Hiragana ji: covers x 416 to 460 and y 639 to 689; offsetX 8 plus width 45 gives 53.
        fontCharacter fontCharacter318 = new fontCharacter(); fontCharacter318.unicode = 'じ'; fontCharacter318.x = 416;
        fontCharacter318.y = 639;
        fontCharacter318.width = 45;
        fontCharacter318.height = 51;
        fontCharacter318.offsetX = 8;
        fontCharacter318.offsetY = 12;
        fontCharacter318.advanceX = 56;
        // Hiragana su: covers x 889 to 936 and y 524 to 575; offsetY 14 plus height 52 gives 66.
        fontCharacter fontCharacter321 = new fontCharacter(); fontCharacter321.unicode = 'す'; fontCharacter321.x = 889;
        fontCharacter321.y = 524;
        fontCharacter321.width = 48;
        fontCharacter321.height = 52;
        fontCharacter321.offsetX = 4;
        fontCharacter321.offsetY = 14;
        fontCharacter321.advanceX = 56;
        // Hiragana zu: covers x 122 to 172 and y 0 to 56. offsetY 9 is among the smallest here,
        // and offsetY plus height 57 gives 66, the same as 'す'.
        fontCharacter fontCharacter324 = new fontCharacter(); fontCharacter324.unicode = 'ず'; fontCharacter324.x = 122;
        fontCharacter324.y = 0;
        fontCharacter324.width = 51;
        fontCharacter324.height = 57;
        fontCharacter324.offsetX = 3;
        fontCharacter324.offsetY = 9;
        fontCharacter324.advanceX = 56;
        // Hiragana se: covers x 823 to 871 and y 744 to 791; offsetX 3 plus width 49 gives 52.
        fontCharacter fontCharacter327 = new fontCharacter(); fontCharacter327.unicode = 'せ'; fontCharacter327.x = 823;
        fontCharacter327.y = 744;
        fontCharacter327.width = 49;
        fontCharacter327.height = 48;
        fontCharacter327.offsetX = 3;
        fontCharacter327.offsetY = 15;
        fontCharacter327.advanceX = 56;
        // Hiragana ze: covers x 59 to 112 and y 356 to 409; offsetY 9 plus height 54 gives 63.
        fontCharacter fontCharacter330 = new fontCharacter(); fontCharacter330.unicode = 'ぜ'; fontCharacter330.x = 59;
        fontCharacter330.y = 356;
        fontCharacter330.width = 54;
        fontCharacter330.height = 54;
        fontCharacter330.offsetX = 2;
        fontCharacter330.offsetY = 9;
        fontCharacter330.advanceX = 56;
        // Hiragana so: covers x 159 to 206 and y 749 to 797; offsetX 4 plus width 48 gives 52.
        fontCharacter fontCharacter333 = new fontCharacter(); fontCharacter333.unicode = 'そ'; fontCharacter333.x = 159;
        fontCharacter333.y = 749;
        fontCharacter333.width = 48;
        fontCharacter333.height = 49;
        fontCharacter333.offsetX = 4;
        fontCharacter333.offsetY = 15;
        fontCharacter333.advanceX = 56;
        // Hiragana ta: covers x 213 to 260 and y 640 to 690; offsetY 12 plus height 51 gives 63.
        fontCharacter fontCharacter336 = new fontCharacter(); fontCharacter336.unicode = 'た'; fontCharacter336.x = 213;
        fontCharacter336.y = 640;
        fontCharacter336.width = 48;
        fontCharacter336.height = 51;
        fontCharacter336.offsetX = 4;
        fontCharacter336.offsetY = 12;
        fontCharacter336.advanceX = 56;
        // Hiragana da: covers x 55 to 104 and y 640 to 690; offsetX 3 plus width 50 gives 53.
        fontCharacter fontCharacter339 = new fontCharacter(); fontCharacter339.unicode = 'だ'; fontCharacter339.x = 55;
        fontCharacter339.y = 640;
        fontCharacter339.width = 50;
        fontCharacter339.height = 51;
        fontCharacter339.offsetX = 3;
        fontCharacter339.offsetY = 12;
        fontCharacter339.advanceX = 56;
        // Hiragana chi: covers x 611 to 654 and y 638 to 688; offsetX 6 plus width 44 gives 50.
        fontCharacter fontCharacter342 = new fontCharacter(); fontCharacter342.unicode = 'ち'; fontCharacter342.x = 611;
        fontCharacter342.y = 638;
        fontCharacter342.width = 44;
        fontCharacter342.height = 51;
        fontCharacter342.offsetX = 6;
        fontCharacter342.offsetY = 12;
        fontCharacter342.advanceX = 56;
        // Small hiragana tsu: covers x 691 to 728 and y 945 to 976. Compared with 'つ' it is 9
        // narrower and 7 shorter, with offsetX 8 and offsetY 24 instead of 5 and 21, while
        // advanceX stays 56.
        fontCharacter fontCharacter345 = new fontCharacter(); fontCharacter345.unicode = 'っ'; fontCharacter345.x = 691;
        fontCharacter345.y = 945;
        fontCharacter345.width = 38;
        fontCharacter345.height = 32;
        fontCharacter345.offsetX = 8;
        fontCharacter345.offsetY = 24;
        fontCharacter345.advanceX = 56;
        // Hiragana tsu: covers x 863 to 909 and y 895 to 933; offsetY 21 plus height 39 gives 60.
        fontCharacter fontCharacter348 = new fontCharacter(); fontCharacter348.unicode = 'つ'; fontCharacter348.x = 863;
        fontCharacter348.y = 895;
        fontCharacter348.width = 47;
        fontCharacter348.height = 39;
        fontCharacter348.offsetX = 5;
        fontCharacter348.offsetY = 21;
        fontCharacter348.advanceX = 56;
        // Hiragana du: covers x 268 to 316 and y 695 to 744; offsetY 9 plus height 50 gives 59.
        fontCharacter fontCharacter351 = new fontCharacter(); fontCharacter351.unicode = 'づ'; fontCharacter351.x = 268;
        fontCharacter351.y = 695;
        fontCharacter351.width = 49;
        fontCharacter351.height = 50;
        fontCharacter351.offsetX = 3;
        fontCharacter351.offsetY = 9;
        fontCharacter351.advanceX = 56;
        // Hiragana te: covers x 605 to 651 and y 800 to 845; offsetX 3 plus width 47 gives 50.
        fontCharacter fontCharacter354 = new fontCharacter(); fontCharacter354.unicode = 'て'; fontCharacter354.x = 605;
        fontCharacter354.y = 800;
        fontCharacter354.width = 47;
        fontCharacter354.height = 46;
        fontCharacter354.offsetX = 3;
        fontCharacter354.offsetY = 17;
        fontCharacter354.advanceX = 56;
        // Hiragana de: covers x 393 to 442 and y 802 to 847, the same height and offsets as 'て'
        // and 3 wider.
        fontCharacter fontCharacter357 = new fontCharacter(); fontCharacter357.unicode = 'で'; fontCharacter357.x = 393;
        fontCharacter357.y = 802;
        fontCharacter357.width = 50;
        fontCharacter357.height = 46;
        fontCharacter357.offsetX = 3;
        fontCharacter357.offsetY = 17;
        fontCharacter357.advanceX = 56;
        // Hiragana to: covers x 978 to 1019 and y 742 to 789; offsetX 7 plus width 42 gives 49.
        fontCharacter fontCharacter360 = new fontCharacter(); fontCharacter360.unicode = 'と'; fontCharacter360.x = 978;
        fontCharacter360.y = 742;
        fontCharacter360.width = 42;
        fontCharacter360.height = 48;
        fontCharacter360.offsetX = 7;
        fontCharacter360.offsetY = 14;
        fontCharacter360.advanceX = 56;
        // Hiragana do: covers x 530 to 575 and y 693 to 742; offsetY 12 plus height 50 gives 62.
        fontCharacter fontCharacter363 = new fontCharacter(); fontCharacter363.unicode = 'ど'; fontCharacter363.x = 530;
        fontCharacter363.y = 693;
        fontCharacter363.width = 46;
        fontCharacter363.height = 50;
        fontCharacter363.offsetX = 7;
        fontCharacter363.offsetY = 12;
        fontCharacter363.advanceX = 56;
        // Hiragana na: covers x 938 to 988 and y 635 to 684; offsetX 2 plus width 51 gives 53.
        fontCharacter fontCharacter366 = new fontCharacter(); fontCharacter366.unicode = 'な'; fontCharacter366.x = 938;
        fontCharacter366.y = 635;
        fontCharacter366.width = 51;
        fontCharacter366.height = 50;
        fontCharacter366.offsetX = 2;
        fontCharacter366.offsetY = 13;
        fontCharacter366.advanceX = 56;
        // Hiragana ni: covers x 211 to 257 and y 749 to 797; offsetX 5 plus width 47 gives 52.
        fontCharacter fontCharacter369 = new fontCharacter(); fontCharacter369.unicode = 'に'; fontCharacter369.x = 211;
        fontCharacter369.y = 749;
        fontCharacter369.width = 47;
        fontCharacter369.height = 49;
        fontCharacter369.offsetX = 5;
        fontCharacter369.offsetY = 14;
        fontCharacter369.advanceX = 56;
        // Hiragana nu: covers x 769 to 818 and y 744 to 791; offsetY 14 plus height 48 gives 62.
        fontCharacter fontCharacter372 = new fontCharacter(); fontCharacter372.unicode = 'ぬ'; fontCharacter372.x = 769;
        fontCharacter372.y = 744;
        fontCharacter372.width = 50;
        fontCharacter372.height = 48;
        fontCharacter372.offsetX = 4;
        fontCharacter372.offsetY = 14;
        fontCharacter372.advanceX = 56;
        // Hiragana ne: covers x 818 to 867 and y 691 to 739; offsetX 3 plus width 50 gives 53.
        fontCharacter fontCharacter375 = new fontCharacter(); fontCharacter375.unicode = 'ね'; fontCharacter375.x = 818;
        fontCharacter375.y = 691;
        fontCharacter375.width = 50;
        fontCharacter375.height = 49;
        fontCharacter375.offsetX = 3;
        fontCharacter375.offsetY = 14;
        fontCharacter375.advanceX = 56;
        // Hiragana no: covers x 553 to 600 and y 801 to 846; offsetY 17 plus height 46 gives 63.
        fontCharacter fontCharacter378 = new fontCharacter(); fontCharacter378.unicode = 'の'; fontCharacter378.x = 553;
        fontCharacter378.y = 801;
        fontCharacter378.width = 48;
        fontCharacter378.height = 46;
        fontCharacter378.offsetX = 4;
        fontCharacter378.offsetY = 17;
        fontCharacter378.advanceX = 56;
        // Hiragana ha: covers x 215 to 263 and y 695 to 744; offsetX 4 plus width 49 gives 53.
        fontCharacter fontCharacter381 = new fontCharacter(); fontCharacter381.unicode = 'は'; fontCharacter381.x = 215;
        fontCharacter381.y = 695;
        fontCharacter381.width = 49;
        fontCharacter381.height = 50;
        fontCharacter381.offsetX = 4;
        fontCharacter381.offsetY = 14;
        fontCharacter381.advanceX = 56;
        // Hiragana hi: covers x 447 to 496 and y 802 to 847; offsetY 16 plus height 46 gives 62.
        fontCharacter fontCharacter384 = new fontCharacter(); fontCharacter384.unicode = 'ひ'; fontCharacter384.x = 447;
        fontCharacter384.y = 802;
        fontCharacter384.width = 50;
        fontCharacter384.height = 46;
        fontCharacter384.offsetX = 4;
        fontCharacter384.offsetY = 16;
        fontCharacter384.advanceX = 56;
        // Hiragana he: covers x 808 to 858 and y 895 to 933; height 39 is among the shortest
        // full-size kana.
        fontCharacter fontCharacter387 = new fontCharacter(); fontCharacter387.unicode = 'へ'; fontCharacter387.x = 808;
        fontCharacter387.y = 895;
        fontCharacter387.width = 51;
        fontCharacter387.height = 39;
        fontCharacter387.offsetX = 2;
        fontCharacter387.offsetY = 20;
        fontCharacter387.advanceX = 56;
        // Hiragana ma: covers x 109 to 156 and y 640 to 690; offsetX 5 plus width 48 gives 53.
        fontCharacter fontCharacter390 = new fontCharacter(); fontCharacter390.unicode = 'ま'; fontCharacter390.x = 109;
        fontCharacter390.y = 640;
        fontCharacter390.width = 48;
        fontCharacter390.height = 51;
        fontCharacter390.offsetX = 5;
        fontCharacter390.offsetY = 13;
        fontCharacter390.advanceX = 56;
        // Hiragana mi: covers x 374 to 421 and y 695 to 744; offsetY 14 plus height 50 gives 64.
        fontCharacter fontCharacter393 = new fontCharacter(); fontCharacter393.unicode = 'み'; fontCharacter393.x = 374;
        fontCharacter393.y = 695;
        fontCharacter393.width = 48;
        fontCharacter393.height = 50;
        fontCharacter393.offsetX = 4;
        fontCharacter393.offsetY = 14;
        fontCharacter393.advanceX = 56;
        // Hiragana me: covers x 316 to 361 and y 640 to 690; offsetX 5 plus width 46 gives 51.
        fontCharacter fontCharacter396 = new fontCharacter(); fontCharacter396.unicode = 'め'; fontCharacter396.x = 316;
        fontCharacter396.y = 640;
        fontCharacter396.width = 46;
        fontCharacter396.height = 51;
        fontCharacter396.offsetX = 5;
        fontCharacter396.offsetY = 13;
        fontCharacter396.advanceX = 56;
        // Hiragana mo: covers x 313 to 359 and y 749 to 797; offsetX 4 plus width 47 gives 51.
        fontCharacter fontCharacter399 = new fontCharacter(); fontCharacter399.unicode = 'も'; fontCharacter399.x = 313;
        fontCharacter399.y = 749;
        fontCharacter399.width = 47;
        fontCharacter399.height = 49;
        fontCharacter399.offsetX = 4;
        fontCharacter399.offsetY = 14;
        fontCharacter399.advanceX = 56;
        // Hiragana ya: covers x 321 to 369 and y 695 to 744; offsetX 3 plus width 49 gives 52.
        fontCharacter fontCharacter402 = new fontCharacter(); fontCharacter402.unicode = 'や'; fontCharacter402.x = 321;
        fontCharacter402.y = 695;
        fontCharacter402.width = 49;
        fontCharacter402.height = 50;
        fontCharacter402.offsetX = 3;
        fontCharacter402.offsetY = 14;
        fontCharacter402.advanceX = 56;
        // Hiragana yu: covers x 0 to 46 and y 584 to 635; offsetY 13 plus height 52 gives 65.
        fontCharacter fontCharacter405 = new fontCharacter(); fontCharacter405.unicode = 'ゆ'; fontCharacter405.x = 0;
        fontCharacter405.y = 584;
        fontCharacter405.width = 47;
        fontCharacter405.height = 52;
        fontCharacter405.offsetX = 5;
        fontCharacter405.offsetY = 13;
        fontCharacter405.advanceX = 56;
        // Small hiragana yo: covers x 914 to 953 and y 895 to 933. It precedes 'よ' because its
        // code point is one lower; keeping this order keeps the array sorted.
        fontCharacter fontCharacter408 = new fontCharacter(); fontCharacter408.unicode = 'ょ'; fontCharacter408.x = 914;
        fontCharacter408.y = 895;
        fontCharacter408.width = 40;
        fontCharacter408.height = 39;
        fontCharacter408.offsetX = 8;
        fontCharacter408.offsetY = 18;
        fontCharacter408.advanceX = 56;
        // Hiragana yo: covers x 190 to 237 and y 802 to 848; offsetY 14 plus height 47 gives 61.
        fontCharacter fontCharacter411 = new fontCharacter(); fontCharacter411.unicode = 'よ'; fontCharacter411.x = 190;
        fontCharacter411.y = 802;
        fontCharacter411.width = 48;
        fontCharacter411.height = 47;
        fontCharacter411.offsetX = 4;
        fontCharacter411.offsetY = 14;
        fontCharacter411.advanceX = 56;
        // Hiragana ra: covers x 610 to 652 and y 747 to 795; offsetX 6 plus width 43 gives 49.
        fontCharacter fontCharacter414 = new fontCharacter(); fontCharacter414.unicode = 'ら'; fontCharacter414.x = 610;
        fontCharacter414.y = 747;
        fontCharacter414.width = 43;
        fontCharacter414.height = 49;
        fontCharacter414.offsetX = 6;
        fontCharacter414.offsetY = 14;
        fontCharacter414.advanceX = 56;
        // Hiragana ri: covers x 469 to 506 and y 470 to 522; offsetX 8 plus width 38 gives 46.
        fontCharacter fontCharacter417 = new fontCharacter(); fontCharacter417.unicode = 'り'; fontCharacter417.x = 469;
        fontCharacter417.y = 470;
        fontCharacter417.width = 38;
        fontCharacter417.height = 53;
        fontCharacter417.offsetX = 8;
        fontCharacter417.offsetY = 14;
        fontCharacter417.advanceX = 56;
        // Hiragana ru: covers x 293 to 339 and y 802 to 848; offsetY 15 plus height 47 gives 62.
        fontCharacter fontCharacter420 = new fontCharacter(); fontCharacter420.unicode = 'る'; fontCharacter420.x = 293;
        fontCharacter420.y = 802;
        fontCharacter420.width = 47;
        fontCharacter420.height = 47;
        fontCharacter420.offsetX = 2;
        fontCharacter420.offsetY = 15;
        fontCharacter420.advanceX = 56;
        // Hiragana re: covers x 0 to 49 and y 695 to 744; offsetX 4 plus width 50 gives 54.
        fontCharacter fontCharacter423 = new fontCharacter(); fontCharacter423.unicode = 'れ'; fontCharacter423.x = 0;
        fontCharacter423.y = 695;
        fontCharacter423.width = 50;
        fontCharacter423.height = 50;
        fontCharacter423.offsetX = 4;
        fontCharacter423.offsetY = 14;
        fontCharacter423.advanceX = 56;
        // Hiragana ro: covers x 927 to 973 and y 742 to 789; offsetY 15 plus height 48 gives 63.
        fontCharacter fontCharacter426 = new fontCharacter(); fontCharacter426.unicode = 'ろ'; fontCharacter426.x = 927;
        fontCharacter426.y = 742;
        fontCharacter426.width = 47;
        fontCharacter426.height = 48;
        fontCharacter426.offsetX = 3;
        fontCharacter426.offsetY = 15;
        fontCharacter426.advanceX = 56;
        // Hiragana wa: covers x 106 to 154 and y 749 to 797; offsetX 2 plus width 49 gives 51.
        fontCharacter fontCharacter429 = new fontCharacter(); fontCharacter429.unicode = 'わ'; fontCharacter429.x = 106;
        fontCharacter429.y = 749;
        fontCharacter429.width = 49;
        fontCharacter429.height = 49;
        fontCharacter429.offsetX = 2;
        fontCharacter429.offsetY = 14;
        fontCharacter429.advanceX = 56;
        // Hiragana wo: covers x 366 to 411 and y 640 to 690; offsetY 12 plus height 51 gives 63.
        fontCharacter fontCharacter432 = new fontCharacter(); fontCharacter432.unicode = 'を'; fontCharacter432.x = 366;
        fontCharacter432.y = 640;
        fontCharacter432.width = 46;
        fontCharacter432.height = 51;
        fontCharacter432.offsetX = 4;
        fontCharacter432.offsetY = 12;
        fontCharacter432.advanceX = 56;
        // Hiragana n, the last hiragana entry: covers x 872 to 921 and y 691 to 739; offsetX 3
        // plus width 50 gives 53.
        fontCharacter fontCharacter435 = new fontCharacter(); fontCharacter435.unicode = 'ん'; fontCharacter435.x = 872;
        fontCharacter435.y = 691;
        fontCharacter435.width = 50;
        fontCharacter435.height = 49;
        fontCharacter435.offsetX = 3;
        fontCharacter435.offsetY = 14;
        fontCharacter435.advanceX = 56;
        // Small katakana a, the first katakana entry: covers x 958 to 996 and y 893 to 931.
        // Against 'ア' it is 12 narrower and 11 shorter, with offsetX 9 instead of 3.
        fontCharacter fontCharacter438 = new fontCharacter(); fontCharacter438.unicode = 'ァ'; fontCharacter438.x = 958;
        fontCharacter438.y = 893;
        fontCharacter438.width = 39;
        fontCharacter438.height = 39;
        fontCharacter438.offsetX = 9;
        fontCharacter438.offsetY = 20;
        fontCharacter438.advanceX = 56;
        // Katakana a: covers x 773 to 823 and y 637 to 686; offsetX 3 plus width 51 gives 54.
        fontCharacter fontCharacter441 = new fontCharacter(); fontCharacter441.unicode = 'ア'; fontCharacter441.x = 773;
        fontCharacter441.y = 637;
        fontCharacter441.width = 51;
        fontCharacter441.height = 50;
        fontCharacter441.offsetX = 3;
        fontCharacter441.offsetY = 15;
        fontCharacter441.advanceX = 56;
        // Small katakana i: covers x 768 to 803 and y 898 to 938; offsetX 9 plus width 36 gives
        // 45.
        fontCharacter fontCharacter444 = new fontCharacter(); fontCharacter444.unicode = 'ィ'; fontCharacter444.x = 768;
        fontCharacter444.y = 898;
        fontCharacter444.width = 36;
        fontCharacter444.height = 41;
        fontCharacter444.offsetX = 9;
        fontCharacter444.offsetY = 18;
        fontCharacter444.advanceX = 56;
        // Katakana i: covers x 253 to 297 and y 584 to 635; offsetX 5 plus width 45 gives 50.
        fontCharacter fontCharacter447 = new fontCharacter(); fontCharacter447.unicode = 'イ'; fontCharacter447.x = 253;
        fontCharacter447.y = 584;
        fontCharacter447.width = 45;
        fontCharacter447.height = 52;
        fontCharacter447.offsetX = 5;
        fontCharacter447.offsetY = 13;
        fontCharacter447.advanceX = 56;
        // Katakana u: covers x 51 to 97 and y 584 to 635; offsetY 13 plus height 52 gives 65.
        fontCharacter fontCharacter450 = new fontCharacter(); fontCharacter450.unicode = 'ウ'; fontCharacter450.x = 51;
        fontCharacter450.y = 584;
        fontCharacter450.width = 47;
        fontCharacter450.height = 52;
        fontCharacter450.offsetX = 5;
        fontCharacter450.offsetY = 13;
        fontCharacter450.advanceX = 56;
        // Small katakana e: covers x 81 to 120 and y 953 to 987; offsetY 22 plus height 35 gives
        // 57.
        fontCharacter fontCharacter453 = new fontCharacter(); fontCharacter453.unicode = 'ェ'; fontCharacter453.x = 81;
        fontCharacter453.y = 953;
        fontCharacter453.width = 40;
        fontCharacter453.height = 35;
        fontCharacter453.offsetX = 8;
        fontCharacter453.offsetY = 22;
        fontCharacter453.advanceX = 56;
        // Katakana o: covers x 171 to 223 and y 528 to 579; offsetX 3 plus width 53 gives 56, the
        // full advance.
        fontCharacter fontCharacter456 = new fontCharacter(); fontCharacter456.unicode = 'オ'; fontCharacter456.x = 171;
        fontCharacter456.y = 528;
        fontCharacter456.width = 53;
        fontCharacter456.height = 52;
        fontCharacter456.offsetX = 3;
        fontCharacter456.offsetY = 13;
        fontCharacter456.advanceX = 56;
        // Katakana ki: covers x 563 to 613 and y 526 to 577; offsetX 2 plus width 51 gives 53.
        fontCharacter fontCharacter459 = new fontCharacter(); fontCharacter459.unicode = 'キ'; fontCharacter459.x = 563;
        fontCharacter459.y = 526;
        fontCharacter459.width = 51;
        fontCharacter459.height = 52;
        fontCharacter459.offsetX = 2;
        fontCharacter459.offsetY = 13;
        fontCharacter459.advanceX = 56;
        // Katakana ku: covers x 319 to 364 and y 471 to 523; offsetY 12 plus height 53 gives 65.
        fontCharacter fontCharacter462 = new fontCharacter(); fontCharacter462.unicode = 'ク'; fontCharacter462.x = 319;
        fontCharacter462.y = 471;
        fontCharacter462.width = 46;
        fontCharacter462.height = 53;
        fontCharacter462.offsetX = 4;
        fontCharacter462.offsetY = 12;
        fontCharacter462.advanceX = 56;
        // Katakana gu: covers x 57 to 108 and y 239 to 293; offsetY 10 plus height 55 gives 65,
        // the same as 'ク'.
        fontCharacter fontCharacter465 = new fontCharacter(); fontCharacter465.unicode = 'グ'; fontCharacter465.x = 57;
        fontCharacter465.y = 239;
        fontCharacter465.width = 52;
        fontCharacter465.height = 55;
        fontCharacter465.offsetX = 2;
        fontCharacter465.offsetY = 10;
        fontCharacter465.advanceX = 56;
        // Katakana ge: covers x 689 to 740 and y 355 to 408; offsetX 1 plus width 52 gives 53.
        fontCharacter fontCharacter468 = new fontCharacter(); fontCharacter468.unicode = 'ゲ'; fontCharacter468.x = 689;
        fontCharacter468.y = 355;
        fontCharacter468.width = 52;
        fontCharacter468.height = 54;
        fontCharacter468.offsetX = 1;
        fontCharacter468.offsetY = 11;
        fontCharacter468.advanceX = 56;
        // Katakana sa: covers x 618 to 668 and y 526 to 577; offsetY 14 plus height 52 gives 66.
        fontCharacter fontCharacter471 = new fontCharacter(); fontCharacter471.unicode = 'サ'; fontCharacter471.x = 618;
        fontCharacter471.y = 526;
        fontCharacter471.width = 51;
        fontCharacter471.height = 52;
        fontCharacter471.offsetX = 3;
        fontCharacter471.offsetY = 14;
        fontCharacter471.advanceX = 56;
        // Katakana za: covers x 477 to 531 and y 413 to 465; offsetX 2 plus width 55 gives 57, one
        // more than advanceX 56.
        fontCharacter fontCharacter474 = new fontCharacter(); fontCharacter474.unicode = 'ザ'; fontCharacter474.x = 477;
        fontCharacter474.y = 413;
        fontCharacter474.width = 55;
        fontCharacter474.height = 53;
        fontCharacter474.offsetX = 2;
        fontCharacter474.offsetY = 13;
        fontCharacter474.advanceX = 56;
        // Katakana shi: covers x 905 to 955 and y 580 to 630; 'ジ' uses the same width, height and
        // offsets, placed 55 pixels further right in the same row.
        fontCharacter fontCharacter477 = new fontCharacter(); fontCharacter477.unicode = 'シ'; fontCharacter477.x = 905;
        fontCharacter477.y = 580;
        fontCharacter477.width = 51;
        fontCharacter477.height = 51;
        fontCharacter477.offsetX = 2;
        fontCharacter477.offsetY = 13;
        fontCharacter477.advanceX = 56;
        // Katakana ji: covers x 960 to 1010 and y 580 to 630, with the same numbers as 'シ' apart
        // from x.
        fontCharacter fontCharacter480 = new fontCharacter(); fontCharacter480.unicode = 'ジ'; fontCharacter480.x = 960;
        fontCharacter480.y = 580;
        fontCharacter480.width = 51;
        fontCharacter480.height = 51;
        fontCharacter480.offsetX = 2;
        fontCharacter480.offsetY = 13;
        fontCharacter480.advanceX = 56;
        // Katakana su: covers x 657 to 709 and y 747 to 794; offsetY 17 plus height 48 gives 65.
        fontCharacter fontCharacter483 = new fontCharacter(); fontCharacter483.unicode = 'ス'; fontCharacter483.x = 657;
        fontCharacter483.y = 747;
        fontCharacter483.width = 53;
        fontCharacter483.height = 48;
        fontCharacter483.offsetX = 3;
        fontCharacter483.offsetY = 17;
        fontCharacter483.advanceX = 56;
        // Katakana zu: covers x 895 to 949 and y 0 to 55; offsetX 1 plus width 55 gives 56.
        fontCharacter fontCharacter486 = new fontCharacter(); fontCharacter486.unicode = 'ズ'; fontCharacter486.x = 895;
        fontCharacter486.y = 0;
        fontCharacter486.width = 55;
        fontCharacter486.height = 56;
        fontCharacter486.offsetX = 1;
        fontCharacter486.offsetY = 9;
        fontCharacter486.advanceX = 56;
        // Katakana se: covers x 828 to 878 and y 637 to 686; offsetY 13 plus height 50 gives 63.
        fontCharacter fontCharacter489 = new fontCharacter(); fontCharacter489.unicode = 'セ'; fontCharacter489.x = 828;
        fontCharacter489.y = 637;
        fontCharacter489.width = 51;
        fontCharacter489.height = 50;
        fontCharacter489.offsetX = 3;
        fontCharacter489.offsetY = 13;
        fontCharacter489.advanceX = 56;
        // Katakana ta: covers x 419 to 464 and y 470 to 522; offsetX 4 plus width 46 gives 50.
        fontCharacter fontCharacter492 = new fontCharacter(); fontCharacter492.unicode = 'タ'; fontCharacter492.x = 419;
        fontCharacter492.y = 470;
        fontCharacter492.width = 46;
        fontCharacter492.height = 53;
        fontCharacter492.offsetX = 4;
        fontCharacter492.offsetY = 13;
        fontCharacter492.advanceX = 56;
        // Katakana da: covers x 291 to 342 and y 60 to 115; offsetY 10 plus height 56 gives 66.
        fontCharacter fontCharacter495 = new fontCharacter(); fontCharacter495.unicode = 'ダ'; fontCharacter495.x = 291;
        fontCharacter495.y = 60;
        fontCharacter495.width = 52;
        fontCharacter495.height = 56;
        fontCharacter495.offsetX = 1;
        fontCharacter495.offsetY = 10;
        fontCharacter495.advanceX = 56;
        // Katakana chi: covers x 0 to 50 and y 471 to 523; offsetX 3 plus width 51 gives 54.
        fontCharacter fontCharacter498 = new fontCharacter(); fontCharacter498.unicode = 'チ'; fontCharacter498.x = 0;
        fontCharacter498.y = 471;
        fontCharacter498.width = 51;
        fontCharacter498.height = 53;
        fontCharacter498.offsetX = 3;
        fontCharacter498.offsetY = 12;
        fontCharacter498.advanceX = 56;
        // Small katakana tsu: covers x 0 to 36 and y 953 to 991; offsetY 20 plus height 39 gives
        // 59.
        fontCharacter fontCharacter501 = new fontCharacter(); fontCharacter501.unicode = 'ッ'; fontCharacter501.x = 0;
        fontCharacter501.y = 953;
        fontCharacter501.width = 37;
        fontCharacter501.height = 39;
        fontCharacter501.offsetX = 8;
        fontCharacter501.offsetY = 20;
        fontCharacter501.advanceX = 56;
        // Katakana te: covers x 883 to 933 and y 635 to 684; offsetY 16 plus height 50 gives 66.
        fontCharacter fontCharacter504 = new fontCharacter(); fontCharacter504.unicode = 'テ'; fontCharacter504.x = 883;
        fontCharacter504.y = 635;
        fontCharacter504.width = 51;
        fontCharacter504.height = 50;
        fontCharacter504.offsetX = 2;
        fontCharacter504.offsetY = 16;
        fontCharacter504.advanceX = 56;
        // Katakana de: covers x 618 to 671 and y 582 to 632; offsetX 2 plus width 54 gives 56.
        fontCharacter fontCharacter507 = new fontCharacter(); fontCharacter507.unicode = 'デ'; fontCharacter507.x = 618;
        fontCharacter507.y = 582;
        fontCharacter507.width = 54;
        fontCharacter507.height = 51;
        fontCharacter507.offsetX = 2;
        fontCharacter507.offsetY = 15;
        fontCharacter507.advanceX = 56;
        // Katakana to: covers x 302 to 338 and y 584 to 635. offsetX 14 is large because the
        // rectangle is only 37 wide; 14 plus 37 gives 51.
        fontCharacter fontCharacter510 = new fontCharacter(); fontCharacter510.unicode = 'ト'; fontCharacter510.x = 302;
        fontCharacter510.y = 584;
        fontCharacter510.width = 37;
        fontCharacter510.height = 52;
        fontCharacter510.offsetX = 14;
        fontCharacter510.offsetY = 13;
        fontCharacter510.advanceX = 56;
        // Katakana do: covers x 343 to 378 and y 584 to 635; offsetX 16, the largest among the
        // kana, plus width 36 gives 52.
        fontCharacter fontCharacter513 = new fontCharacter(); fontCharacter513.unicode = 'ド'; fontCharacter513.x = 343;
        fontCharacter513.y = 584;
        fontCharacter513.width = 36;
        fontCharacter513.height = 52;
        fontCharacter513.offsetX = 16;
        fontCharacter513.offsetY = 13;
        fontCharacter513.advanceX = 56;
        // Katakana na: covers x 883 to 934 and y 411 to 463; offsetX 2 plus width 52 gives 54.
        fontCharacter fontCharacter516 = new fontCharacter(); fontCharacter516.unicode = 'ナ'; fontCharacter516.x = 883;
        fontCharacter516.y = 411;
        fontCharacter516.width = 52;
        fontCharacter516.height = 53;
        fontCharacter516.offsetX = 2;
        fontCharacter516.offsetY = 13;
        fontCharacter516.advanceX = 56;
        // Katakana ni: covers x 443 to 493 and y 901 to 944; offsetY 18 plus height 44 gives 62.
        fontCharacter fontCharacter519 = new fontCharacter(); fontCharacter519.unicode = 'ニ'; fontCharacter519.x = 443;
        fontCharacter519.y = 901;
        fontCharacter519.width = 51;
        fontCharacter519.height = 44;
        fontCharacter519.offsetX = 2;
        fontCharacter519.offsetY = 18;
        fontCharacter519.advanceX = 56;
        // Katakana ne: covers x 676 to 729 and y 582 to 632; offsetX 1 plus width 54 gives 55.
        fontCharacter fontCharacter522 = new fontCharacter(); fontCharacter522.unicode = 'ネ'; fontCharacter522.x = 676;
        fontCharacter522.y = 582;
        fontCharacter522.width = 54;
        fontCharacter522.height = 51;
        fontCharacter522.offsetX = 1;
        fontCharacter522.offsetY = 14;
        fontCharacter522.advanceX = 56;
        // Katakana no: covers x 414 to 459 and y 749 to 797; offsetY 16 plus height 49 gives 65.
        fontCharacter fontCharacter525 = new fontCharacter(); fontCharacter525.unicode = 'ノ'; fontCharacter525.x = 414;
        fontCharacter525.y = 749;
        fontCharacter525.width = 46;
        fontCharacter525.height = 49;
        fontCharacter525.offsetX = 5;
        fontCharacter525.offsetY = 16;
        fontCharacter525.advanceX = 56;
        // Katakana ha: covers x 792 to 844 and y 582 to 632; offsetX 2 plus width 53 gives 55.
        fontCharacter fontCharacter528 = new fontCharacter(); fontCharacter528.unicode = 'ハ'; fontCharacter528.x = 792;
        fontCharacter528.y = 582;
        fontCharacter528.width = 53;
        fontCharacter528.height = 51;
        fontCharacter528.offsetX = 2;
        fontCharacter528.offsetY = 13;
        fontCharacter528.advanceX = 56;
        // Katakana ba: covers x 383 to 437 and y 584 to 634; offsetX 0 plus width 55 gives 55.
        fontCharacter fontCharacter531 = new fontCharacter(); fontCharacter531.unicode = 'バ'; fontCharacter531.x = 383;
        fontCharacter531.y = 584;
        fontCharacter531.width = 55;
        fontCharacter531.height = 51;
        fontCharacter531.offsetX = 0;
        fontCharacter531.offsetY = 13;
        fontCharacter531.advanceX = 56;
        // Katakana pa: covers x 418 to 472 and y 413 to 465. Same width and offsetX as 'バ' but 2
        // taller with offsetY 11 instead of 13.
        fontCharacter fontCharacter534 = new fontCharacter(); fontCharacter534.unicode = 'パ'; fontCharacter534.x = 418;
        fontCharacter534.y = 413;
        fontCharacter534.width = 55;
        fontCharacter534.height = 53;
        fontCharacter534.offsetX = 0;
        fontCharacter534.offsetY = 11;
        fontCharacter534.advanceX = 56;
        // Katakana bi: covers x 0 to 48 and y 749 to 797; offsetX 6 plus width 49 gives 55.
        fontCharacter fontCharacter537 = new fontCharacter(); fontCharacter537.unicode = 'ビ'; fontCharacter537.x = 0;
        fontCharacter537.y = 749;
        fontCharacter537.width = 49;
        fontCharacter537.height = 49;
        fontCharacter537.offsetX = 6;
        fontCharacter537.offsetY = 13;
        fontCharacter537.advanceX = 56;
        // Katakana pi: covers x 54 to 103 and y 695 to 744; offsetY 13 plus height 50 gives 63.
        fontCharacter fontCharacter540 = new fontCharacter(); fontCharacter540.unicode = 'ピ'; fontCharacter540.x = 54;
        fontCharacter540.y = 695;
        fontCharacter540.width = 50;
        fontCharacter540.height = 50;
        fontCharacter540.offsetX = 5;
        fontCharacter540.offsetY = 13;
        fontCharacter540.advanceX = 56;
        // Katakana fu: covers x 562 to 605 and y 747 to 795; offsetX 7 plus width 44 gives 51.
        fontCharacter fontCharacter543 = new fontCharacter(); fontCharacter543.unicode = 'フ'; fontCharacter543.x = 562;
        fontCharacter543.y = 747;
        fontCharacter543.width = 44;
        fontCharacter543.height = 49;
        fontCharacter543.offsetX = 7;
        fontCharacter543.offsetY = 16;
        fontCharacter543.advanceX = 56;
        // Katakana bu: covers x 177 to 226 and y 0 to 56; offsetY 8 is the smallest value in the
        // table, and offsetY plus height 57 gives 65.
        fontCharacter fontCharacter546 = new fontCharacter(); fontCharacter546.unicode = 'ブ'; fontCharacter546.x = 177;
        fontCharacter546.y = 0;
        fontCharacter546.width = 50;
        fontCharacter546.height = 57;
        fontCharacter546.offsetX = 4;
        fontCharacter546.offsetY = 8;
        fontCharacter546.advanceX = 56;
        // Katakana pu: covers x 234 to 286 and y 60 to 115; offsetX 3 plus width 53 gives 56.
        fontCharacter fontCharacter549 = new fontCharacter(); fontCharacter549.unicode = 'プ'; fontCharacter549.x = 234;
        fontCharacter549.y = 60;
        fontCharacter549.width = 53;
        fontCharacter549.height = 56;
        fontCharacter549.offsetX = 3;
        fontCharacter549.offsetY = 10;
        fontCharacter549.advanceX = 56;
        // Katakana be: covers x 594 to 647 and y 900 to 941; 'ペ' shares its width, height and
        // offsets.
        fontCharacter fontCharacter552 = new fontCharacter(); fontCharacter552.unicode = 'ベ'; fontCharacter552.x = 594;
        fontCharacter552.y = 900;
        fontCharacter552.width = 54;
        fontCharacter552.height = 42;
        fontCharacter552.offsetX = 1;
        fontCharacter552.offsetY = 19;
        fontCharacter552.advanceX = 56;
        // Katakana pe: covers x 652 to 705 and y 899 to 940, the same numbers as 'ベ' apart from
        // position.
        fontCharacter fontCharacter555 = new fontCharacter(); fontCharacter555.unicode = 'ペ'; fontCharacter555.x = 652;
        fontCharacter555.y = 899;
        fontCharacter555.width = 54;
        fontCharacter555.height = 42;
        fontCharacter555.offsetX = 1;
        fontCharacter555.offsetY = 19;
        fontCharacter555.advanceX = 56;
        // Katakana ho: covers x 0 to 50 and y 640 to 690; offsetY 14 plus height 51 gives 65.
        fontCharacter fontCharacter558 = new fontCharacter(); fontCharacter558.unicode = 'ホ'; fontCharacter558.x = 0;
        fontCharacter558.y = 640;
        fontCharacter558.width = 51;
        fontCharacter558.height = 51;
        fontCharacter558.offsetX = 2;
        fontCharacter558.offsetY = 14;
        fontCharacter558.advanceX = 56;
        // Katakana bo: covers x 55 to 105 and y 471 to 523; offsetY 12 plus height 53 gives 65.
        fontCharacter fontCharacter561 = new fontCharacter(); fontCharacter561.unicode = 'ボ'; fontCharacter561.x = 55;
        fontCharacter561.y = 471;
        fontCharacter561.width = 51;
        fontCharacter561.height = 53;
        fontCharacter561.offsetX = 2;
        fontCharacter561.offsetY = 12;
        fontCharacter561.advanceX = 56;
        // Katakana po: covers x 504 to 554 and y 238 to 292; offsetY 10 plus height 55 gives 65.
        fontCharacter fontCharacter564 = new fontCharacter(); fontCharacter564.unicode = 'ポ'; fontCharacter564.x = 504;
        fontCharacter564.y = 238;
        fontCharacter564.width = 51;
        fontCharacter564.height = 55;
        fontCharacter564.offsetX = 2;
        fontCharacter564.offsetY = 10;
        fontCharacter564.advanceX = 56;
        // Katakana ma: covers x 501 to 548 and y 801 to 846; offsetX 4 plus width 48 gives 52.
        fontCharacter fontCharacter567 = new fontCharacter(); fontCharacter567.unicode = 'マ'; fontCharacter567.x = 501;
        fontCharacter567.y = 801;
        fontCharacter567.width = 48;
        fontCharacter567.height = 46;
        fontCharacter567.offsetX = 4;
        fontCharacter567.offsetY = 17;
        fontCharacter567.advanceX = 56;
        // Katakana mi: covers x 162 to 210 and y 695 to 744; offsetY 15 plus height 50 gives 65.
        fontCharacter fontCharacter570 = new fontCharacter(); fontCharacter570.unicode = 'ミ'; fontCharacter570.x = 162;
        fontCharacter570.y = 695;
        fontCharacter570.width = 49;
        fontCharacter570.height = 50;
        fontCharacter570.offsetX = 3;
        fontCharacter570.offsetY = 15;
        fontCharacter570.advanceX = 56;
        // Katakana mu: covers x 716 to 768 and y 637 to 686; offsetX 2 plus width 53 gives 55.
        fontCharacter fontCharacter573 = new fontCharacter(); fontCharacter573.unicode = 'ム'; fontCharacter573.x = 716;
        fontCharacter573.y = 637;
        fontCharacter573.width = 53;
        fontCharacter573.height = 50;
        fontCharacter573.offsetX = 2;
        fontCharacter573.offsetY = 13;
        fontCharacter573.advanceX = 56;
        // Katakana me: covers x 514 to 558 and y 638 to 688; offsetX 4 plus width 45 gives 49.
        fontCharacter fontCharacter576 = new fontCharacter(); fontCharacter576.unicode = 'メ'; fontCharacter576.x = 514;
        fontCharacter576.y = 638;
        fontCharacter576.width = 45;
        fontCharacter576.height = 51;
        fontCharacter576.offsetX = 4;
        fontCharacter576.offsetY = 13;
        fontCharacter576.advanceX = 56;
        // Katakana mo: covers x 134 to 185 and y 802 to 848; offsetY 16 plus height 47 gives 63.
        fontCharacter fontCharacter579 = new fontCharacter(); fontCharacter579.unicode = 'モ'; fontCharacter579.x = 134;
        fontCharacter579.y = 802;
        fontCharacter579.width = 52;
        fontCharacter579.height = 47;
        fontCharacter579.offsetX = 2;
        fontCharacter579.offsetY = 16;
        fontCharacter579.advanceX = 56;
        // Small katakana ya: covers x 726 to 763 and y 898 to 938; offsetX 9 plus width 38 gives
        // 47.
        fontCharacter fontCharacter582 = new fontCharacter(); fontCharacter582.unicode = 'ャ'; fontCharacter582.x = 726;
        fontCharacter582.y = 898;
        fontCharacter582.width = 38;
        fontCharacter582.height = 41;
        fontCharacter582.offsetX = 9;
        fontCharacter582.offsetY = 19;
        fontCharacter582.advanceX = 56;
        // Small katakana yu: covers x 125 to 164 and y 953 to 987, the same height and offsets as
        // 'ェ'.
        fontCharacter fontCharacter585 = new fontCharacter(); fontCharacter585.unicode = 'ュ'; fontCharacter585.x = 125;
        fontCharacter585.y = 953;
        fontCharacter585.width = 40;
        fontCharacter585.height = 35;
        fontCharacter585.offsetX = 8;
        fontCharacter585.offsetY = 22;
        fontCharacter585.advanceX = 56;
        // Small katakana yo: covers x 41 to 76 and y 953 to 988; offsetY 22 plus height 36 gives
        // 58.
        fontCharacter fontCharacter588 = new fontCharacter(); fontCharacter588.unicode = 'ョ'; fontCharacter588.x = 41;
        fontCharacter588.y = 953;
        fontCharacter588.width = 36;
        fontCharacter588.height = 36;
        fontCharacter588.offsetX = 9;
        fontCharacter588.offsetY = 22;
        fontCharacter588.advanceX = 56;
        // Katakana ra: covers x 478 to 525 and y 694 to 743; offsetY 16 plus height 50 gives 66.
        fontCharacter fontCharacter591 = new fontCharacter(); fontCharacter591.unicode = 'ラ'; fontCharacter591.x = 478;
        fontCharacter591.y = 694;
        fontCharacter591.width = 48;
        fontCharacter591.height = 50;
        fontCharacter591.offsetX = 3;
        fontCharacter591.offsetY = 16;
        fontCharacter591.advanceX = 56;
        // Katakana ri: covers x 624 to 661 and y 693 to 742; offsetX 9 plus width 38 gives 47.
        fontCharacter fontCharacter594 = new fontCharacter(); fontCharacter594.unicode = 'リ'; fontCharacter594.x = 624;
        fontCharacter594.y = 693;
        fontCharacter594.width = 38;
        fontCharacter594.height = 50;
        fontCharacter594.offsetX = 9;
        fontCharacter594.offsetY = 15;
        fontCharacter594.advanceX = 56;
        // Katakana ru: covers x 734 to 787 and y 582 to 632; offsetX 1 plus width 54 gives 55.
        fontCharacter fontCharacter597 = new fontCharacter(); fontCharacter597.unicode = 'ル'; fontCharacter597.x = 734;
        fontCharacter597.y = 582;
        fontCharacter597.width = 54;
        fontCharacter597.height = 51;
        fontCharacter597.offsetX = 1;
        fontCharacter597.offsetY = 13;
        fontCharacter597.advanceX = 56;
        // Katakana re: covers x 563 to 606 and y 638 to 688; offsetX 9 plus width 44 gives 53.
        fontCharacter fontCharacter600 = new fontCharacter(); fontCharacter600.unicode = 'レ'; fontCharacter600.x = 563;
        fontCharacter600.y = 638;
        fontCharacter600.width = 44;
        fontCharacter600.height = 51;
        fontCharacter600.offsetX = 9;
        fontCharacter600.offsetY = 13;
        fontCharacter600.advanceX = 56;
        // Katakana ro: covers x 344 to 388 and y 802 to 848; offsetY 17 plus height 47 gives 64.
        fontCharacter fontCharacter603 = new fontCharacter(); fontCharacter603.unicode = 'ロ'; fontCharacter603.x = 344;
        fontCharacter603.y = 802;
        fontCharacter603.width = 45;
        fontCharacter603.height = 47;
        fontCharacter603.offsetX = 5;
        fontCharacter603.offsetY = 17;
        fontCharacter603.advanceX = 56;
        // Katakana wa: covers x 876 to 922 and y 744 to 791; offsetX 5 plus width 47 gives 52.
        fontCharacter fontCharacter606 = new fontCharacter(); fontCharacter606.unicode = 'ワ'; fontCharacter606.x = 876;
        fontCharacter606.y = 744;
        fontCharacter606.width = 47;
        fontCharacter606.height = 48;
        fontCharacter606.offsetX = 5;
        fontCharacter606.offsetY = 17;
        fontCharacter606.advanceX = 56;
        // Katakana n, the last katakana letter: covers x 926 to 974 and y 689 to 737; offsetX 4
        // plus width 49 gives 53.
        fontCharacter fontCharacter609 = new fontCharacter(); fontCharacter609.unicode = 'ン'; fontCharacter609.x = 926;
        fontCharacter609.y = 689;
        fontCharacter609.width = 49;
        fontCharacter609.height = 49;
        fontCharacter609.offsetX = 4;
        fontCharacter609.offsetY = 15;
        fontCharacter609.advanceX = 56;
        // Middle dot: a 14 by 14 rectangle covering x 836 to 849 and y 938 to 951. offsetX 7 plus
        // width 14 gives 21, far from the 56 advance.
        fontCharacter fontCharacter612 = new fontCharacter(); fontCharacter612.unicode = '・'; fontCharacter612.x = 836;
        fontCharacter612.y = 938;
        fontCharacter612.width = 14;
        fontCharacter612.height = 14;
        fontCharacter612.offsetX = 7;
        fontCharacter612.offsetY = 31;
        fontCharacter612.advanceX = 56;
        // Prolonged sound mark: covers x 873 to 924 and y 938 to 948. It shares offsetY 33 with
        // the kanji '一' next, but is 4 wider and 1 taller with offsetX 2 against 4.
        fontCharacter fontCharacter615 = new fontCharacter(); fontCharacter615.unicode = 'ー'; fontCharacter615.x = 873;
        fontCharacter615.y = 938;
        fontCharacter615.width = 52;
        fontCharacter615.height = 11;
        fontCharacter615.offsetX = 2;
        fontCharacter615.offsetY = 33;
        fontCharacter615.advanceX = 56;
        // Kanji one: covers x 0 to 47 and y 996 to 1005, the lowest rectangle in the texture,
        // ending 18 rows above the 1024 limit. It is the first kanji; the kanji follow in rising
        // code-point order.
        fontCharacter fontCharacter618 = new fontCharacter(); fontCharacter618.unicode = '一'; fontCharacter618.x = 0;
        fontCharacter618.y = 996;
        fontCharacter618.width = 48;
        fontCharacter618.height = 10;
        fontCharacter618.offsetX = 4;
        fontCharacter618.offsetY = 33;
        fontCharacter618.advanceX = 56;
        // Kanji: covers x 763 to 813 and y 691 to 739; offsetX 3 plus width 51 gives 54.
        fontCharacter fontCharacter621 = new fontCharacter(); fontCharacter621.unicode = '上'; fontCharacter621.x = 763;
        fontCharacter621.y = 691;
        fontCharacter621.width = 51;
        fontCharacter621.height = 49;
        fontCharacter621.offsetX = 3;
        fontCharacter621.offsetY = 12;
        fontCharacter621.advanceX = 56;
        // Kanji: covers x 114 to 166 and y 528 to 579; offsetY 14 plus height 52 gives 66.
        fontCharacter fontCharacter624 = new fontCharacter(); fontCharacter624.unicode = '不'; fontCharacter624.x = 114;
        fontCharacter624.y = 528;
        fontCharacter624.width = 53;
        fontCharacter624.height = 52;
        fontCharacter624.offsetX = 2;
        fontCharacter624.offsetY = 14;
        fontCharacter624.advanceX = 56;
        // Kanji: covers x 614 to 659 and y 238 to 292; offsetX 5 plus width 46 gives 51.
        fontCharacter fontCharacter627 = new fontCharacter(); fontCharacter627.unicode = '中'; fontCharacter627.x = 614;
        fontCharacter627.y = 238;
        fontCharacter627.width = 46;
        fontCharacter627.height = 55;
        fontCharacter627.offsetX = 5;
        fontCharacter627.offsetY = 11;
        fontCharacter627.advanceX = 56;
        // Kanji: covers x 0 to 56 and y 121 to 175. Width 57 with offsetX 0 is one more than
        // advanceX 56; several kanji share this 57 width.
        fontCharacter fontCharacter630 = new fontCharacter(); fontCharacter630.unicode = '今'; fontCharacter630.x = 0;
        fontCharacter630.y = 121;
        fontCharacter630.width = 57;
        fontCharacter630.height = 55;
        fontCharacter630.offsetX = 0;
        fontCharacter630.offsetY = 11;
        fontCharacter630.advanceX = 56;
        // Kanji: covers x 231 to 287 and y 0 to 55, 57 wide like the one before, with offsetY 10
        // plus height 56 giving 66.
        fontCharacter fontCharacter633 = new fontCharacter(); fontCharacter633.unicode = '他'; fontCharacter633.x = 231;
        fontCharacter633.y = 0;
        fontCharacter633.width = 57;
        fontCharacter633.height = 56;
        fontCharacter633.offsetX = 0;
        fontCharacter633.offsetY = 10;
        fontCharacter633.advanceX = 56;
        fontCharacter fontCharacter636 = new fontCharacter(); fontCharacter636.unicode = '以'; fontCharacter636.x = 711;
        fontCharacter636.y = 413;
        fontCharacter636.width = 54;
        fontCharacter636.height = 53;
        fontCharacter636.offsetX = 1;
        fontCharacter636.offsetY = 12;
        fontCharacter636.advanceX = 56;
        fontCharacter fontCharacter639 = new fontCharacter(); fontCharacter639.unicode = '何'; fontCharacter639.x = 61;
        fontCharacter639.y = 121;
        fontCharacter639.width = 57;
        fontCharacter639.height = 55;
        fontCharacter639.offsetX = 0;
        fontCharacter639.offsetY = 11;
        fontCharacter639.advanceX = 56;
        // Kanji: covers x 715 to 770 and y 0 to 55; width 56 and offsetX 0 fill the advance
        // exactly.
        fontCharacter fontCharacter642 = new fontCharacter(); fontCharacter642.unicode = '作'; fontCharacter642.x = 715;
        fontCharacter642.y = 0;
        fontCharacter642.width = 56;
        fontCharacter642.height = 56;
        fontCharacter642.offsetX = 0;
        fontCharacter642.offsetY = 10;
        fontCharacter642.advanceX = 56;
        fontCharacter fontCharacter645 = new fontCharacter(); fontCharacter645.unicode = '使'; fontCharacter645.x = 687;
        fontCharacter645.y = 60;
        fontCharacter645.width = 57;
        fontCharacter645.height = 55;
        fontCharacter645.offsetX = 0;
        fontCharacter645.offsetY = 11;
        fontCharacter645.advanceX = 56;
        fontCharacter fontCharacter648 = new fontCharacter(); fontCharacter648.unicode = '供'; fontCharacter648.x = 775;
        fontCharacter648.y = 0;
        fontCharacter648.width = 56;
        fontCharacter648.height = 56;
        fontCharacter648.offsetX = 0;
        fontCharacter648.offsetY = 10;
        fontCharacter648.advanceX = 56;
        fontCharacter fontCharacter651 = new fontCharacter(); fontCharacter651.unicode = '価'; fontCharacter651.x = 236;
        fontCharacter651.y = 180;
        fontCharacter651.width = 55;
        fontCharacter651.height = 55;
        fontCharacter651.offsetX = 0;
        fontCharacter651.offsetY = 11;
        fontCharacter651.advanceX = 56;
        fontCharacter fontCharacter654 = new fontCharacter(); fontCharacter654.unicode = '保'; fontCharacter654.x = 931;
        fontCharacter654.y = 60;
        fontCharacter654.width = 57;
        fontCharacter654.height = 55;
        fontCharacter654.offsetX = 0;
        fontCharacter654.offsetY = 11;
        fontCharacter654.advanceX = 56;
        fontCharacter fontCharacter657 = new fontCharacter(); fontCharacter657.unicode = '側'; fontCharacter657.x = 878;
        fontCharacter657.y = 178;
        fontCharacter657.width = 53;
        fontCharacter657.height = 55;
        fontCharacter657.offsetX = 0;
        fontCharacter657.offsetY = 11;
        fontCharacter657.advanceX = 56;
        // Kanji: covers x 659 to 711 and y 637 to 686; offsetX 2 plus width 53 gives 55.
        fontCharacter fontCharacter660 = new fontCharacter(); fontCharacter660.unicode = '入'; fontCharacter660.x = 659;
        fontCharacter660.y = 637;
        fontCharacter660.width = 53;
        fontCharacter660.height = 50;
        fontCharacter660.offsetX = 2;
        fontCharacter660.offsetY = 14;
        fontCharacter660.advanceX = 56;
        fontCharacter fontCharacter663 = new fontCharacter(); fontCharacter663.unicode = '全'; fontCharacter663.x = 501;
        fontCharacter663.y = 583;
        fontCharacter663.width = 55;
        fontCharacter663.height = 51;
        fontCharacter663.offsetX = 0;
        fontCharacter663.offsetY = 12;
        fontCharacter663.advanceX = 56;
        fontCharacter fontCharacter666 = new fontCharacter(); fontCharacter666.unicode = '写'; fontCharacter666.x = 57;
        fontCharacter666.y = 528;
        fontCharacter666.width = 53;
        fontCharacter666.height = 52;
        fontCharacter666.offsetX = 1;
        fontCharacter666.offsetY = 14;
        fontCharacter666.advanceX = 56;
        fontCharacter fontCharacter669 = new fontCharacter(); fontCharacter669.unicode = '分'; fontCharacter669.x = 0;
        fontCharacter669.y = 528;
        fontCharacter669.width = 53;
        fontCharacter669.height = 52;
        fontCharacter669.offsetX = 1;
        fontCharacter669.offsetY = 14;
        fontCharacter669.advanceX = 56;
        fontCharacter fontCharacter672 = new fontCharacter(); fontCharacter672.unicode = '初'; fontCharacter672.x = 518;
        fontCharacter672.y = 355;
        fontCharacter672.width = 53;
        fontCharacter672.height = 54;
        fontCharacter672.offsetX = 0;
        fontCharacter672.offsetY = 12;
        fontCharacter672.advanceX = 56;
        fontCharacter fontCharacter675 = new fontCharacter(); fontCharacter675.unicode = '利'; fontCharacter675.x = 935;
        fontCharacter675.y = 178;
        fontCharacter675.width = 53;
        fontCharacter675.height = 55;
        fontCharacter675.offsetX = 1;
        fontCharacter675.offsetY = 11;
        fontCharacter675.advanceX = 56;
        fontCharacter fontCharacter678 = new fontCharacter(); fontCharacter678.unicode = '制'; fontCharacter678.x = 449;
        fontCharacter678.y = 238;
        fontCharacter678.width = 51;
        fontCharacter678.height = 55;
        fontCharacter678.offsetX = 2;
        fontCharacter678.offsetY = 11;
        fontCharacter678.advanceX = 56;
        fontCharacter fontCharacter681 = new fontCharacter(); fontCharacter681.unicode = '前'; fontCharacter681.x = 347;
        fontCharacter681.y = 60;
        fontCharacter681.width = 52;
        fontCharacter681.height = 56;
        fontCharacter681.offsetX = 2;
        fontCharacter681.offsetY = 10;
        fontCharacter681.advanceX = 56;
        fontCharacter fontCharacter684 = new fontCharacter(); fontCharacter684.unicode = '加'; fontCharacter684.x = 113;
        fontCharacter684.y = 239;
        fontCharacter684.width = 52;
        fontCharacter684.height = 55;
        fontCharacter684.offsetX = 1;
        fontCharacter684.offsetY = 11;
        fontCharacter684.advanceX = 56;
        fontCharacter fontCharacter687 = new fontCharacter(); fontCharacter687.unicode = '励'; fontCharacter687.x = 632;
        fontCharacter687.y = 355;
        fontCharacter687.width = 53;
        fontCharacter687.height = 54;
        fontCharacter687.offsetX = 0;
        fontCharacter687.offsetY = 11;
        fontCharacter687.advanceX = 56;
        fontCharacter fontCharacter690 = new fontCharacter(); fontCharacter690.unicode = '動'; fontCharacter690.x = 0;
        fontCharacter690.y = 239;
        fontCharacter690.width = 53;
        fontCharacter690.height = 55;
        fontCharacter690.offsetX = 1;
        fontCharacter690.offsetY = 11;
        fontCharacter690.advanceX = 56;
        // Kanji: covers x 108 to 157 and y 695 to 744; offsetY 16 plus height 50 gives 66.
        fontCharacter fontCharacter693 = new fontCharacter(); fontCharacter693.unicode = '匹'; fontCharacter693.x = 108;
        fontCharacter693.y = 695;
        fontCharacter693.width = 50;
        fontCharacter693.height = 50;
        fontCharacter693.offsetX = 5;
        fontCharacter693.offsetY = 16;
        fontCharacter693.advanceX = 56;
        fontCharacter fontCharacter696 = new fontCharacter(); fontCharacter696.unicode = '原'; fontCharacter696.x = 595;
        fontCharacter696.y = 413;
        fontCharacter696.width = 54;
        fontCharacter696.height = 53;
        fontCharacter696.offsetX = 1;
        fontCharacter696.offsetY = 13;
        fontCharacter696.advanceX = 56;
        fontCharacter fontCharacter699 = new fontCharacter(); fontCharacter699.unicode = '去'; fontCharacter699.x = 745;
        fontCharacter699.y = 353;
        fontCharacter699.width = 52;
        fontCharacter699.height = 54;
        fontCharacter699.offsetX = 2;
        fontCharacter699.offsetY = 11;
        fontCharacter699.advanceX = 56;
        // Kanji: covers x 571 to 626 and y 470 to 521. The next entry has the same width and
        // height with offsetY 14 instead of 12.
        fontCharacter fontCharacter702 = new fontCharacter(); fontCharacter702.unicode = '収'; fontCharacter702.x = 571;
        fontCharacter702.y = 470;
        fontCharacter702.width = 56;
        fontCharacter702.height = 52;
        fontCharacter702.offsetX = 0;
        fontCharacter702.offsetY = 12;
        fontCharacter702.advanceX = 56;
        // Kanji: covers x 631 to 686 and y 470 to 521, 5 pixels right of the previous one in the
        // same row.
        fontCharacter fontCharacter705 = new fontCharacter(); fontCharacter705.unicode = '取'; fontCharacter705.x = 631;
        fontCharacter705.y = 470;
        fontCharacter705.width = 56;
        fontCharacter705.height = 52;
        fontCharacter705.offsetX = 0;
        fontCharacter705.offsetY = 14;
        fontCharacter705.advanceX = 56;
        fontCharacter fontCharacter708 = new fontCharacter(); fontCharacter708.unicode = '可'; fontCharacter708.x = 673;
        fontCharacter708.y = 526;
        fontCharacter708.width = 51;
        fontCharacter708.height = 52;
        fontCharacter708.offsetX = 3;
        fontCharacter708.offsetY = 14;
        fontCharacter708.advanceX = 56;
        fontCharacter fontCharacter711 = new fontCharacter(); fontCharacter711.unicode = '合'; fontCharacter711.x = 535;
        fontCharacter711.y = 0;
        fontCharacter711.width = 56;
        fontCharacter711.height = 56;
        fontCharacter711.offsetX = 0;
        fontCharacter711.offsetY = 10;
        fontCharacter711.advanceX = 56;
        fontCharacter fontCharacter714 = new fontCharacter(); fontCharacter714.unicode = '同'; fontCharacter714.x = 164;
        fontCharacter714.y = 471;
        fontCharacter714.width = 48;
        fontCharacter714.height = 53;
        fontCharacter714.offsetX = 4;
        fontCharacter714.offsetY = 13;
        fontCharacter714.advanceX = 56;
        fontCharacter fontCharacter717 = new fontCharacter(); fontCharacter717.unicode = '向'; fontCharacter717.x = 664;
        fontCharacter717.y = 237;
        fontCharacter717.width = 46;
        fontCharacter717.height = 55;
        fontCharacter717.offsetX = 5;
        fontCharacter717.offsetY = 11;
        fontCharacter717.advanceX = 56;
        fontCharacter fontCharacter720 = new fontCharacter(); fontCharacter720.unicode = '周'; fontCharacter720.x = 397;
        fontCharacter720.y = 528;
        fontCharacter720.width = 52;
        fontCharacter720.height = 52;
        fontCharacter720.offsetX = 0;
        fontCharacter720.offsetY = 14;
        fontCharacter720.advanceX = 56;
        fontCharacter fontCharacter723 = new fontCharacter(); fontCharacter723.unicode = '問'; fontCharacter723.x = 941;
        fontCharacter723.y = 524;
        fontCharacter723.width = 48;
        fontCharacter723.height = 52;
        fontCharacter723.offsetX = 4;
        fontCharacter723.offsetY = 14;
        fontCharacter723.advanceX = 56;
        // Kanji: covers x 464 to 509 and y 748 to 796; offsetX 5 plus width 46 gives 51.
        fontCharacter fontCharacter726 = new fontCharacter(); fontCharacter726.unicode = '回'; fontCharacter726.x = 464;
        fontCharacter726.y = 748;
        fontCharacter726.width = 46;
        fontCharacter726.height = 49;
        fontCharacter726.offsetX = 5;
        fontCharacter726.offsetY = 15;
        fontCharacter726.advanceX = 56;
        fontCharacter fontCharacter729 = new fontCharacter(); fontCharacter729.unicode = '因'; fontCharacter729.x = 369;
        fontCharacter729.y = 471;
        fontCharacter729.width = 46;
        fontCharacter729.height = 53;
        fontCharacter729.offsetX = 5;
        fontCharacter729.offsetY = 13;
        fontCharacter729.advanceX = 56;
        fontCharacter fontCharacter732 = new fontCharacter(); fontCharacter732.unicode = '場'; fontCharacter732.x = 870;
        fontCharacter732.y = 468;
        fontCharacter732.width = 55;
        fontCharacter732.height = 52;
        fontCharacter732.offsetX = 0;
        fontCharacter732.offsetY = 13;
        fontCharacter732.advanceX = 56;
        fontCharacter fontCharacter735 = new fontCharacter(); fontCharacter735.unicode = '変'; fontCharacter735.x = 472;
        fontCharacter735.y = 179;
        fontCharacter735.width = 55;
        fontCharacter735.height = 55;
        fontCharacter735.offsetX = 1;
        fontCharacter735.offsetY = 11;
        fontCharacter735.advanceX = 56;
        fontCharacter fontCharacter738 = new fontCharacter(); fontCharacter738.unicode = '大'; fontCharacter738.x = 404;
        fontCharacter738.y = 355;
        fontCharacter738.width = 53;
        fontCharacter738.height = 54;
        fontCharacter738.offsetX = 2;
        fontCharacter738.offsetY = 11;
        fontCharacter738.advanceX = 56;
        fontCharacter fontCharacter741 = new fontCharacter(); fontCharacter741.unicode = '失'; fontCharacter741.x = 169;
        fontCharacter741.y = 239;
        fontCharacter741.width = 52;
        fontCharacter741.height = 55;
        fontCharacter741.offsetX = 3;
        fontCharacter741.offsetY = 11;
        fontCharacter741.advanceX = 56;
        fontCharacter fontCharacter744 = new fontCharacter(); fontCharacter744.unicode = '子'; fontCharacter744.x = 453;
        fontCharacter744.y = 527;
        fontCharacter744.width = 51;
        fontCharacter744.height = 52;
        fontCharacter744.offsetX = 3;
        fontCharacter744.offsetY = 13;
        fontCharacter744.advanceX = 56;
        fontCharacter fontCharacter747 = new fontCharacter(); fontCharacter747.unicode = '完'; fontCharacter747.x = 763;
        fontCharacter747.y = 178;
        fontCharacter747.width = 54;
        fontCharacter747.height = 55;
        fontCharacter747.offsetX = 1;
        fontCharacter747.offsetY = 10;
        fontCharacter747.advanceX = 56;
        fontCharacter fontCharacter750 = new fontCharacter(); fontCharacter750.unicode = '実'; fontCharacter750.x = 120;
        fontCharacter750.y = 298;
        fontCharacter750.width = 56;
        fontCharacter750.height = 54;
        fontCharacter750.offsetX = 1;
        fontCharacter750.offsetY = 11;
        fontCharacter750.advanceX = 56;
        fontCharacter fontCharacter753 = new fontCharacter(); fontCharacter753.unicode = '容'; fontCharacter753.x = 122;
        fontCharacter753.y = 121;
        fontCharacter753.width = 56;
        fontCharacter753.height = 55;
        fontCharacter753.offsetX = 0;
        fontCharacter753.offsetY = 11;
        fontCharacter753.advanceX = 56;
        fontCharacter fontCharacter756 = new fontCharacter(); fontCharacter756.unicode = '寄'; fontCharacter756.x = 290;
        fontCharacter756.y = 356;
        fontCharacter756.width = 53;
        fontCharacter756.height = 54;
        fontCharacter756.offsetX = 2;
        fontCharacter756.offsetY = 11;
        fontCharacter756.advanceX = 56;
        fontCharacter fontCharacter759 = new fontCharacter(); fontCharacter759.unicode = '度'; fontCharacter759.x = 480;
        fontCharacter759.y = 297;
        fontCharacter759.width = 56;
        fontCharacter759.height = 54;
        fontCharacter759.offsetX = 0;
        fontCharacter759.offsetY = 12;
        fontCharacter759.advanceX = 56;
        // Kanji: covers x 856 to 899 and y 353 to 406; offsetX 5 plus width 44 gives 49.
        fontCharacter fontCharacter762 = new fontCharacter(); fontCharacter762.unicode = '引'; fontCharacter762.x = 856;
        fontCharacter762.y = 353;
        fontCharacter762.width = 44;
        fontCharacter762.height = 54;
        fontCharacter762.offsetX = 5;
        fontCharacter762.offsetY = 11;
        fontCharacter762.advanceX = 56;
        fontCharacter fontCharacter765 = new fontCharacter(); fontCharacter765.unicode = '張'; fontCharacter765.x = 300;
        fontCharacter765.y = 414;
        fontCharacter765.width = 55;
        fontCharacter765.height = 53;
        fontCharacter765.offsetX = 1;
        fontCharacter765.offsetY = 13;
        fontCharacter765.advanceX = 56;
        fontCharacter fontCharacter768 = new fontCharacter(); fontCharacter768.unicode = '後'; fontCharacter768.x = 475;
        fontCharacter768.y = 0;
        fontCharacter768.width = 56;
        fontCharacter768.height = 56;
        fontCharacter768.offsetX = 0;
        fontCharacter768.offsetY = 10;
        fontCharacter768.advanceX = 56;
        fontCharacter fontCharacter771 = new fontCharacter(); fontCharacter771.unicode = '得'; fontCharacter771.x = 841;
        fontCharacter771.y = 119;
        fontCharacter771.width = 55;
        fontCharacter771.height = 55;
        fontCharacter771.offsetX = 0;
        fontCharacter771.offsetY = 11;
        fontCharacter771.advanceX = 56;
        fontCharacter fontCharacter774 = new fontCharacter(); fontCharacter774.unicode = '復'; fontCharacter774.x = 655;
        fontCharacter774.y = 0;
        fontCharacter774.width = 56;
        fontCharacter774.height = 56;
        fontCharacter774.offsetX = 0;
        fontCharacter774.offsetY = 10;
        fontCharacter774.advanceX = 56;
        fontCharacter fontCharacter777 = new fontCharacter(); fontCharacter777.unicode = '慎'; fontCharacter777.x = 542;
        fontCharacter777.y = 120;
        fontCharacter777.width = 56;
        fontCharacter777.height = 55;
        fontCharacter777.offsetX = 0;
        fontCharacter777.offsetY = 11;
        fontCharacter777.advanceX = 56;
        fontCharacter fontCharacter780 = new fontCharacter(); fontCharacter780.unicode = '成'; fontCharacter780.x = 177;
        fontCharacter780.y = 180;
        fontCharacter780.width = 55;
        fontCharacter780.height = 55;
        fontCharacter780.offsetX = 0;
        fontCharacter780.offsetY = 11;
        fontCharacter780.advanceX = 56;
        fontCharacter fontCharacter783 = new fontCharacter(); fontCharacter783.unicode = '戻'; fontCharacter783.x = 180;
        fontCharacter783.y = 414;
        fontCharacter783.width = 56;
        fontCharacter783.height = 53;
        fontCharacter783.offsetX = 0;
        fontCharacter783.offsetY = 13;
        fontCharacter783.advanceX = 56;
        fontCharacter fontCharacter786 = new fontCharacter(); fontCharacter786.unicode = '手'; fontCharacter786.x = 559;
        fontCharacter786.y = 238;
        fontCharacter786.width = 51;
        fontCharacter786.height = 55;
        fontCharacter786.offsetX = 2;
        fontCharacter786.offsetY = 11;
        fontCharacter786.advanceX = 56;
        fontCharacter fontCharacter789 = new fontCharacter(); fontCharacter789.unicode = '抜'; fontCharacter789.x = 59;
        fontCharacter789.y = 61;
        fontCharacter789.width = 55;
        fontCharacter789.height = 56;
        fontCharacter789.offsetX = 1;
        fontCharacter789.offsetY = 11;
        fontCharacter789.advanceX = 56;
        fontCharacter fontCharacter792 = new fontCharacter(); fontCharacter792.unicode = '択'; fontCharacter792.x = 420;
        fontCharacter792.y = 297;
        fontCharacter792.width = 56;
        fontCharacter792.height = 54;
        fontCharacter792.offsetX = 0;
        fontCharacter792.offsetY = 11;
        fontCharacter792.advanceX = 56;
        fontCharacter fontCharacter795 = new fontCharacter(); fontCharacter795.unicode = '拾'; fontCharacter795.x = 602;
        fontCharacter795.y = 119;
        fontCharacter795.width = 56;
        fontCharacter795.height = 55;
        fontCharacter795.offsetX = 0;
        fontCharacter795.offsetY = 10;
        fontCharacter795.advanceX = 56;
        fontCharacter fontCharacter798 = new fontCharacter(); fontCharacter798.unicode = '持'; fontCharacter798.x = 354;
        fontCharacter798.y = 179;
        fontCharacter798.width = 55;
        fontCharacter798.height = 55;
        fontCharacter798.offsetX = 0;
        fontCharacter798.offsetY = 11;
        fontCharacter798.advanceX = 56;
        fontCharacter fontCharacter801 = new fontCharacter(); fontCharacter801.unicode = '指'; fontCharacter801.x = 705;
        fontCharacter801.y = 178;
        fontCharacter801.width = 54;
        fontCharacter801.height = 55;
        fontCharacter801.offsetX = 0;
        fontCharacter801.offsetY = 11;
        fontCharacter801.advanceX = 56;
        fontCharacter fontCharacter804 = new fontCharacter(); fontCharacter804.unicode = '探'; fontCharacter804.x = 897;
        fontCharacter804.y = 237;
        fontCharacter804.width = 57;
        fontCharacter804.height = 54;
        fontCharacter804.offsetX = 0;
        fontCharacter804.offsetY = 12;
        fontCharacter804.advanceX = 56;
        fontCharacter fontCharacter807 = new fontCharacter(); fontCharacter807.unicode = '操'; fontCharacter807.x = 242;
        fontCharacter807.y = 120;
        fontCharacter807.width = 56;
        fontCharacter807.height = 55;
        fontCharacter807.offsetX = 0;
        fontCharacter807.offsetY = 11;
        fontCharacter807.advanceX = 56;
        fontCharacter fontCharacter810 = new fontCharacter(); fontCharacter810.unicode = '敗'; fontCharacter810.x = 954;
        fontCharacter810.y = 0;
        fontCharacter810.width = 55;
        fontCharacter810.height = 56;
        fontCharacter810.offsetX = 1;
        fontCharacter810.offsetY = 11;
        fontCharacter810.advanceX = 56;
        fontCharacter fontCharacter813 = new fontCharacter(); fontCharacter813.unicode = '教'; fontCharacter813.x = 182;
        fontCharacter813.y = 121;
        fontCharacter813.width = 56;
        fontCharacter813.height = 55;
        fontCharacter813.offsetX = 0;
        fontCharacter813.offsetY = 11;
        fontCharacter813.advanceX = 56;
        fontCharacter fontCharacter816 = new fontCharacter(); fontCharacter816.unicode = '数'; fontCharacter816.x = 0;
        fontCharacter816.y = 298;
        fontCharacter816.width = 56;
        fontCharacter816.height = 54;
        fontCharacter816.offsetX = 0;
        fontCharacter816.offsetY = 12;
        fontCharacter816.advanceX = 56;
        fontCharacter fontCharacter819 = new fontCharacter(); fontCharacter819.unicode = '断'; fontCharacter819.x = 281;
        fontCharacter819.y = 239;
        fontCharacter819.width = 52;
        fontCharacter819.height = 55;
        fontCharacter819.offsetX = 3;
        fontCharacter819.offsetY = 11;
        fontCharacter819.advanceX = 56;
        fontCharacter fontCharacter822 = new fontCharacter(); fontCharacter822.unicode = '新'; fontCharacter822.x = 782;
        fontCharacter822.y = 119;
        fontCharacter822.width = 55;
        fontCharacter822.height = 55;
        fontCharacter822.offsetX = 1;
        fontCharacter822.offsetY = 11;
        fontCharacter822.advanceX = 56;
        fontCharacter fontCharacter825 = new fontCharacter(); fontCharacter825.unicode = '方'; fontCharacter825.x = 837;
        fontCharacter825.y = 295;
        fontCharacter825.width = 55;
        fontCharacter825.height = 54;
        fontCharacter825.offsetX = 1;
        fontCharacter825.offsetY = 12;
        fontCharacter825.advanceX = 56;
        // Kanji: covers x 94 to 129 and y 802 to 849. It is only 36 wide, so offsetX 11 is used;
        // 11 plus 36 gives 47.
        fontCharacter fontCharacter828 = new fontCharacter(); fontCharacter828.unicode = '日'; fontCharacter828.x = 94;
        fontCharacter828.y = 802;
        fontCharacter828.width = 36;
        fontCharacter828.height = 48;
        fontCharacter828.offsetX = 11;
        fontCharacter828.offsetY = 16;
        fontCharacter828.advanceX = 56;
        fontCharacter fontCharacter831 = new fontCharacter(); fontCharacter831.unicode = '早'; fontCharacter831.x = 341;
        fontCharacter831.y = 528;
        fontCharacter831.width = 52;
        fontCharacter831.height = 52;
        fontCharacter831.offsetX = 3;
        fontCharacter831.offsetY = 14;
        fontCharacter831.advanceX = 56;
        fontCharacter fontCharacter834 = new fontCharacter(); fontCharacter834.unicode = '明'; fontCharacter834.x = 268;
        fontCharacter834.y = 471;
        fontCharacter834.width = 47;
        fontCharacter834.height = 53;
        fontCharacter834.offsetX = 4;
        fontCharacter834.offsetY = 13;
        fontCharacter834.advanceX = 56;
        fontCharacter fontCharacter837 = new fontCharacter(); fontCharacter837.unicode = '星'; fontCharacter837.x = 707;
        fontCharacter837.y = 691;
        fontCharacter837.width = 52;
        fontCharacter837.height = 49;
        fontCharacter837.offsetX = 3;
        fontCharacter837.offsetY = 14;
        fontCharacter837.advanceX = 56;
        fontCharacter fontCharacter840 = new fontCharacter(); fontCharacter840.unicode = '時'; fontCharacter840.x = 225;
        fontCharacter840.y = 239;
        fontCharacter840.width = 52;
        fontCharacter840.height = 55;
        fontCharacter840.offsetX = 4;
        fontCharacter840.offsetY = 11;
        fontCharacter840.advanceX = 56;
        fontCharacter fontCharacter843 = new fontCharacter(); fontCharacter843.unicode = '晴'; fontCharacter843.x = 347;
        fontCharacter843.y = 356;
        fontCharacter843.width = 53;
        fontCharacter843.height = 54;
        fontCharacter843.offsetX = 2;
        fontCharacter843.offsetY = 11;
        fontCharacter843.advanceX = 56;
        fontCharacter fontCharacter846 = new fontCharacter(); fontCharacter846.unicode = '最'; fontCharacter846.x = 359;
        fontCharacter846.y = 414;
        fontCharacter846.width = 55;
        fontCharacter846.height = 53;
        fontCharacter846.offsetX = 0;
        fontCharacter846.offsetY = 14;
        fontCharacter846.advanceX = 56;
        fontCharacter fontCharacter849 = new fontCharacter(); fontCharacter849.unicode = '本'; fontCharacter849.x = 722;
        fontCharacter849.y = 119;
        fontCharacter849.width = 56;
        fontCharacter849.height = 55;
        fontCharacter849.offsetX = 0;
        fontCharacter849.offsetY = 11;
        fontCharacter849.advanceX = 56;
        fontCharacter fontCharacter852 = new fontCharacter(); fontCharacter852.unicode = '楽'; fontCharacter852.x = 413;
        fontCharacter852.y = 179;
        fontCharacter852.width = 55;
        fontCharacter852.height = 55;
        fontCharacter852.offsetX = 1;
        fontCharacter852.offsetY = 10;
        fontCharacter852.advanceX = 56;
        fontCharacter fontCharacter855 = new fontCharacter(); fontCharacter855.unicode = '標'; fontCharacter855.x = 540;
        fontCharacter855.y = 297;
        fontCharacter855.width = 56;
        fontCharacter855.height = 54;
        fontCharacter855.offsetX = 0;
        fontCharacter855.offsetY = 12;
        fontCharacter855.advanceX = 56;
        fontCharacter fontCharacter858 = new fontCharacter(); fontCharacter858.unicode = '機'; fontCharacter858.x = 870;
        fontCharacter858.y = 60;
        fontCharacter858.width = 57;
        fontCharacter858.height = 55;
        fontCharacter858.offsetX = 0;
        fontCharacter858.offsetY = 11;
        fontCharacter858.advanceX = 56;
        fontCharacter fontCharacter861 = new fontCharacter(); fontCharacter861.unicode = '次'; fontCharacter861.x = 955;
        fontCharacter861.y = 295;
        fontCharacter861.width = 55;
        fontCharacter861.height = 54;
        fontCharacter861.offsetX = 0;
        fontCharacter861.offsetY = 12;
        fontCharacter861.advanceX = 56;
        fontCharacter fontCharacter864 = new fontCharacter(); fontCharacter864.unicode = '正'; fontCharacter864.x = 714;
        fontCharacter864.y = 744;
        fontCharacter864.width = 51;
        fontCharacter864.height = 48;
        fontCharacter864.offsetX = 3;
        fontCharacter864.offsetY = 15;
        fontCharacter864.advanceX = 56;
        fontCharacter fontCharacter867 = new fontCharacter(); fontCharacter867.unicode = '残'; fontCharacter867.x = 595;
        fontCharacter867.y = 0;
        fontCharacter867.width = 56;
        fontCharacter867.height = 56;
        fontCharacter867.offsetX = 0;
        fontCharacter867.offsetY = 10;
        fontCharacter867.advanceX = 56;
        fontCharacter fontCharacter870 = new fontCharacter(); fontCharacter870.unicode = '気'; fontCharacter870.x = 353;
        fontCharacter870.y = 0;
        fontCharacter870.width = 57;
        fontCharacter870.height = 56;
        fontCharacter870.offsetX = 0;
        fontCharacter870.offsetY = 10;
        fontCharacter870.advanceX = 56;
        fontCharacter fontCharacter873 = new fontCharacter(); fontCharacter873.unicode = '消'; fontCharacter873.x = 337;
        fontCharacter873.y = 238;
        fontCharacter873.width = 52;
        fontCharacter873.height = 55;
        fontCharacter873.offsetX = 1;
        fontCharacter873.offsetY = 11;
        fontCharacter873.advanceX = 56;
        fontCharacter fontCharacter876 = new fontCharacter(); fontCharacter876.unicode = '無'; fontCharacter876.x = 0;
        fontCharacter876.y = 61;
        fontCharacter876.width = 55;
        fontCharacter876.height = 56;
        fontCharacter876.offsetX = 0;
        fontCharacter876.offsetY = 10;
        fontCharacter876.advanceX = 56;
        fontCharacter fontCharacter879 = new fontCharacter(); fontCharacter879.unicode = '版'; fontCharacter879.x = 836;
        fontCharacter879.y = 237;
        fontCharacter879.width = 57;
        fontCharacter879.height = 54;
        fontCharacter879.offsetX = 0;
        fontCharacter879.offsetY = 12;
        fontCharacter879.advanceX = 56;
        fontCharacter fontCharacter882 = new fontCharacter(); fontCharacter882.unicode = '狭'; fontCharacter882.x = 660;
        fontCharacter882.y = 297;
        fontCharacter882.width = 55;
        fontCharacter882.height = 54;
        fontCharacter882.offsetX = 0;
        fontCharacter882.offsetY = 11;
        fontCharacter882.advanceX = 56;
        fontCharacter fontCharacter885 = new fontCharacter(); fontCharacter885.unicode = '獲'; fontCharacter885.x = 809;
        fontCharacter885.y = 60;
        fontCharacter885.width = 57;
        fontCharacter885.height = 55;
        fontCharacter885.offsetX = 0;
        fontCharacter885.offsetY = 10;
        fontCharacter885.advanceX = 56;
        fontCharacter fontCharacter888 = new fontCharacter(); fontCharacter888.unicode = '生'; fontCharacter888.x = 560;
        fontCharacter888.y = 583;
        fontCharacter888.width = 54;
        fontCharacter888.height = 51;
        fontCharacter888.offsetX = 1;
        fontCharacter888.offsetY = 12;
        fontCharacter888.advanceX = 56;
        fontCharacter fontCharacter891 = new fontCharacter(); fontCharacter891.unicode = '用'; fontCharacter891.x = 110;
        fontCharacter891.y = 471;
        fontCharacter891.width = 50;
        fontCharacter891.height = 53;
        fontCharacter891.offsetX = 1;
        fontCharacter891.offsetY = 13;
        fontCharacter891.advanceX = 56;
        fontCharacter fontCharacter894 = new fontCharacter(); fontCharacter894.unicode = '画'; fontCharacter894.x = 285;
        fontCharacter894.y = 528;
        fontCharacter894.width = 52;
        fontCharacter894.height = 52;
        fontCharacter894.offsetX = 2;
        fontCharacter894.offsetY = 13;
        fontCharacter894.advanceX = 56;
        fontCharacter fontCharacter897 = new fontCharacter(); fontCharacter897.unicode = '発'; fontCharacter897.x = 60;
        fontCharacter897.y = 298;
        fontCharacter897.width = 56;
        fontCharacter897.height = 54;
        fontCharacter897.offsetX = 0;
        fontCharacter897.offsetY = 11;
        fontCharacter897.advanceX = 56;
        fontCharacter fontCharacter900 = new fontCharacter(); fontCharacter900.unicode = '登'; fontCharacter900.x = 536;
        fontCharacter900.y = 413;
        fontCharacter900.width = 55;
        fontCharacter900.height = 53;
        fontCharacter900.offsetX = 1;
        fontCharacter900.offsetY = 10;
        fontCharacter900.advanceX = 56;
        // Kanji: covers x 666 to 702 and y 691 to 740; offsetX 9 plus width 37 gives 46.
        fontCharacter fontCharacter903 = new fontCharacter(); fontCharacter903.unicode = '目'; fontCharacter903.x = 666;
        fontCharacter903.y = 691;
        fontCharacter903.width = 37;
        fontCharacter903.height = 50;
        fontCharacter903.offsetX = 9;
        fontCharacter903.offsetY = 14;
        fontCharacter903.advanceX = 56;
        fontCharacter fontCharacter906 = new fontCharacter(); fontCharacter906.unicode = '直'; fontCharacter906.x = 393;
        fontCharacter906.y = 238;
        fontCharacter906.width = 52;
        fontCharacter906.height = 55;
        fontCharacter906.offsetX = 3;
        fontCharacter906.offsetY = 11;
        fontCharacter906.advanceX = 56;
        fontCharacter fontCharacter909 = new fontCharacter(); fontCharacter909.unicode = '確'; fontCharacter909.x = 835;
        fontCharacter909.y = 0;
        fontCharacter909.width = 56;
        fontCharacter909.height = 56;
        fontCharacter909.offsetX = 0;
        fontCharacter909.offsetY = 10;
        fontCharacter909.advanceX = 56;
        fontCharacter fontCharacter912 = new fontCharacter(); fontCharacter912.unicode = '示'; fontCharacter912.x = 849;
        fontCharacter912.y = 580;
        fontCharacter912.width = 52;
        fontCharacter912.height = 51;
        fontCharacter912.offsetX = 3;
        fontCharacter912.offsetY = 15;
        fontCharacter912.advanceX = 56;
        fontCharacter fontCharacter915 = new fontCharacter(); fontCharacter915.unicode = '禁'; fontCharacter915.x = 422;
        fontCharacter915.y = 120;
        fontCharacter915.width = 56;
        fontCharacter915.height = 55;
        fontCharacter915.offsetX = 0;
        fontCharacter915.offsetY = 11;
        fontCharacter915.advanceX = 56;
        fontCharacter fontCharacter918 = new fontCharacter(); fontCharacter918.unicode = '私'; fontCharacter918.x = 748;
        fontCharacter918.y = 60;
        fontCharacter918.width = 57;
        fontCharacter918.height = 55;
        fontCharacter918.offsetX = 0;
        fontCharacter918.offsetY = 11;
        fontCharacter918.advanceX = 56;
        fontCharacter fontCharacter921 = new fontCharacter(); fontCharacter921.unicode = '秒'; fontCharacter921.x = 302;
        fontCharacter921.y = 120;
        fontCharacter921.width = 56;
        fontCharacter921.height = 55;
        fontCharacter921.offsetX = 0;
        fontCharacter921.offsetY = 11;
        fontCharacter921.advanceX = 56;
        fontCharacter fontCharacter924 = new fontCharacter(); fontCharacter924.unicode = '移'; fontCharacter924.x = 176;
        fontCharacter924.y = 61;
        fontCharacter924.width = 54;
        fontCharacter924.height = 56;
        fontCharacter924.offsetX = 0;
        fontCharacter924.offsetY = 10;
        fontCharacter924.advanceX = 56;
        fontCharacter fontCharacter927 = new fontCharacter(); fontCharacter927.unicode = '空'; fontCharacter927.x = 728;
        fontCharacter927.y = 526;
        fontCharacter927.width = 51;
        fontCharacter927.height = 52;
        fontCharacter927.offsetX = 3;
        fontCharacter927.offsetY = 11;
        fontCharacter927.advanceX = 56;
        fontCharacter fontCharacter930 = new fontCharacter(); fontCharacter930.unicode = '突'; fontCharacter930.x = 896;
        fontCharacter930.y = 295;
        fontCharacter930.width = 55;
        fontCharacter930.height = 54;
        fontCharacter930.offsetX = 1;
        fontCharacter930.offsetY = 12;
        fontCharacter930.advanceX = 56;
        fontCharacter fontCharacter933 = new fontCharacter(); fontCharacter933.unicode = '章'; fontCharacter933.x = 647;
        fontCharacter933.y = 178;
        fontCharacter933.width = 54;
        fontCharacter933.height = 55;
        fontCharacter933.offsetX = 1;
        fontCharacter933.offsetY = 11;
        fontCharacter933.advanceX = 56;
        fontCharacter fontCharacter936 = new fontCharacter(); fontCharacter936.unicode = '第'; fontCharacter936.x = 821;
        fontCharacter936.y = 178;
        fontCharacter936.width = 53;
        fontCharacter936.height = 55;
        fontCharacter936.offsetX = 1;
        fontCharacter936.offsetY = 11;
        fontCharacter936.advanceX = 56;
        fontCharacter fontCharacter939 = new fontCharacter(); fontCharacter939.unicode = '約'; fontCharacter939.x = 461;
        fontCharacter939.y = 355;
        fontCharacter939.width = 53;
        fontCharacter939.height = 54;
        fontCharacter939.offsetX = 0;
        fontCharacter939.offsetY = 11;
        fontCharacter939.advanceX = 56;
        fontCharacter fontCharacter942 = new fontCharacter(); fontCharacter942.unicode = '素'; fontCharacter942.x = 589;
        fontCharacter942.y = 179;
        fontCharacter942.width = 54;
        fontCharacter942.height = 55;
        fontCharacter942.offsetX = 1;
        fontCharacter942.offsetY = 11;
        fontCharacter942.advanceX = 56;
        fontCharacter fontCharacter945 = new fontCharacter(); fontCharacter945.unicode = '経'; fontCharacter945.x = 626;
        fontCharacter945.y = 60;
        fontCharacter945.width = 57;
        fontCharacter945.height = 55;
        fontCharacter945.offsetX = 0;
        fontCharacter945.offsetY = 11;
        fontCharacter945.advanceX = 56;
        fontCharacter fontCharacter948 = new fontCharacter(); fontCharacter948.unicode = '続'; fontCharacter948.x = 414;
        fontCharacter948.y = 0;
        fontCharacter948.width = 57;
        fontCharacter948.height = 56;
        fontCharacter948.offsetX = 0;
        fontCharacter948.offsetY = 10;
        fontCharacter948.advanceX = 56;
        fontCharacter fontCharacter951 = new fontCharacter(); fontCharacter951.unicode = '績'; fontCharacter951.x = 362;
        fontCharacter951.y = 120;
        fontCharacter951.width = 56;
        fontCharacter951.height = 55;
        fontCharacter951.offsetX = 0;
        fontCharacter951.offsetY = 11;
        fontCharacter951.advanceX = 56;
        fontCharacter fontCharacter954 = new fontCharacter(); fontCharacter954.unicode = '考'; fontCharacter954.x = 175;
        fontCharacter954.y = 356;
        fontCharacter954.width = 54;
        fontCharacter954.height = 54;
        fontCharacter954.offsetX = 0;
        fontCharacter954.offsetY = 11;
        fontCharacter954.advanceX = 56;
        fontCharacter fontCharacter957 = new fontCharacter(); fontCharacter957.unicode = '能'; fontCharacter957.x = 900;
        fontCharacter957.y = 119;
        fontCharacter957.width = 55;
        fontCharacter957.height = 55;
        fontCharacter957.offsetX = 1;
        fontCharacter957.offsetY = 11;
        fontCharacter957.advanceX = 56;
        fontCharacter fontCharacter960 = new fontCharacter(); fontCharacter960.unicode = '英'; fontCharacter960.x = 117;
        fontCharacter960.y = 356;
        fontCharacter960.width = 54;
        fontCharacter960.height = 54;
        fontCharacter960.offsetX = 1;
        fontCharacter960.offsetY = 12;
        fontCharacter960.advanceX = 56;
        fontCharacter fontCharacter963 = new fontCharacter(); fontCharacter963.unicode = '衝'; fontCharacter963.x = 600;
        fontCharacter963.y = 297;
        fontCharacter963.width = 56;
        fontCharacter963.height = 54;
        fontCharacter963.offsetX = 0;
        fontCharacter963.offsetY = 11;
        fontCharacter963.advanceX = 56;
        fontCharacter fontCharacter966 = new fontCharacter(); fontCharacter966.unicode = '表'; fontCharacter966.x = 959;
        fontCharacter966.y = 119;
        fontCharacter966.width = 55;
        fontCharacter966.height = 55;
        fontCharacter966.offsetX = 1;
        fontCharacter966.offsetY = 11;
        fontCharacter966.advanceX = 56;
        // Kanji: a 57 by 57 rectangle covering x 61 to 117 and y 0 to 56, the same size as '@' at
        // the origin.
        fontCharacter fontCharacter969 = new fontCharacter(); fontCharacter969.unicode = '製'; fontCharacter969.x = 61;
        fontCharacter969.y = 0;
        fontCharacter969.width = 57;
        fontCharacter969.height = 57;
        fontCharacter969.offsetX = 0;
        fontCharacter969.offsetY = 10;
        fontCharacter969.advanceX = 56;
        fontCharacter fontCharacter972 = new fontCharacter(); fontCharacter972.unicode = '複'; fontCharacter972.x = 292;
        fontCharacter972.y = 0;
        fontCharacter972.width = 57;
        fontCharacter972.height = 56;
        fontCharacter972.offsetX = 0;
        fontCharacter972.offsetY = 10;
        fontCharacter972.advanceX = 56;
        fontCharacter fontCharacter975 = new fontCharacter(); fontCharacter975.unicode = '見'; fontCharacter975.x = 929;
        fontCharacter975.y = 468;
        fontCharacter975.width = 54;
        fontCharacter975.height = 52;
        fontCharacter975.offsetX = 1;
        fontCharacter975.offsetY = 14;
        fontCharacter975.advanceX = 56;
        fontCharacter fontCharacter978 = new fontCharacter(); fontCharacter978.unicode = '規'; fontCharacter978.x = 300;
        fontCharacter978.y = 298;
        fontCharacter978.width = 56;
        fontCharacter978.height = 54;
        fontCharacter978.offsetX = 0;
        fontCharacter978.offsetY = 12;
        fontCharacter978.advanceX = 56;
        fontCharacter fontCharacter981 = new fontCharacter(); fontCharacter981.unicode = '触'; fontCharacter981.x = 565;
        fontCharacter981.y = 60;
        fontCharacter981.width = 57;
        fontCharacter981.height = 55;
        fontCharacter981.offsetX = 0;
        fontCharacter981.offsetY = 11;
        fontCharacter981.advanceX = 56;
        fontCharacter fontCharacter984 = new fontCharacter(); fontCharacter984.unicode = '言'; fontCharacter984.x = 801;
        fontCharacter984.y = 353;
        fontCharacter984.width = 51;
        fontCharacter984.height = 54;
        fontCharacter984.offsetX = 2;
        fontCharacter984.offsetY = 12;
        fontCharacter984.advanceX = 56;
        fontCharacter fontCharacter987 = new fontCharacter(); fontCharacter987.unicode = '記'; fontCharacter987.x = 778;
        fontCharacter987.y = 295;
        fontCharacter987.width = 55;
        fontCharacter987.height = 54;
        fontCharacter987.offsetX = 1;
        fontCharacter987.offsetY = 11;
        fontCharacter987.advanceX = 56;
        fontCharacter fontCharacter990 = new fontCharacter(); fontCharacter990.unicode = '評'; fontCharacter990.x = 719;
        fontCharacter990.y = 295;
        fontCharacter990.width = 55;
        fontCharacter990.height = 54;
        fontCharacter990.offsetX = 1;
        fontCharacter990.offsetY = 12;
        fontCharacter990.advanceX = 56;
        fontCharacter fontCharacter993 = new fontCharacter(); fontCharacter993.unicode = '試'; fontCharacter993.x = 118;
        fontCharacter993.y = 180;
        fontCharacter993.width = 55;
        fontCharacter993.height = 55;
        fontCharacter993.offsetX = 1;
        fontCharacter993.offsetY = 11;
        fontCharacter993.advanceX = 56;
        fontCharacter fontCharacter996 = new fontCharacter(); fontCharacter996.unicode = '認'; fontCharacter996.x = 240;
        fontCharacter996.y = 414;
        fontCharacter996.width = 56;
        fontCharacter996.height = 53;
        fontCharacter996.offsetX = 1;
        fontCharacter996.offsetY = 12;
        fontCharacter996.advanceX = 56;
        fontCharacter fontCharacter999 = new fontCharacter(); fontCharacter999.unicode = '語'; fontCharacter999.x = 0;
        fontCharacter999.y = 356;
        fontCharacter999.width = 55;
        fontCharacter999.height = 54;
        fontCharacter999.offsetX = 0;
        fontCharacter999.offsetY = 12;
        fontCharacter999.advanceX = 56;
        fontCharacter fontCharacter1002 = new fontCharacter(); fontCharacter1002.unicode = '調'; fontCharacter1002.x = 233;
        fontCharacter1002.y = 356;
        fontCharacter1002.width = 53;
        fontCharacter1002.height = 54;
        fontCharacter1002.offsetX = 1;
        fontCharacter1002.offsetY = 12;
        fontCharacter1002.advanceX = 56;
        fontCharacter fontCharacter1005 = new fontCharacter(); fontCharacter1005.unicode = '購'; fontCharacter1005.x = 295;
        fontCharacter1005.y = 179;
        fontCharacter1005.width = 55;
        fontCharacter1005.height = 55;
        fontCharacter1005.offsetX = 0;
        fontCharacter1005.offsetY = 11;
        fontCharacter1005.advanceX = 56;
        fontCharacter fontCharacter1008 = new fontCharacter(); fontCharacter1008.unicode = '距'; fontCharacter1008.x = 60;
        fontCharacter1008.y = 414;
        fontCharacter1008.width = 56;
        fontCharacter1008.height = 53;
        fontCharacter1008.offsetX = 0;
        fontCharacter1008.offsetY = 13;
        fontCharacter1008.advanceX = 56;
        fontCharacter fontCharacter1011 = new fontCharacter(); fontCharacter1011.unicode = '転'; fontCharacter1011.x = 482;
        fontCharacter1011.y = 120;
        fontCharacter1011.width = 56;
        fontCharacter1011.height = 55;
        fontCharacter1011.offsetX = 1;
        fontCharacter1011.offsetY = 11;
        fontCharacter1011.advanceX = 56;
        fontCharacter fontCharacter1014 = new fontCharacter(); fontCharacter1014.unicode = '載'; fontCharacter1014.x = 59;
        fontCharacter1014.y = 180;
        fontCharacter1014.width = 55;
        fontCharacter1014.height = 55;
        fontCharacter1014.offsetX = 1;
        fontCharacter1014.offsetY = 11;
        fontCharacter1014.advanceX = 56;
        fontCharacter fontCharacter1017 = new fontCharacter(); fontCharacter1017.unicode = '辺'; fontCharacter1017.x = 511;
        fontCharacter1017.y = 470;
        fontCharacter1017.width = 56;
        fontCharacter1017.height = 52;
        fontCharacter1017.offsetX = 0;
        fontCharacter1017.offsetY = 12;
        fontCharacter1017.advanceX = 56;
        fontCharacter fontCharacter1020 = new fontCharacter(); fontCharacter1020.unicode = '近'; fontCharacter1020.x = 360;
        fontCharacter1020.y = 297;
        fontCharacter1020.width = 56;
        fontCharacter1020.height = 54;
        fontCharacter1020.offsetX = 0;
        fontCharacter1020.offsetY = 11;
        fontCharacter1020.advanceX = 56;
        fontCharacter fontCharacter1023 = new fontCharacter(); fontCharacter1023.unicode = '追'; fontCharacter1023.x = 662;
        fontCharacter1023.y = 119;
        fontCharacter1023.width = 56;
        fontCharacter1023.height = 55;
        fontCharacter1023.offsetX = 0;
        fontCharacter1023.offsetY = 11;
        fontCharacter1023.advanceX = 56;
        fontCharacter fontCharacter1026 = new fontCharacter(); fontCharacter1026.unicode = '通'; fontCharacter1026.x = 0;
        fontCharacter1026.y = 414;
        fontCharacter1026.width = 56;
        fontCharacter1026.height = 53;
        fontCharacter1026.offsetX = 0;
        fontCharacter1026.offsetY = 12;
        fontCharacter1026.advanceX = 56;
        fontCharacter fontCharacter1029 = new fontCharacter(); fontCharacter1029.unicode = '速'; fontCharacter1029.x = 240;
        fontCharacter1029.y = 298;
        fontCharacter1029.width = 56;
        fontCharacter1029.height = 54;
        fontCharacter1029.offsetX = 0;
        fontCharacter1029.offsetY = 11;
        fontCharacter1029.advanceX = 56;
        fontCharacter fontCharacter1032 = new fontCharacter(); fontCharacter1032.unicode = '連'; fontCharacter1032.x = 180;
        fontCharacter1032.y = 298;
        fontCharacter1032.width = 56;
        fontCharacter1032.height = 54;
        fontCharacter1032.offsetX = 0;
        fontCharacter1032.offsetY = 11;
        fontCharacter1032.advanceX = 56;
        fontCharacter fontCharacter1035 = new fontCharacter(); fontCharacter1035.unicode = '過'; fontCharacter1035.x = 964;
        fontCharacter1035.y = 353;
        fontCharacter1035.width = 56;
        fontCharacter1035.height = 53;
        fontCharacter1035.offsetX = 0;
        fontCharacter1035.offsetY = 13;
        fontCharacter1035.advanceX = 56;
        fontCharacter fontCharacter1038 = new fontCharacter(); fontCharacter1038.unicode = '達'; fontCharacter1038.x = 958;
        fontCharacter1038.y = 237;
        fontCharacter1038.width = 56;
        fontCharacter1038.height = 54;
        fontCharacter1038.offsetX = 0;
        fontCharacter1038.offsetY = 11;
        fontCharacter1038.advanceX = 56;
        fontCharacter fontCharacter1041 = new fontCharacter(); fontCharacter1041.unicode = '選'; fontCharacter1041.x = 904;
        fontCharacter1041.y = 353;
        fontCharacter1041.width = 56;
        fontCharacter1041.height = 53;
        fontCharacter1041.offsetX = 0;
        fontCharacter1041.offsetY = 13;
        fontCharacter1041.advanceX = 56;
        fontCharacter fontCharacter1044 = new fontCharacter(); fontCharacter1044.unicode = '部'; fontCharacter1044.x = 531;
        fontCharacter1044.y = 179;
        fontCharacter1044.width = 54;
        fontCharacter1044.height = 55;
        fontCharacter1044.offsetX = 1;
        fontCharacter1044.offsetY = 11;
        fontCharacter1044.advanceX = 56;
        fontCharacter fontCharacter1047 = new fontCharacter(); fontCharacter1047.unicode = '重'; fontCharacter1047.x = 653;
        fontCharacter1047.y = 413;
        fontCharacter1047.width = 54;
        fontCharacter1047.height = 53;
        fontCharacter1047.offsetX = 2;
        fontCharacter1047.offsetY = 11;
        fontCharacter1047.advanceX = 56;
        fontCharacter fontCharacter1050 = new fontCharacter(); fontCharacter1050.unicode = '量'; fontCharacter1050.x = 442;
        fontCharacter1050.y = 584;
        fontCharacter1050.width = 55;
        fontCharacter1050.height = 51;
        fontCharacter1050.offsetX = 1;
        fontCharacter1050.offsetY = 13;
        fontCharacter1050.advanceX = 56;
        fontCharacter fontCharacter1053 = new fontCharacter(); fontCharacter1053.unicode = '録'; fontCharacter1053.x = 775;
        fontCharacter1053.y = 237;
        fontCharacter1053.width = 57;
        fontCharacter1053.height = 54;
        fontCharacter1053.offsetX = 0;
        fontCharacter1053.offsetY = 11;
        fontCharacter1053.advanceX = 56;
        fontCharacter fontCharacter1056 = new fontCharacter(); fontCharacter1056.unicode = '鍵'; fontCharacter1056.x = 714;
        fontCharacter1056.y = 237;
        fontCharacter1056.width = 57;
        fontCharacter1056.height = 54;
        fontCharacter1056.offsetX = 0;
        fontCharacter1056.offsetY = 11;
        fontCharacter1056.advanceX = 56;
        fontCharacter fontCharacter1059 = new fontCharacter(); fontCharacter1059.unicode = '長'; fontCharacter1059.x = 769;
        fontCharacter1059.y = 411;
        fontCharacter1059.width = 54;
        fontCharacter1059.height = 53;
        fontCharacter1059.offsetX = 1;
        fontCharacter1059.offsetY = 13;
        fontCharacter1059.advanceX = 56;
        fontCharacter fontCharacter1062 = new fontCharacter(); fontCharacter1062.unicode = '開'; fontCharacter1062.x = 216;
        fontCharacter1062.y = 471;
        fontCharacter1062.width = 48;
        fontCharacter1062.height = 53;
        fontCharacter1062.offsetX = 4;
        fontCharacter1062.offsetY = 12;
        fontCharacter1062.advanceX = 56;
        fontCharacter fontCharacter1065 = new fontCharacter(); fontCharacter1065.unicode = '間'; fontCharacter1065.x = 837;
        fontCharacter1065.y = 524;
        fontCharacter1065.width = 48;
        fontCharacter1065.height = 52;
        fontCharacter1065.offsetX = 5;
        fontCharacter1065.offsetY = 14;
        fontCharacter1065.advanceX = 56;
        fontCharacter fontCharacter1068 = new fontCharacter(); fontCharacter1068.unicode = '限'; fontCharacter1068.x = 827;
        fontCharacter1068.y = 411;
        fontCharacter1068.width = 52;
        fontCharacter1068.height = 53;
        fontCharacter1068.offsetX = 4;
        fontCharacter1068.offsetY = 13;
        fontCharacter1068.advanceX = 56;
        fontCharacter fontCharacter1071 = new fontCharacter(); fontCharacter1071.unicode = '隅'; fontCharacter1071.x = 783;
        fontCharacter1071.y = 526;
        fontCharacter1071.width = 50;
        fontCharacter1071.height = 52;
        fontCharacter1071.offsetX = 3;
        fontCharacter1071.offsetY = 13;
        fontCharacter1071.advanceX = 56;
        fontCharacter fontCharacter1074 = new fontCharacter(); fontCharacter1074.unicode = '隙'; fontCharacter1074.x = 575;
        fontCharacter1074.y = 355;
        fontCharacter1074.width = 53;
        fontCharacter1074.height = 54;
        fontCharacter1074.offsetX = 4;
        fontCharacter1074.offsetY = 12;
        fontCharacter1074.advanceX = 56;
        fontCharacter fontCharacter1077 = new fontCharacter(); fontCharacter1077.unicode = '集'; fontCharacter1077.x = 0;
        fontCharacter1077.y = 180;
        fontCharacter1077.width = 55;
        fontCharacter1077.height = 55;
        fontCharacter1077.offsetX = 1;
        fontCharacter1077.offsetY = 11;
        fontCharacter1077.advanceX = 56;
        fontCharacter fontCharacter1080 = new fontCharacter(); fontCharacter1080.unicode = '離'; fontCharacter1080.x = 118;
        fontCharacter1080.y = 61;
        fontCharacter1080.width = 54;
        fontCharacter1080.height = 56;
        fontCharacter1080.offsetX = 1;
        fontCharacter1080.offsetY = 11;
        fontCharacter1080.advanceX = 56;
        fontCharacter fontCharacter1083 = new fontCharacter(); fontCharacter1083.unicode = '面'; fontCharacter1083.x = 228;
        fontCharacter1083.y = 528;
        fontCharacter1083.width = 53;
        fontCharacter1083.height = 52;
        fontCharacter1083.offsetX = 1;
        fontCharacter1083.offsetY = 14;
        fontCharacter1083.advanceX = 56;
        fontCharacter fontCharacter1086 = new fontCharacter(); fontCharacter1086.unicode = '頑'; fontCharacter1086.x = 120;
        fontCharacter1086.y = 414;
        fontCharacter1086.width = 56;
        fontCharacter1086.height = 53;
        fontCharacter1086.offsetX = 0;
        fontCharacter1086.offsetY = 13;
        fontCharacter1086.advanceX = 56;
        fontCharacter fontCharacter1089 = new fontCharacter(); fontCharacter1089.unicode = '題'; fontCharacter1089.x = 691;
        fontCharacter1089.y = 470;
        fontCharacter1089.width = 56;
        fontCharacter1089.height = 52;
        fontCharacter1089.offsetX = 0;
        fontCharacter1089.offsetY = 13;
        fontCharacter1089.advanceX = 56;
        // Kanji, the last before the fullwidth forms: covers x 751 to 806 and y 470 to 521,
        // matching the previous entry in width, height and offsets.
        fontCharacter fontCharacter1092 = new fontCharacter(); fontCharacter1092.unicode = '願'; fontCharacter1092.x = 751;
        fontCharacter1092.y = 470;
        fontCharacter1092.width = 56;
        fontCharacter1092.height = 52;
        fontCharacter1092.offsetX = 0;
        fontCharacter1092.offsetY = 13;
        fontCharacter1092.advanceX = 56;
        // Fullwidth exclamation mark: covers x 383 to 394 and y 902 to 946. offsetX 23 plus width
        // 12 gives 35 of the 56 advance. No ASCII '!' entry exists in this table.
        fontCharacter fontCharacter1095 = new fontCharacter(); fontCharacter1095.unicode = '！'; fontCharacter1095.x = 383;
        fontCharacter1095.y = 902;
        fontCharacter1095.width = 12;
        fontCharacter1095.height = 45;
        fontCharacter1095.offsetX = 23;
        fontCharacter1095.offsetY = 17;
        fontCharacter1095.advanceX = 56;
        // Fullwidth ampersand: covers x 894 to 932 and y 796 to 841; offsetX 9 plus width 39 gives
        // 48. No ASCII '&' entry exists in this table.
        fontCharacter fontCharacter1098 = new fontCharacter(); fontCharacter1098.unicode = '＆'; fontCharacter1098.x = 894;
        fontCharacter1098.y = 796;
        fontCharacter1098.width = 39;
        fontCharacter1098.height = 46;
        fontCharacter1098.offsetX = 9;
        fontCharacter1098.offsetY = 17;
        fontCharacter1098.advanceX = 56;
        // Fullwidth left parenthesis: covers x 522 to 540 and y 60 to 115, the same width and
        // height as '(' but with offsetX 19 and advanceX 56 instead of 1 and 19.
        fontCharacter fontCharacter1101 = new fontCharacter(); fontCharacter1101.unicode = '（'; fontCharacter1101.x = 522;
        fontCharacter1101.y = 60;
        fontCharacter1101.width = 19;
        fontCharacter1101.height = 56;
        fontCharacter1101.offsetX = 19;
        fontCharacter1101.offsetY = 17;
        fontCharacter1101.advanceX = 56;
        // Fullwidth right parenthesis: covers x 499 to 517 and y 60 to 115; its numbers match '（'
        // apart from x.
        fontCharacter fontCharacter1104 = new fontCharacter(); fontCharacter1104.unicode = '）'; fontCharacter1104.x = 499;
        fontCharacter1104.y = 60;
        fontCharacter1104.width = 19;
        fontCharacter1104.height = 56;
        fontCharacter1104.offsetX = 19;
        fontCharacter1104.offsetY = 17;
        fontCharacter1104.advanceX = 56;
        // Fullwidth colon: covers x 640 to 650 and y 946 to 979, the same size and offsetY as ':'
        // with offsetX 23.
        fontCharacter fontCharacter1107 = new fontCharacter(); fontCharacter1107.unicode = '：'; fontCharacter1107.x = 640;
        fontCharacter1107.y = 946;
        fontCharacter1107.width = 11;
        fontCharacter1107.height = 34;
        fontCharacter1107.offsetX = 23;
        fontCharacter1107.offsetY = 28;
        fontCharacter1107.advanceX = 56;
        // Fullwidth question mark, the last real glyph: covers x 142 to 172 and y 904 to 948, the
        // same size and offsetY as '?' with offsetX 13.
        fontCharacter fontCharacter1110 = new fontCharacter(); fontCharacter1110.unicode = '？'; fontCharacter1110.x = 142;
        fontCharacter1110.y = 904;
        fontCharacter1110.width = 31;
        fontCharacter1110.height = 45;
        fontCharacter1110.offsetX = 13;
        fontCharacter1110.offsetY = 17;
        fontCharacter1110.advanceX = 56;
        // Closing record: only unicode is set, to '\0'. It is the 371st element and lies outside
        // numCharacters 370; it should stay last, after any glyph added later.
        fontCharacter fontCharacter1113 = new fontCharacter(); fontCharacter1113.unicode = '\0';
        // Gathers the records in the order they were created, which is rising code-point order.
        // The list must include every record once and end with the '\0' record; leaving a record
        // out or adding one changes the relation to numCharacters 370.
        japanese075characters = new[]
        {
            fontCharacter3, 
            fontCharacter6, 
            fontCharacter9, 
            fontCharacter12, 
            fontCharacter15, 
            fontCharacter18, 
            fontCharacter21, 
            fontCharacter24, 
            fontCharacter27, 
            fontCharacter30, 
            fontCharacter33, 
            fontCharacter36, 
            fontCharacter39, 
            fontCharacter42, 
            fontCharacter45, 
            fontCharacter48, 
            fontCharacter51, 
            fontCharacter54, 
            fontCharacter57, 
            fontCharacter60, 
            fontCharacter63, 
            fontCharacter66, 
            fontCharacter69, 
            fontCharacter72, 
            fontCharacter75, 
            fontCharacter78, 
            fontCharacter81, 
            fontCharacter84, 
            fontCharacter87, 
            fontCharacter90, 
            fontCharacter93, 
            fontCharacter96, 
            fontCharacter99, 
            fontCharacter102, 
            fontCharacter105, 
            fontCharacter108, 
            fontCharacter111, 
            fontCharacter114, 
            fontCharacter117, 
            fontCharacter120, 
            fontCharacter123, 
            fontCharacter126, 
            fontCharacter129, 
            fontCharacter132, 
            fontCharacter135, 
            fontCharacter138, 
            fontCharacter141, 
            fontCharacter144, 
            fontCharacter147, 
            fontCharacter150, 
            fontCharacter153, 
            fontCharacter156, 
            fontCharacter159, 
            fontCharacter162, 
            fontCharacter165, 
            fontCharacter168, 
            fontCharacter171, 
            fontCharacter174, 
            fontCharacter177, 
            fontCharacter180, 
            fontCharacter183, 
            fontCharacter186, 
            fontCharacter189, 
            fontCharacter192, 
            fontCharacter195, 
            fontCharacter198, 
            fontCharacter201, 
            fontCharacter204, 
            fontCharacter207, 
            fontCharacter210, 
            fontCharacter213, 
            fontCharacter216, 
            fontCharacter219, 
            fontCharacter222, 
            fontCharacter225, 
            fontCharacter228, 
            fontCharacter231, 
            fontCharacter234, 
            fontCharacter237, 
            fontCharacter240, 
            fontCharacter243, 
            fontCharacter246, 
            fontCharacter249, 
            fontCharacter252, 
            fontCharacter255, 
            fontCharacter258, 
            fontCharacter261, 
            fontCharacter264, 
            fontCharacter267, 
            fontCharacter270, 
            fontCharacter273, 
            fontCharacter276, 
            fontCharacter279, 
            fontCharacter282, 
            fontCharacter285, 
            fontCharacter288, 
            fontCharacter291, 
            fontCharacter294, 
            fontCharacter297, 
            fontCharacter300, 
            fontCharacter303, 
            fontCharacter306, 
            fontCharacter309, 
            fontCharacter312, 
            fontCharacter315, 
            fontCharacter318, 
            fontCharacter321, 
            fontCharacter324, 
            fontCharacter327, 
            fontCharacter330, 
            fontCharacter333, 
            fontCharacter336, 
            fontCharacter339, 
            fontCharacter342, 
            fontCharacter345, 
            fontCharacter348, 
            fontCharacter351, 
            fontCharacter354, 
            fontCharacter357, 
            fontCharacter360, 
            fontCharacter363, 
            fontCharacter366, 
            fontCharacter369, 
            fontCharacter372, 
            fontCharacter375, 
            fontCharacter378, 
            fontCharacter381, 
            fontCharacter384, 
            fontCharacter387, 
            fontCharacter390, 
            fontCharacter393, 
            fontCharacter396, 
            fontCharacter399, 
            fontCharacter402, 
            fontCharacter405, 
            fontCharacter408, 
            fontCharacter411, 
            fontCharacter414, 
            fontCharacter417, 
            fontCharacter420, 
            fontCharacter423, 
            fontCharacter426, 
            fontCharacter429, 
            fontCharacter432, 
            fontCharacter435, 
            fontCharacter438, 
            fontCharacter441, 
            fontCharacter444, 
            fontCharacter447, 
            fontCharacter450, 
            fontCharacter453, 
            fontCharacter456, 
            fontCharacter459, 
            fontCharacter462, 
            fontCharacter465, 
            fontCharacter468, 
            fontCharacter471, 
            fontCharacter474, 
            fontCharacter477, 
            fontCharacter480, 
            fontCharacter483, 
            fontCharacter486, 
            fontCharacter489, 
            fontCharacter492, 
            fontCharacter495, 
            fontCharacter498, 
            fontCharacter501, 
            fontCharacter504, 
            fontCharacter507, 
            fontCharacter510, 
            fontCharacter513, 
            fontCharacter516, 
            fontCharacter519, 
            fontCharacter522, 
            fontCharacter525, 
            fontCharacter528, 
            fontCharacter531, 
            fontCharacter534, 
            fontCharacter537, 
            fontCharacter540, 
            fontCharacter543, 
            fontCharacter546, 
            fontCharacter549, 
            fontCharacter552, 
            fontCharacter555, 
            fontCharacter558, 
            fontCharacter561, 
            fontCharacter564, 
            fontCharacter567, 
            fontCharacter570, 
            fontCharacter573, 
            fontCharacter576, 
            fontCharacter579, 
            fontCharacter582, 
            fontCharacter585, 
            fontCharacter588, 
            fontCharacter591, 
            fontCharacter594, 
            fontCharacter597, 
            fontCharacter600, 
            fontCharacter603, 
            fontCharacter606, 
            fontCharacter609, 
            fontCharacter612, 
            fontCharacter615, 
            fontCharacter618, 
            fontCharacter621, 
            fontCharacter624, 
            fontCharacter627, 
            fontCharacter630, 
            fontCharacter633, 
            fontCharacter636, 
            fontCharacter639, 
            fontCharacter642, 
            fontCharacter645, 
            fontCharacter648, 
            fontCharacter651, 
            fontCharacter654, 
            fontCharacter657, 
            fontCharacter660, 
            fontCharacter663, 
            fontCharacter666, 
            fontCharacter669, 
            fontCharacter672, 
            fontCharacter675, 
            fontCharacter678, 
            fontCharacter681, 
            fontCharacter684, 
            fontCharacter687, 
            fontCharacter690, 
            fontCharacter693, 
            fontCharacter696, 
            fontCharacter699, 
            fontCharacter702, 
            fontCharacter705, 
            fontCharacter708, 
            fontCharacter711, 
            fontCharacter714, 
            fontCharacter717, 
            fontCharacter720, 
            fontCharacter723, 
            fontCharacter726, 
            fontCharacter729, 
            fontCharacter732, 
            fontCharacter735, 
            fontCharacter738, 
            fontCharacter741, 
            fontCharacter744, 
            fontCharacter747, 
            fontCharacter750, 
            fontCharacter753, 
            fontCharacter756, 
            fontCharacter759, 
            fontCharacter762, 
            fontCharacter765, 
            fontCharacter768, 
            fontCharacter771, 
            fontCharacter774, 
            fontCharacter777, 
            fontCharacter780, 
            fontCharacter783, 
            fontCharacter786, 
            fontCharacter789, 
            fontCharacter792, 
            fontCharacter795, 
            fontCharacter798, 
            fontCharacter801, 
            fontCharacter804, 
            fontCharacter807, 
            fontCharacter810, 
            fontCharacter813, 
            fontCharacter816, 
            fontCharacter819, 
            fontCharacter822, 
            fontCharacter825, 
            fontCharacter828, 
            fontCharacter831, 
            fontCharacter834, 
            fontCharacter837, 
            fontCharacter840, 
            fontCharacter843, 
            fontCharacter846, 
            fontCharacter849, 
            fontCharacter852, 
            fontCharacter855, 
            fontCharacter858, 
            fontCharacter861, 
            fontCharacter864, 
            fontCharacter867, 
            fontCharacter870, 
            fontCharacter873, 
            fontCharacter876, 
            fontCharacter879, 
            fontCharacter882, 
            fontCharacter885, 
            fontCharacter888, 
            fontCharacter891, 
            fontCharacter894, 
            fontCharacter897, 
            fontCharacter900, 
            fontCharacter903, 
            fontCharacter906, 
            fontCharacter909, 
            fontCharacter912, 
            fontCharacter915, 
            fontCharacter918, 
            fontCharacter921, 
            fontCharacter924, 
            fontCharacter927, 
            fontCharacter930, 
            fontCharacter933, 
            fontCharacter936, 
            fontCharacter939, 
            fontCharacter942, 
            fontCharacter945, 
            fontCharacter948, 
            fontCharacter951, 
            fontCharacter954, 
            fontCharacter957, 
            fontCharacter960, 
            fontCharacter963, 
            fontCharacter966, 
            fontCharacter969, 
            fontCharacter972, 
            fontCharacter975, 
            fontCharacter978, 
            fontCharacter981, 
            fontCharacter984, 
            fontCharacter987, 
            fontCharacter990, 
            fontCharacter993, 
            fontCharacter996, 
            fontCharacter999, 
            fontCharacter1002, 
            fontCharacter1005, 
            fontCharacter1008, 
            fontCharacter1011, 
            fontCharacter1014, 
            fontCharacter1017, 
            fontCharacter1020, 
            fontCharacter1023, 
            fontCharacter1026, 
            fontCharacter1029, 
            fontCharacter1032, 
            fontCharacter1035, 
            fontCharacter1038, 
            fontCharacter1041, 
            fontCharacter1044, 
            fontCharacter1047, 
            fontCharacter1050, 
            fontCharacter1053, 
            fontCharacter1056, 
            fontCharacter1059, 
            fontCharacter1062, 
            fontCharacter1065, 
            fontCharacter1068, 
            fontCharacter1071, 
            fontCharacter1074, 
            fontCharacter1077, 
            fontCharacter1080, 
            fontCharacter1083, 
            fontCharacter1086, 
            fontCharacter1089, 
            fontCharacter1092, 
            fontCharacter1095, 
            fontCharacter1098, 
            fontCharacter1101, 
            fontCharacter1104, 
            fontCharacter1107, 
            fontCharacter1110, 
            fontCharacter1113
        };

        // Closing kerning record: only firstCharacter is set, to '\0'. Real pairs, if any are
        // added, go before it, and numKernings must count them.
        fontKerning fontKerning3 = new fontKerning(); fontKerning3.firstCharacter = '\0';
        // A one-element array holding only the closing record, so numKernings 0 is consistent with
        // it.
        japanese075kernings = new[]
        {
            fontKerning3
        };

        // Wraps the tables with their metrics. textureWidth and textureHeight 1024 bound every
        // rectangle above; the largest right edge is x 1019 and the lowest bottom edge is y 1005.
        // numCharacters 370 and numKernings 0 exclude the closing records. lineHeight 75 is 15
        // more than baseHeight 60; glyph offsetY plus height reaches 73 for 'g' and 'j' and 77 for
        // the space.
        japanese075def = new CLfontDef
        {
            textureFilename = "japanese075",
            textureWidth = 1024,
            textureHeight = 1024,
            fontCharacters = japanese075characters,
            numCharacters = 370,
            fontKernings = japanese075kernings,
            numKernings = 0,
            baseHeight = 60,
            lineHeight = 75
        };
    }
}
