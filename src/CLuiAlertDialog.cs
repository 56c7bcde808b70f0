/*
 * Shows a modal alert that has an optional title, optional body text and one dismiss button, drawn
 * over a darkened screen. setText wraps the strings with the font manager and calls calcLayout,
 * which sizes the element and centres the text and button rectangles on the screen. Setters only
 * raise the dirty flag, and the next tick rebuilds the nine-slice panel mesh, so tick must run
 * before render shows any change. Touch handlers track presses on the button, and a release on it
 * hands the dialog to CLalertManager.removeCurrentAlert.
 */
using System.Linq;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

public class CLuiAlertDialog : CLuiElement {
    private string titleText;
    private float titleTextSize;
    private float titleTextWidth;
    private float titleTextHeight;

    private string bodyText;
    private float bodyTextSize;
    private float bodyTextWidth;
    private float bodyTextHeight;

    private bool dismissButtonDown;
    private ushort dismissButtonUpTexID;
    private ushort dismissButtonDownTexID;

    private ushort dialogTexID;
    private CLpolyBuffer_pos3fst2f polyBuffer;
    private bool dirty;

    /// <summary>
    /// Each rectangle array holds x, y, width and height; each texture-coordinate array holds s1,
    /// t1, s2 and t2.
    /// </summary>
    private float[] dialogRect = new float[4];
    private float[] titlePos = new float[2];
    private float[] titleRect = new float[4];
    private float[] bodyPos = new float[2];
    private float[] bodyRect = new float[4];
    private float[] dismissButtonRect = new float[4];
    private float[] dismissButtonUpTexCoords = new float[4];
    private float[] dismissButtonDownTexCoords = new float[4];

    public CLuiAlertDialog() {
        titleText = null;
        bodyText = null;
        dismissButtonDown = false;
        dismissButtonUpTexID = 0;
        dismissButtonDownTexID = 0;

        // Screens taller than 640 pixels get larger text, at 119/34 instead of 95/30.
        if (CLglobals.getScreenHeight_pixels() > 640) {
            titleTextSize = 119.0f;
            bodyTextSize = 34.0f;
        } else {
            titleTextSize = 95.0f;
            bodyTextSize = 30.0f;
        }

        string path = "g2_misc1";
        float tsize_f = 2048.0f;
        // Coordinates are fractions of tsize_f. The up image spans 400–600 by 1848–2048 and the
        // pressed image sits in the 200-pixel band just above it, for example 400/2048 ≈ 0.195.
        setDismissButtonUpTexture(path, 400.0f / tsize_f, 1848.0f / tsize_f, 600.0f / tsize_f, 2048.0f / tsize_f);
        setDismissButtonDownTexture(path, 400.0f / tsize_f, 1648.0f / tsize_f, 600.0f / tsize_f, 1848.0f / tsize_f);

        dialogTexID = CLtextureManager.loadAndRetainTexture("g2_misc1", CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);

        dirty = true;

        // With no text yet, the layout is the minimum: h = 20 + 100 + 20 = 140 and w = 260.
        calcLayout();
    }

    public override void free() {
        // Passing nulls here clears both strings, and the null filenames below release each
        // retained button texture.
        setText(null, null);

        setDismissButtonUpTexture(null, 0.0f, 0.0f, 0.0f, 0.0f);
        setDismissButtonDownTexture(null, 0.0f, 0.0f, 0.0f, 0.0f);

        if (dialogTexID != 0) {
            CLtextureManager.releaseTexture(dialogTexID);
            dialogTexID = 0;
        }

        if (polyBuffer != null) {
            polyBuffer = null;
        }
    }

    /// <summary>
    /// Both old strings are dropped first, so a null argument removes that part. Layout is
    /// recomputed only when at least one new string exists. setText(null, null) keeps the previous
    /// rectangles but still marks the mesh dirty.
    /// </summary>
    public void setText(string _titleText, string _bodyText) {
        if (titleText != null)
            titleText = null;
        if (bodyText != null)
            bodyText = null;

        int numFormattedTextChars;
        // The title font choice must match the one in render, or the measured width and height
        // will not fit the drawn text. Title lines wrap 50 units inside the screen width and body
        // lines wrap 100 units inside it.
        if (_titleText != null) {
            // Switch to different font for non-English languages
            if (CLgame2strings.languageIsEnglish())
                CLfontManager.font6.formatText(_titleText, titleTextSize, out titleText, CLglobals.getScreenWidth_gl() - 50.0f, out titleTextWidth, out titleTextHeight, out numFormattedTextChars);
            else
                CLfontManager.getFont1(60.0f).formatText(_titleText, titleTextSize * 0.7f, out titleText, CLglobals.getScreenWidth_gl() - 50.0f, out titleTextWidth, out titleTextHeight, out numFormattedTextChars);
        }
        if (_bodyText != null)
            CLfontManager.getFont1(bodyTextSize).formatText(_bodyText, bodyTextSize, out bodyText, CLglobals.getScreenWidth_gl() - 100.0f, out bodyTextWidth, out bodyTextHeight, out numFormattedTextChars);

        if (titleText != null || bodyText != null)
            calcLayout();

        dirty = true;
    }

    /// <summary>
    /// Any texture this setter retained earlier is released first, so the setter holds at most one
    /// retain. A null filename only releases it and leaves the old coordinates in place.
    /// </summary>
    public void setDismissButtonUpTexture(string texFilename, float s1, float t1, float s2, float t2) {
        if (dismissButtonUpTexID != 0) {
            CLtextureManager.releaseTexture(dismissButtonUpTexID);
            dismissButtonUpTexID = 0;
        }

        if (texFilename != null) {
            dismissButtonUpTexID = CLtextureManager.loadAndRetainTexture(texFilename, CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);
            dismissButtonUpTexCoords[0] = s1;
            dismissButtonUpTexCoords[1] = t1;
            dismissButtonUpTexCoords[2] = s2;
            dismissButtonUpTexCoords[3] = t2;
        }

        dirty = true;
    }

    public void setDismissButtonDownTexture(string texFilename, float s1, float t1, float s2, float t2) {
        if (dismissButtonDownTexID != 0) {
            CLtextureManager.releaseTexture(dismissButtonDownTexID);
            dismissButtonDownTexID = 0;
        }

        if (texFilename != null) {
            dismissButtonDownTexID = CLtextureManager.loadAndRetainTexture(texFilename, CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);
            dismissButtonDownTexCoords[0] = s1;
            dismissButtonDownTexCoords[1] = t1;
            dismissButtonDownTexCoords[2] = s2;
            dismissButtonDownTexCoords[3] = t2;
        }

        dirty = true;
    }

    /// <summary>
    /// The mesh is rebuilt only when dirty. The buffer is created on first use and later only given
    /// the current texture ID, then refilled from reset.
    /// </summary>
    public override void tick() {
        if (dirty) {
            float left = getLeft();
            float right = getRight();
            float leftInner = left + 32.0f;
            float rightInner = right - 32.0f;
            float top = getTop();
            float bottom = getBottom();
            float topInner = top + 16.0f;
            float bottomInner = bottom - 16.0f;

            if (polyBuffer == null)
                polyBuffer = new CLpolyBuffer_pos3fst2f(4 * 4, 3 * 3 * 6, dialogTexID);
            else
                polyBuffer.setTexID(dialogTexID);

            polyBuffer.reset();
            // The mesh is a 4×4 vertex grid, rows top, top+16, bottom−16 and bottom, by columns
            // left, left+32, right−32 and right. Both inner columns sample s = 194 and both inner
            // rows sample t = 1086, so the edges and centre stretch a single texel line while the
            // corners keep their texture.
            polyBuffer.addVertex(left, top, 130.0f/2048.0f, 1054.0f/2048.0f);
            polyBuffer.addVertex(leftInner, top, 194.0f/2048.0f, 1054.0f/2048.0f);
            polyBuffer.addVertex(rightInner, top, 194.0f/2048.0f, 1054.0f/2048.0f);
            polyBuffer.addVertex(right, top, 258.0f/2048.0f, 1054.0f/2048.0f);
            polyBuffer.addVertex(left, topInner, 130.0f/2048.0f, 1086.0f/2048.0f);
            polyBuffer.addVertex(leftInner, topInner, 194.0f/2048.0f, 1086.0f/2048.0f);
            polyBuffer.addVertex(rightInner, topInner, 194.0f/2048.0f, 1086.0f/2048.0f);
            polyBuffer.addVertex(right, topInner, 258.0f/2048.0f, 1086.0f/2048.0f);
            polyBuffer.addVertex(left, bottomInner, 130.0f/2048.0f, 1086.0f/2048.0f);
            polyBuffer.addVertex(leftInner, bottomInner, 194.0f/2048.0f, 1086.0f/2048.0f);
            polyBuffer.addVertex(rightInner, bottomInner, 194.0f/2048.0f, 1086.0f/2048.0f);
            polyBuffer.addVertex(right, bottomInner, 258.0f/2048.0f, 1086.0f/2048.0f);
            polyBuffer.addVertex(left, bottom, 130.0f/2048.0f, 1118.0f/2048.0f);
            polyBuffer.addVertex(leftInner, bottom, 194.0f/2048.0f, 1118.0f/2048.0f);
            polyBuffer.addVertex(rightInner, bottom, 194.0f/2048.0f, 1118.0f/2048.0f);
            polyBuffer.addVertex(right, bottom, 258.0f/2048.0f, 1118.0f/2048.0f);
            // Each of the 9 quads uses the vertex, its right neighbour and the two below them. For
            // i = 1, j = 2, baseIndex = 6 gives 6, 7, 10, 11. This needs the 16 vertices and 54
            // indices allocated above.
            for (int i = 0; i < 3; i++) {
                for (int j = 0; j < 3; j++) {
                    int baseIndex = i * 4 + j;
                    polyBuffer.addQuadIndices((ushort)baseIndex, (ushort)(baseIndex + 1), (ushort)(baseIndex + 4), (ushort)(baseIndex + 5));
                }
            }
            polyBuffer.prepareForRender();

            dirty = false;
        }
    }

    public override void render(CLcamera camera) {
        // The vignette, panel and button are drawn inside one 2D block. The text is drawn after
        // end2d, so it sits on top of the panel.
        CLrenderFunctions.begin2d(camera);
        CLrenderFunctions.drawVignette(192);
        if (polyBuffer != null)
            polyBuffer.render(camera.getMatrix());
        // The pressed image is used only if it is loaded. Otherwise the up image is drawn, and
        // with neither image a filled rectangle in a fixed colour marks the button.
        if (dismissButtonDown && dismissButtonDownTexID != 0) {
            CLrenderFunctions.drawTextureRectangle(dismissButtonRect[0], dismissButtonRect[1], dismissButtonRect[2], dismissButtonRect[3], dismissButtonDownTexID, dismissButtonDownTexCoords[0], dismissButtonDownTexCoords[1], dismissButtonDownTexCoords[2], dismissButtonDownTexCoords[3]);
        } else if (dismissButtonUpTexID != 0) {
            CLrenderFunctions.drawTextureRectangle(dismissButtonRect[0], dismissButtonRect[1], dismissButtonRect[2], dismissButtonRect[3], dismissButtonUpTexID, dismissButtonUpTexCoords[0], dismissButtonUpTexCoords[1], dismissButtonUpTexCoords[2], dismissButtonUpTexCoords[3]);
        } else {
            CLrenderFunctions.drawFillRectangle((int)dismissButtonRect[0], (int)dismissButtonRect[1], (int)dismissButtonRect[2], (int)dismissButtonRect[3], 0xFFFFFF7F);
        }
        CLrenderFunctions.end2d();

        float xPlusWidth;
        float yPlusHeight;
        if (titleText != null) {
            // Switch to different font for non-English languages
            if (CLgame2strings.languageIsEnglish())
                CLfontManager.font6.renderFormattedText(titleText, titleTextSize, camera, titleRect[0] + titleRect[2] / 2, titleRect[1], 0xFFFFFFFF, CLglobals.getScreenWidth_gl(), e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.TOPJUSTIFIED, out xPlusWidth, out yPlusHeight);
            else
                CLfontManager.getFont1(titleTextSize * 0.7f).renderFormattedText(titleText, titleTextSize * 0.7f, camera, titleRect[0] + titleRect[2] / 2, titleRect[1], 0x233643FF, CLglobals.getScreenWidth_gl(), e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.TOPJUSTIFIED, out xPlusWidth, out yPlusHeight);
        }
        if (bodyText != null)
            CLfontManager.getFont1(bodyTextSize).renderFormattedText(bodyText, bodyTextSize, camera, bodyRect[0] + bodyRect[2] / 2, bodyRect[1], 0x466D86FF, CLglobals.getScreenWidth_gl(), e_horizontalJustification.CENTREJUSTIFIED, e_verticalJustification.TOPJUSTIFIED, out xPlusWidth, out yPlusHeight);
    }

    /// <summary>
    /// Example: titleTextHeight 100 and width 300 with bodyTextHeight 80 and width 500 give h = 20
    /// + 120 + 100 + 100 + 20 = 360. They give w = max(260, 460, 540) = 540, and the top y =
    /// floor(screenH/2 − 180).
    /// </summary>
    private void calcLayout() {
        float screenW = CLglobals.getScreenWidth_gl();
        float screenWOverTwo = screenW / 2.0f;
        float h = 20.0f + (titleText != null ? titleTextHeight + 20.0f : 0.0f) + (bodyText != null ? bodyTextHeight + 20.0f : 0.0f) + 100.0f + 20.0f;
        float w = 260.0f;
        if (titleText != null)
            w = FMath.Max(w, 80.0f + titleTextWidth + 60.0f + 20.0f);
        if (bodyText != null)
            w = FMath.Max(w, 20.0f + bodyTextWidth + 20.0f);
        setSize(w, h);

        float y = FMath.Floor(CLglobals.getScreenHeight_gl() / 2.0f - h / 2.0f);
        float x = FMath.Floor(CLglobals.getScreenWidth_gl() / 2.0f - w / 2.0f);
        dialogRect[0] = x;
        dialogRect[1] = y;
        dialogRect[2] = w;
        dialogRect[3] = h;

        y += 20.0f;
        if (titleText != null) {
            // The text is centred on the screen midpoint rather than on dialogRect, which lines up
            // because the dialog is also centred.
            titleRect[0] = FMath.Floor(screenWOverTwo - titleTextWidth / 2.0f);
            titleRect[1] = y;
            titleRect[2] = titleTextWidth;
            titleRect[3] = titleTextHeight;
            y += titleTextHeight + 20.0f;
        }
        if (bodyText != null) {
            bodyRect[0] = FMath.Floor(screenWOverTwo - bodyTextWidth / 2.0f);
            bodyRect[1] = y;
            bodyRect[2] = bodyTextWidth;
            bodyRect[3] = bodyTextHeight;
            y += bodyTextHeight + 20.0f;
        }
        // With a title the 100×100 button is centred. Without one, its right edge sits 10 units
        // left of the screen centre.
        if (titleText != null) {
            dismissButtonRect[0] = screenWOverTwo - 50.0f;
            dismissButtonRect[1] = y;
            dismissButtonRect[2] = 100.0f;
            dismissButtonRect[3] = 100.0f;
        } else {
            dismissButtonRect[0] = screenWOverTwo - 10.0f - 100.0f;
            dismissButtonRect[1] = y;
            dismissButtonRect[2] = 100.0f;
            dismissButtonRect[3] = 100.0f;
        }
    }

    /// <summary>
    /// Every touch-began returns true, so the dialog takes all touches, even those outside the
    /// button.
    /// </summary>
    public override bool handleTouchBegan(float x, float y) {
        if (isPointInButton(x, y, dismissButtonRect)) {
            dismissButtonDown = true;
            return true;
        } else {
            dismissButtonDown = false;
            return true;
        }
    }

    /// <summary>
    /// Once the finger leaves the button the press is lost, and it cannot return to pressed until a
    /// new touch begins.
    /// </summary>
    public override void handleTouchMoved(float x, float y) {
        if (dismissButtonDown) {
            dismissButtonDown = isPointInButton(x, y, dismissButtonRect);
        } else {
            dismissButtonDown = false;
        }
    }

    /// <summary>
    /// The dialog is dismissed only if the press was still inside the button. The release
    /// coordinates are not checked.
    /// </summary>
    public override void handleTouchEnded(float x, float y) {
        if (dismissButtonDown) {
            dismissButtonDown = false;
            CLalertManager.removeCurrentAlert(this);
        }
    }

    /// <summary>
    /// The test is half-open and widened by touchBorder on every side. For a rect of 430, 300, 100,
    /// 100 and a border of 10, x is accepted in [420, 540).
    /// </summary>
    private bool isPointInButton(float x, float y, float[] buttonRect) {
        if (x < buttonRect[0] - touchBorder || 
                y < buttonRect[1] - touchBorder || 
                x >= buttonRect[0] + buttonRect[2] + touchBorder || 
                y >= buttonRect[1] + buttonRect[3] + touchBorder)
            return false;
        return true;
    }
}
