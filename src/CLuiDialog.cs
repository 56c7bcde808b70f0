/*
 * Shows a modal dialog over a dimmed screen: a nine-slice frame, a title, body text, an optional
 * achievement block of two images and two text lines, and one dismiss button. Setters format text
 * or load textures, then call calcLayout, which places every rectangle around the screen centre,
 * and raise dirty. tick rebuilds the frame geometry only while dirty, and render draws from the
 * cached rectangles. Every touch is claimed; dismissAction runs when a press that began on the
 * button is released on it. free releases each retained texture by passing null to the same
 * setters.
 */
using Sce.PlayStation.Core;

public class CLuiDialog : CLuiElement
{
    /// <summary>
    /// Callback for the dismiss button; while it is null the button never enters its pressed state,
    /// so a release never fires anything.
    /// </summary>
    uiDialogAction dismissAction;

    /// <summary>
    /// Wrapped title string from formatText; its measured width and height drive calcLayout.
    /// </summary>
    string titleText;
    float titleTextSize;
    float titleTextWidth;
    float titleTextHeight;

    string bodyText;
    float bodyTextSize;
    float bodyTextWidth;
    float bodyTextHeight;

    /// <summary>
    /// Achievement title and body, laid out left-justified to the right of the achievement images.
    /// </summary>
    string aTitleText;
    float aTitleTextSize;
    float aTitleTextWidth;
    float aTitleTextHeight;
    string aBodyText;
    float aBodyTextSize;
    float aBodyTextWidth;
    float aBodyTextHeight;

    /// <summary>
    /// Set when a touch begins on the dismiss button while an action exists, and cleared on release
    /// or when the finger leaves the button.
    /// </summary>
    bool dismissButtonDown;

    ushort dismissButtonUpTexID;
    ushort dismissButtonDownTexID;
    ushort image1TexID;
    ushort image2TexID;
    ushort dialogTexID;
    CLpolyBuffer_pos3fst2f polyBuffer;

    /// <summary>
    /// Raised by the setters so the next tick rebuilds the frame geometry.
    /// </summary>
    bool dirty;
    /// <summary>
    /// Read by calcLayout to reserve room for the image row and by render to draw the images.
    /// </summary>
    bool achievementDialog;

    /// <summary>
    /// The layout is not recomputed here, so call this before setText, setAchievementText or
    /// setImage1/2 so that calcLayout sees the flag.
    /// </summary>
    public void setIsAchievementDialog(bool isAD)
    {
        achievementDialog = isAD;
    }

    /// <summary>
    /// Rectangles in this class hold left, top, width and height in indices 0 to 3.
    /// </summary>
    float[] dialogRect=new float[4];

    float[] titlePos=new float[2];
    float[] titleRect=new float[4];

    float[] bodyPos=new float[2];
    float[] bodyRect=new float[4];


    float[] aTitlePos=new float[2];
    float[] aTitleRect=new float[4];
    float[] aBodyPos=new float[2];
    float[] aBodyRect=new float[4];

    /// <summary>
    /// Texture coordinates hold s1, t1, s2 and t2, the corners of the sprite region in the atlas.
    /// </summary>
    float[] dismissButtonRect=new float[4];
    float[] dismissButtonUpTexCoords=new float[4];
    float[] dismissButtonDownTexCoords=new float[4];

    float[] image1Rect=new float[4];
    float[] image1TexCoords=new float[4];
    /// <summary>
    /// Vertical offset added to the row's running top in calcLayout, so it is relative to the image
    /// row and not to the screen.
    /// </summary>
    float image1YOffset;
    float[] image2Rect=new float[4];
    float[] image2TexCoords=new float[4];
    float image2YOffset;

    public CLuiDialog()
    {
        dismissAction=null;

        titleText=null;
        bodyText=null;

        aTitleText=null;
        aBodyText=null;

        dismissButtonDown=false;
        dismissButtonUpTexID=0;
        dismissButtonDownTexID=0;

        image1TexID=0;
        image2TexID=0;

        achievementDialog=false;

        // Screens taller than 640 pixels get larger text; these sizes must be set before any
        // setText call, because formatText wraps with them.
        if (CLglobals.getScreenHeight_pixels()>640)
        {
            titleTextSize=119.0f;
            bodyTextSize=34.0f;
            aTitleTextSize=34.0f;
            aBodyTextSize=20.0f;   
        }
        else
        {
            titleTextSize=95.0f;
            bodyTextSize=30.0f;
            aTitleTextSize=30.0f;
            aBodyTextSize=18.0f;
        }

        // Pixel coordinates are divided by the 2048 atlas size to get 0..1 texture coordinates;
        // the down cell sits directly above the up cell.
        string texFile="g2_misc1";
        float wt=2048;
        float ht=2048;
        setDismissButtonUpTexture(texFile,400/wt,1848/ht,600/wt,2048/ht);
        setDismissButtonDownTexture(texFile,400/wt,1648/ht,600/wt,1848/ht);

        // Frame texture is retained here and released in free.
        dialogTexID=CLtextureManager.loadAndRetainTexture("g2_misc1",CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG,
                Texture.e_textureType.TEXTURETYPE_ALPHA,true,false);

        dirty=true;

        // With no text and no achievement block this gives height 20+100+20 = 140 and the minimum
        // width of 300.
        calcLayout();
    }

    public override void free()
    {
        dismissAction=null;

        // Passing null to each setter releases its texture or string and leaves its ID at 0, so a
        // second free does nothing.
        setText(null,null);
        setAchievementText(null,null);

        setDismissButtonUpTexture(null,0,0,0,0);
        setDismissButtonDownTexture(null,0,0,0,0);

        setImage1(null,0,0,0,0,0,0,0,0);
        setImage2(null,0,0,0,0,0,0,0,0);

        if (dialogTexID!=0)
        {
            CLtextureManager.releaseTexture(dialogTexID);
            dialogTexID=0;
        }

        if (polyBuffer!=null)
        {
            polyBuffer=null;
        }
    }

    /// <summary>
    /// Only the dismiss callback is stored.
    /// </summary>
    public void addActions(uiDialogAction _dismissAction, uiDialogAction _tweetAction)
    {
        dismissAction=_dismissAction;
    }

    /// <summary>
    /// Previous strings are dropped first, so a null argument clears that line instead of keeping
    /// the old one.
    /// </summary>
    public void setText(string _titleText,string _bodyText)
    {
        if (titleText!=null)
            titleText=null;

        if (bodyText!=null)
            bodyText=null;

        int numLines;
        if (_titleText!=null)
        {
            // English titles use font6 at titleTextSize; other languages use font1 at a fixed 60,
            // wrapped to the screen width minus 50.
            if(CLgame2strings.languageIsEnglish())
            {
                CLfontManager.font6.formatText(_titleText,titleTextSize,out titleText,CLglobals.getScreenWidth_gl()-50,out titleTextWidth,out titleTextHeight,out numLines);
            }
            else
            {
                CLfontManager.getFont1(60.0f).formatText(_titleText,60.0f,out titleText,CLglobals.getScreenWidth_gl()-50,out titleTextWidth,out titleTextHeight,out numLines);
            }
        }
            
        if (_bodyText!=null)
            CLfontManager.getFont1(bodyTextSize).formatText(_bodyText,bodyTextSize,out bodyText,CLglobals.getScreenWidth_gl()-100,out bodyTextWidth,out bodyTextHeight,out numLines);

        // When both texts end up null the layout is left as it was, and only the frame is rebuilt.
        if (titleText!=null || bodyText!=null)
            calcLayout();

        dirty=true;
    }

    
    public void setAchievementText(string _aTitleText,string _aBodyText)
    {
        if (aTitleText!=null)
            aTitleText=null;

        if (aBodyText!=null)
            aBodyText=null;

        int numLines;
        if (_aTitleText!=null)
        {
            // Wrap width is the screen width minus 248, leaving room for the image column beside
            // the text.
            CLfontManager.getFont1(aTitleTextSize).formatText(_aTitleText,aTitleTextSize,out aTitleText,CLglobals.getScreenWidth_gl()-128-120,out aTitleTextWidth,out aTitleTextHeight,out numLines);
        }
            
        if (_aBodyText!=null)
        {
            CLfontManager.getFont1(aBodyTextSize).formatText(_aBodyText,aBodyTextSize,out aBodyText,CLglobals.getScreenWidth_gl()-128-120,out aBodyTextWidth,out aBodyTextHeight,out numLines);
        }
            
        if (aTitleText!=null || aBodyText!=null)
            calcLayout();

        dirty=true;
    }

    /// <summary>
    /// Releases the old texture before loading the new one; a null filename only releases it, and
    /// the old texture coordinates stay in place.
    /// </summary>
    public void setDismissButtonUpTexture(string texFilename,float s1,float t1,float s2,float t2)
    {
        if (dismissButtonUpTexID!=0)
        {
            CLtextureManager.releaseTexture(dismissButtonUpTexID);
            dismissButtonUpTexID=0;
        }

        if (texFilename!=null)
        {
            dismissButtonUpTexID=CLtextureManager.loadAndRetainTexture(texFilename,CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG,
                    Texture.e_textureType.TEXTURETYPE_ALPHA,true,false);
            dismissButtonUpTexCoords[0]=s1;
            dismissButtonUpTexCoords[1]=t1;
            dismissButtonUpTexCoords[2]=s2;
            dismissButtonUpTexCoords[3]=t2;
        }

        dirty=true;
    }

    
    public void setDismissButtonDownTexture(string texFilename,float s1,float t1,float s2,float t2)
    {
        if (dismissButtonDownTexID!=0)
        {
            CLtextureManager.releaseTexture(dismissButtonDownTexID);
            dismissButtonDownTexID=0;
        }

        if (texFilename!=null)
        {
            dismissButtonDownTexID=CLtextureManager.loadAndRetainTexture(texFilename,CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG,
                    Texture.e_textureType.TEXTURETYPE_ALPHA,true,false);
            dismissButtonDownTexCoords[0]=s1;
            dismissButtonDownTexCoords[1]=t1;
            dismissButtonDownTexCoords[2]=s2;
            dismissButtonDownTexCoords[3]=t2;
        }

        dirty=true;
    }

    /// <summary>
    /// Builds the frame as a 4 by 4 vertex grid: corner cells are 32 units wide and 16 tall, and
    /// the middle row and column stretch to fill the dialog.
    /// </summary>
    public override void tick()
    {
        if (dirty)
        {
            float left, li, ri, right, top, ti, bi, bottom;
            float lx, lix, rix, rx, ty, tiy, by;

            left=getLeft();
            right=getRight();
            li=left+32;
            ri=right-32;
            top=getTop();
            bottom=getBottom();
            ti=top+16;
            bi=bottom-16;

            // Fixed coordinates within the dialog texture; lix equals rix, so the whole middle
            // column samples a single texture column.
            lx=0.06347656f;
            lix=0.09472656f;
            rix=0.09472656f;
            rx=0.12597656f;
            ty=0.51464844f;
            tiy=0.53027344f;
            by=0.54589844f;
                
            // Created once with room for 16 vertices and 54 indices, which is nine quads at six
            // indices each; later rebuilds only rebind the texture.
            if (polyBuffer==null)
                polyBuffer=new CLpolyBuffer_pos3fst2f(16,54,dialogTexID);
            else
                polyBuffer.setTexID(dialogTexID);

            polyBuffer.reset();

            polyBuffer.addVertex(left,top,lx,ty);
            polyBuffer.addVertex(li,top,lix,ty);
            polyBuffer.addVertex(ri,top,rix,ty);
            polyBuffer.addVertex(right,top,rx,ty);

            polyBuffer.addVertex(left,ti,lx,tiy);
            polyBuffer.addVertex(li,ti,lix,tiy);
            polyBuffer.addVertex(ri,ti,rix,tiy);
            polyBuffer.addVertex(right,ti,rx,tiy);

            polyBuffer.addVertex(left,bi,lx,tiy);
            polyBuffer.addVertex(li,bi,lix,tiy);
            polyBuffer.addVertex(ri,bi,rix,tiy);
            polyBuffer.addVertex(right,bi,rx,tiy);

            polyBuffer.addVertex(left,bottom,lx,by);
            polyBuffer.addVertex(li,bottom,lix,by);
            polyBuffer.addVertex(ri,bottom,rix,by);
            polyBuffer.addVertex(right,bottom,rx,by);
                
            // Vertex ii and its right neighbour ii+1 pair with the two below them, ii+4 and ii+5.
            // For example, i=1 and j=2 give ii=6 and the quad 6,7,10,11, which is the middle-right
            // cell.
            for (int i=0;i<3;i++)
            {
                for (int j=0;j<3;j++)
                {
                    int ii=i*4+j;
                    polyBuffer.addQuadIndices((ushort)ii,(ushort)(ii+1),(ushort)(ii+4),(ushort)(ii+5));
                }
            }

            polyBuffer.prepareForRender();

            dirty=false;
        }
    }

    /// <summary>
    /// Draw order is vignette, frame, button, achievement images, then all text after end2d, so
    /// text sits on top of everything else.
    /// </summary>
    public override void render(CLcamera camera)
    {
        CLrenderFunctions.begin2d(camera);
        CLrenderFunctions.drawVignette(0xc0); //75% black

        if (polyBuffer!=null)
            polyBuffer.render(camera.getMatrix());

        // The pressed sprite is used only when a touch is down and that texture exists; otherwise
        // the up sprite is used, and with neither a translucent filled rectangle stands in.
        if (dismissButtonDown && dismissButtonDownTexID!=0)
        {
            CLrenderFunctions.drawTextureRectangle(dismissButtonRect[0],dismissButtonRect[1],dismissButtonRect[2],dismissButtonRect[3],
                    dismissButtonDownTexID,dismissButtonDownTexCoords[0],dismissButtonDownTexCoords[1],dismissButtonDownTexCoords[2],dismissButtonDownTexCoords[3]);
        }
        else if (dismissButtonUpTexID!=0)
        {
            CLrenderFunctions.drawTextureRectangle(dismissButtonRect[0],dismissButtonRect[1],dismissButtonRect[2],dismissButtonRect[3],
                    dismissButtonUpTexID,dismissButtonUpTexCoords[0],dismissButtonUpTexCoords[1],dismissButtonUpTexCoords[2],dismissButtonUpTexCoords[3]);
        }
        else
            CLrenderFunctions.drawFillRectangle((int)dismissButtonRect[0],(int)dismissButtonRect[1],(int)dismissButtonRect[2],(int)dismissButtonRect[3],0xffffff7f);

		// Both images are drawn only for achievement dialogs, at the positions calcLayout
		// assigned.
		if (achievementDialog)
		{
        CLrenderFunctions.drawTextureRectangle(image1Rect[0],image1Rect[1],image1Rect[2],image1Rect[3],
                image1TexID,image1TexCoords[0],image1TexCoords[1],image1TexCoords[2],image1TexCoords[3]);
        CLrenderFunctions.drawTextureRectangle(image2Rect[0],image2Rect[1],image2Rect[2],image2Rect[3],
                image2TexID,image2TexCoords[0],image2TexCoords[1],image2TexCoords[2],image2TexCoords[3]);
		}
        
        CLrenderFunctions.end2d();

        float dummy1,dummy2;
        // Title is centre-justified about the middle of titleRect, at its top edge.
        if (titleText!=null)
        {
            if (CLgame2strings.languageIsEnglish())
            {
                CLfontManager.font6.renderFormattedText(titleText,95.0f,camera,
                        titleRect[0]+titleRect[2]/2.0f, titleRect[1],0xffffffff,CLglobals.getScreenWidth_gl(),
                        e_horizontalJustification.CENTREJUSTIFIED,e_verticalJustification.TOPJUSTIFIED,out dummy1,out dummy2);
            }
            else
            {
                CLfontManager.getFont1(60.0f).renderFormattedText(titleText,60.0f,camera,
                        titleRect[0]+titleRect[2]/2.0f, titleRect[1],0x233643ff,CLglobals.getScreenWidth_gl(),
                        e_horizontalJustification.CENTREJUSTIFIED,e_verticalJustification.TOPJUSTIFIED,out dummy1,out dummy2);
            }
        }
            
        if (bodyText!=null)
            CLfontManager.getFont1(bodyTextSize).renderFormattedText(bodyText,bodyTextSize,camera,
                    bodyRect[0]+bodyRect[2]/2.0f, bodyRect[1],0x466d86ff,CLglobals.getScreenWidth_gl(),
                    e_horizontalJustification.CENTREJUSTIFIED,e_verticalJustification.TOPJUSTIFIED,out dummy1,out dummy2);

        // Achievement lines are left-justified at startTextX from calcLayout.
        if (aTitleText!=null)
            CLfontManager.getFont1(aTitleTextSize).renderFormattedText(aTitleText,aTitleTextSize,camera,
                    aTitleRect[0], aTitleRect[1],0x466d86ff,CLglobals.getScreenWidth_gl(),
                    e_horizontalJustification.LEFTJUSTIFIED,e_verticalJustification.TOPJUSTIFIED,out dummy1,out dummy2);

        if (aBodyText!=null)
            CLfontManager.getFont1(aBodyTextSize).renderFormattedText(aBodyText,aBodyTextSize,camera,
                    aBodyRect[0], aBodyRect[1],0x466d86ff,CLglobals.getScreenWidth_gl(),
                    e_horizontalJustification.LEFTJUSTIFIED,e_verticalJustification.TOPJUSTIFIED,out dummy1,out dummy2);
    }

    /// <summary>
    /// The y position stored here is a placeholder; calcLayout sets the real top from the running
    /// layout cursor plus Yoffset. Layout is recomputed even when the image is cleared.
    /// </summary>
    public void setImage1(string texFilename,float s1,float t1,float s2, float t2, float imageX, float Yoffset, float imageWidth, float imageHeight)
    {
        if (image1TexID!=0)
        {
            CLtextureManager.releaseTexture(image1TexID);
            image1TexID=0;
        }

        if (texFilename!=null)
        {
            image1TexID=CLtextureManager.loadAndRetainTexture(texFilename,CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG,Texture.e_textureType.TEXTURETYPE_ALPHA,true,false);
            image1TexCoords[0]=s1;
            image1TexCoords[1]=t1;
            image1TexCoords[2]=s2;
            image1TexCoords[3]=t2;
            image1Rect[0]=imageX;
            image1Rect[1]=0;
            image1Rect[2]=imageWidth;
            image1Rect[3]=imageHeight;
            image1YOffset = Yoffset;
        }

        calcLayout();
    }

    public void setImage2(string texFilename,float s1,float t1,float s2, float t2, float imageX, float Yoffset, float imageWidth, float imageHeight)
    {
        if (image2TexID!=0)
        {
            CLtextureManager.releaseTexture(image2TexID);
            image2TexID=0;
        }

        if (texFilename!=null)
        {
            image2TexID=CLtextureManager.loadAndRetainTexture(texFilename,CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG,Texture.e_textureType.TEXTURETYPE_ALPHA,true,false);
            image2TexCoords[0]=s1;
            image2TexCoords[1]=t1;
            image2TexCoords[2]=s2;
            image2TexCoords[3]=t2;
			image2Rect[0]=imageX;
			image2Rect[1]=0;
			image2Rect[2]=imageWidth;
			image2Rect[3]=imageHeight;
            image2YOffset = Yoffset;
        }

        calcLayout();
    }

    /// <summary>
    /// Sizes the dialog to its contents, centres it on screen, then walks a cursor from the top to
    /// stack title, body, achievement row and button.
    /// </summary>
    void calcLayout()
    {
        float screenWidth=CLglobals.getScreenWidth_gl();
        float screenMidX=screenWidth*0.5f;

		// Reserves the height of image2 plus 40 only when this is an achievement dialog.
		float achievementImageHeight = achievementDialog ? image2Rect[3] + 40.0f : 0.0f;
        // With a title 100 tall and a body 80 tall: 20 + 120 + 100 + 100 + 20 = 360.
        float dialogHeight=20+ //border
            (titleText!=null? titleTextHeight+20 : 0.0f)+ //if we have text
            (bodyText!=null? bodyTextHeight+20 : 0.0f)+ //if we have text
            
			achievementImageHeight + 

            100+ //button
            20; //border

        // Width is the widest of 300 and each present part plus its margins. For a title 400 wide:
        // 80+400+60+20 = 560.
        float dialogWidth=300;
        if (titleText!=null)
            dialogWidth=FMath.Max(dialogWidth,80+titleTextWidth+60+20); //text size+border+buttonsize+border
        if (bodyText!=null)
            dialogWidth=FMath.Max(dialogWidth,20+bodyTextWidth+20); //text size+border+border
        if (achievementDialog)
            dialogWidth=FMath.Max(dialogWidth,aBodyTextWidth+128+100); //text size+border+border
        // Clamped to leave at least 10 units of screen width.
        dialogWidth=FMath.Min(screenWidth-10,dialogWidth);

        setSize(dialogWidth,dialogHeight);
        
        // Centred and floored; on a 960 by 544 screen a 560 by 360 dialog lands at x 200, y 92.
        float tempY=FMath.Floor(CLglobals.getScreenHeight_gl()/2.0f-dialogHeight/2.0f);
        float tempX=FMath.Floor(CLglobals.getScreenWidth_gl()/2.0f-dialogWidth/2.0f);
        dialogRect[0]=tempX;
        dialogRect[1]=tempY;
        dialogRect[2]=dialogWidth;
        dialogRect[3]=dialogHeight;

        // Cursor starts below the 20-unit top border; each text block advances it by its height
        // plus 20.
        tempY+=20;
        if (titleText!=null)
        {
            titleRect[0]=FMath.Floor(screenMidX-titleTextWidth/2.0f);
            titleRect[1]=tempY;
            titleRect[2]=titleTextWidth;
            titleRect[3]=titleTextHeight;
            tempY+=titleTextHeight+20;
        }

        if (bodyText!=null)
        {
            bodyRect[0]=FMath.Floor(screenMidX-bodyTextWidth/2.0f);
            bodyRect[1]=tempY;
            bodyRect[2]=bodyTextWidth;
            bodyRect[3]=bodyTextHeight;
            tempY+=bodyTextHeight+20;
        }

        if (achievementDialog)
{
            tempY+=20;
            // The image2 width plus the wider achievement line are centred as one block, and the
            // text starts right after image2's width.
            float bWidthPlusImageWidth=image2Rect[2]+FMath.Max(aTitleTextWidth,aBodyTextWidth);
            float startX = FMath.Floor(screenWidth*0.5f - bWidthPlusImageWidth*0.5f);
            float startTextX = startX+image2Rect[2];

            image1Rect[1]=tempY + image1YOffset;
            image1Rect[0]=startX;
            image2Rect[1]=tempY + image2YOffset;
            // Centres image2 horizontally on image1. For example, widths 100 and 128 put image2 14
            // units left of startX.
            image2Rect[0]=startX - (image2Rect[2]-image1Rect[2])*0.5f;

            if (aTitleText!=null)
            {
                tempY+=30;
                aTitleRect[0]=startTextX;
                aTitleRect[1]=tempY;
                aTitleRect[2]=aTitleTextWidth;
                aTitleRect[3]=aTitleTextHeight;
                tempY+=aTitleTextHeight;
            }

            if (aBodyText!=null)
            {
                aBodyRect[0]=startTextX;
                aBodyRect[1]=tempY;
                aBodyRect[2]=aBodyTextWidth;
                aBodyRect[3]=aBodyTextHeight;
            }
			// Cursor jumps to the bottom of image2, so the button always sits below the image and
			// not below the achievement text.
			tempY = image2Rect[1] + image2Rect[3];
        }

        // With a title the 100 by 100 button is centred; without one, its right edge sits 10 units
        // left of the screen centre.
        if (titleText!=null)
        {
            dismissButtonRect[0]=screenMidX-50;
            dismissButtonRect[1]=tempY;
            dismissButtonRect[2]=100;
            dismissButtonRect[3]=100;
        }
        else
        {
            dismissButtonRect[0]=screenMidX-10-100;
            dismissButtonRect[1]=tempY;
            dismissButtonRect[2]=100;
            dismissButtonRect[3]=100;
        }
    }

    /// <summary>
    /// A press on the button is recorded only when a dismiss action exists.
    /// </summary>
    public override bool handleTouchBegan(float x, float y)
    {
        if (isPointInButton(x,y,dismissButtonRect))
        {
            if (dismissAction!=null)
                dismissButtonDown=true;
            else
                dismissButtonDown=false;

            return true;
        }
        else
            return true; //eat taps behind dialog, too. breaks your favorites in ads and settings in main menu dialog otherwise
    }

    /// <summary>
    /// Once the finger leaves the button the pressed state stays off until a new touch begins, even
    /// if the finger slides back.
    /// </summary>
    public override void handleTouchMoved(float x, float y)
    {
        if (dismissAction!=null)
        {
            if (dismissButtonDown)
                dismissButtonDown=isPointInButton(x,y,dismissButtonRect);
        }
        else
        {
            dismissButtonDown=false;
        }
    }

    /// <summary>
    /// The action fires only for a press that is still over the button when the touch ends.
    /// </summary>
    public override void handleTouchEnded(float x, float y)
    {
        if (dismissButtonDown)
        {
            dismissButtonDown=false;

            if (dismissAction!=null)
                dismissAction();
        }
    }

    /// <summary>
    /// Hit box is the rectangle widened by touchBorder on every side; the right and bottom edges
    /// are exclusive.
    /// </summary>
    private bool isPointInButton(float x, float y, float[] buttonRect)
    {
        if (x<buttonRect[0]-touchBorder || y<buttonRect[1]-touchBorder || 
                x>=buttonRect[0]+buttonRect[2]+touchBorder || y>=buttonRect[1]+buttonRect[3]+touchBorder)
            return false;
        else
            return true;
    }
}
