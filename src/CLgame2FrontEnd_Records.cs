/*
 * Plain data records kept inside CLgame2FrontEnd: a credits line's position, alignment, size and
 * string, a paragraph's font size, text and indent, and an achievement's ID, strings, icon texture
 * position, platinum flag and chapter.
 */
using Sce.PlayStation.Core.Input;

public partial class CLgame2FrontEnd
{
   private class creditsLine {
      public float y;
      public e_horizontalJustification horizontalJustification;
      public float textSize;
      public e_stringNum stringNum;
   };

   private class feParagraph {
      public float	fontSize;
      public string	str;
      public float	indentX;
   };

   private class achievementDef {
      public e_achievementID		achID;
      public e_stringNum			titleStringNum;
      public e_stringNum			descriptionStringNum;
      public float				iconTextureX;
      public float				iconTextureY;
      public bool					platinum;
      public int					chapterAvailable;
      public string				formattedDescriptionString;
   };
};
