/*
 * A touchable on-screen button placed by its centre. It draws a textured quad for its on or off
 * state and can overlay a quantity number. reset loads and retains a texture for each appearance
 * it is given and takes its size from the on appearance. free releases those textures. checkTouch
 * tests a touch point against the button rectangle grown by a fixed margin.
 */
using Sce.PlayStation.Core;

public class CLgame2button {

    private float               midPosX;
    private float               midPosY;
    private float               width;
    private float               height;

    private CLgame2appearanceDef onAppearanceDef;
    private CLgame2appearanceDef offAppearanceDef;
    private ushort              onTexID;
    private ushort              offTexID;

    public void reset( CLgame2appearanceDef _onAppearanceDef, CLgame2appearanceDef _offAppearanceDef ) {
        onAppearanceDef = _onAppearanceDef;
        // A texture ID of 0 means no texture was retained, and free relies on this to skip the
        // release.
        if ( onAppearanceDef != null ) onTexID  = CLtextureManager.loadAndRetainTexture( onAppearanceDef.getTextureFilename(), CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false ); else onTexID = 0;
        offAppearanceDef = _offAppearanceDef;
        if ( offAppearanceDef != null ) offTexID = CLtextureManager.loadAndRetainTexture( offAppearanceDef.getTextureFilename(), CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false ); else offTexID = 0;
        // The size comes from the on appearance only; setSize can override it afterwards.
        width = onAppearanceDef.getWidth();
        height = onAppearanceDef.getHeight();
    }

    public void free() {
        onAppearanceDef = null;
        if ( onTexID != 0 ) { CLtextureManager.releaseTexture( onTexID ); onTexID = 0; }
        offAppearanceDef = null;
        if ( offTexID != 0 ) { CLtextureManager.releaseTexture( offTexID ); offTexID = 0; }
    }

    public float getMidPosX()   { return midPosX; }
    public float getMidPosY()   { return midPosY; }
    public float getWidth() { return width; }
    public float getHeight()    { return height; }

    public void setMidPos(float x, float y) { midPosX = x; midPosY = y; }
    public void setSize(float w, float h)   { width = w; height = h; }

    public bool checkTouch( float touchScreenX, float touchScreenY ) {
        float BUTTON_ENLARGEMENT = 5f;
        float scale = CLglobals.getScale_glToPixels();
        // Halves are truncated to int after adding the margin. For example, width 40 gives 20 + 5
        // = 25, so a touch hits for X from midPosX - 25 up to, but not including, midPosX + 25.
        int halfWidth = (int)((width / 2f ) + BUTTON_ENLARGEMENT);
        int halfHeight = (int)((height / 2f) + BUTTON_ENLARGEMENT);
        // Touch coordinates are multiplied by the GL-to-pixels scale before the comparison. Lower
        // edges are inclusive and upper edges exclusive.
        if ( ( touchScreenX * scale >= ( midPosX - halfWidth) ) && ( touchScreenX * scale < ( midPosX + halfWidth) ) && ( touchScreenY * scale >= ( midPosY - halfHeight) ) && ( touchScreenY * scale < ( midPosY + halfHeight) ) )
            return true;
        else
            return false;
    }

    /// <summary>
    /// Here x and y are the top-left corner, unlike the textured overload, which takes the centre.
    /// The border is grey, or yellow (255, 255, 64) when selected.
    /// </summary>
    private static void drawButton( float x, float y, float width, float height, bool selected ) {
        int r1 = 64;
        int g1 = 64;
        int b1 = 64;
        int a1 = 255;
        CLrenderFunctions.drawFillRectangle( (int)x, (int)y, (int)width, (int)height, 0, 0, 0, 127 );
        if ( selected )
            r1 = g1 = 255;
        // Top and bottom bars span the full width, while the side bars are inset 2 units so the
        // corners are not drawn twice.
        CLrenderFunctions.drawFillRectangle( (int)x, (int)y, (int)width, 2, r1, g1, b1, a1 );
        CLrenderFunctions.drawFillRectangle( (int)x, (int)(y + height- 2f), (int)width, 2, r1, g1, b1, a1 );
        CLrenderFunctions.drawFillRectangle( (int)x, (int)(y + 2f), 2, (int)(height - 4f), r1, g1, b1, a1 );
        CLrenderFunctions.drawFillRectangle( (int)(x + width- 2f), (int)(y + 2f), 2, (int)(height- 4f), r1, g1, b1, a1 );
    }

    private static void drawButton( float midX, float midY, float width, float height, ushort texID, CLgame2appearanceDef appearanceDef ) {
        // Converts the centre to a top-left corner and maps the appearance's S/T texture
        // coordinates onto the quad.
        CLrenderFunctions.drawTextureRectangle( midX - width / 2f, midY - height / 2f, width, height, texID,
                                                appearanceDef.getS1(), appearanceDef.getT1(), appearanceDef.getS2(), appearanceDef.getT2() );
    }

    public void render( bool on ) {

        // With no off appearance, the on state is drawn whatever on is.
        bool renderOn = on || offAppearanceDef == null;
        ushort texID = renderOn ? onTexID : offTexID;
        CLgame2appearanceDef appearanceDef = renderOn ? onAppearanceDef : offAppearanceDef;
        drawButton( midPosX, midPosY, width, height, texID, appearanceDef );
    }

    public void renderQuantity( int quantity ) {
        // Zero or negative quantities draw nothing.
        if ( quantity > 0 ) {
            // Right-justified and bottom-aligned a quarter-width right of centre, 5 units below
            // the button's bottom edge. The text instance is built and freed on every call.
            CLtextInstance textInstance = new CLtextInstance( CLfontManager.getFont1( 35f ), quantity.ToString(), midPosX + width/4f, midPosY + height / 2f + 5f, 35f, 0xffffffff, e_horizontalJustification.RIGHTJUSTIFIED, e_verticalJustification.BOTTOMJUSTIFIED );
            textInstance.renderText( CLgame2instance.game2OrthoCamera );
            textInstance.free();
            textInstance = null;
        }
    }

}
