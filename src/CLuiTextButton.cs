/// <summary>
/// Draws a touch button as a stretchable nine-slice frame cut from up or down texture regions, with
/// one line of centred text, and runs its action when a touch is released over it. Setters only
/// record state and raise buttonDirty or textDirty. tick rebuilds frame or text geometry from those
/// flags, and render draws whichever buffers exist, tinting the frame with the button colour.
/// Pressing switches the frame between the up and down regions and forces a rebuild; addAction and
/// setEnabled decide whether touches are claimed at all.
/// </summary>
public class CLuiTextButton : CLuiElement
{
    CLfont font;
    string text;
    float scale;
    uint buttonrgba;
    uint textrgba;
    bool enabled;
    bool down;
    float[] upTexCoords=new float[4];
    float[] downTexCoords=new float[4];
    ushort upTexID;
    ushort downTexID;
    float textSizeX;
    float textSizeY;

    CLpolyBuffer_pos3fst2f buttonPolyBuffer;
    CLpolyBuffer_pos3fst2fcol4ub textPolyBuffer;

    /// <summary>
    /// Separate flags let text changes and frame changes rebuild only their own buffer.
    /// </summary>
    bool buttonDirty;
    bool textDirty;

    uiTextButtonAction buttonAction;

    /// <summary>
    /// Starts disabled with no action or text; both frame regions come from the same atlas, so tick
    /// has a texture to build with from the first frame.
    /// </summary>
    public CLuiTextButton()
    {
        font=null;
        text=null;
        scale=1;
        buttonrgba=textrgba=0xffffffff;
        buttonAction=null;
        enabled=false;
        down=false;
        upTexID=0;
        downTexID=0;
        textSizeX=0;
        textSizeY=0;

        buttonDirty=true;
        textDirty=false;

        setUpTexture("g2_misc1", 0.06347656f,0.51464844f,0.12597656f,0.54589844f);
        setDownTexture("g2_misc1", 0.12695312f,0.51464844f,0.18945312f,0.54589844f);
    }

    public override void free()
    {
        font=null;

        // Clearing the text makes the next tick drop textPolyBuffer.
        if (text!=null)
            setText(null,null);

        if (upTexID!=0)
        {
            CLtextureManager.releaseTexture(upTexID);
            upTexID=0;
        }
        if (downTexID!=0)
        {
            CLtextureManager.releaseTexture(downTexID);
            downTexID=0;
        }

        if (buttonPolyBuffer!=null)
            buttonPolyBuffer=null;

        if (textPolyBuffer!=null)
            textPolyBuffer=null;
            
        buttonAction=null;
    }

    public bool isEnabled()
    {
        return enabled;
    }

    public void setEnabled(bool val)
    {
        enabled=val;
    }

    /// <summary>
    /// Measures the text into textSizeX and textSizeY only when both font and text are given;
    /// otherwise the previous sizes are kept. The text geometry is built later in tick.
    /// </summary>
    public void setText(CLfont newFont,string newText,float newScale=1.0f)
    {
        if (text!=null)
            text=null;

        if (newText!=null)
            text=newText;
        else
            text=null;

        font=newFont;
        scale=newScale;

        if (newFont!=null && newText!=null)
        {
            newFont.calcSize(text, scale, out textSizeX, out textSizeY, null, null);
        }

        textDirty=true;
    }

    public void setButtonColor(uint newRgba)
    {
        buttonrgba=newRgba;
        buttonDirty=true;
    }

    public void setTextColor(uint newRgba)
    {
        textrgba=newRgba;
        textDirty=true;
    }

    /// <summary>
    /// Releases the previously retained up texture before loading the new one, so each texture ID
    /// is held once.
    /// </summary>
    public void setUpTexture(string texFilename,float s1,float t1,float s2,float t2)
    {
        if (upTexID!=0)
            CLtextureManager.releaseTexture(upTexID);

        upTexID=CLtextureManager.loadAndRetainTexture(texFilename,CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG,
                Texture.e_textureType.TEXTURETYPE_ALPHA,true,false);
        upTexCoords[0]=s1;
        upTexCoords[1]=t1;
        upTexCoords[2]=s2;
        upTexCoords[3]=t2;

        buttonDirty=true;
    }

    public void setDownTexture(string texFilename,float s1,float t1,float s2,float t2)
    {
        if (downTexID!=0)
            CLtextureManager.releaseTexture(downTexID);

        downTexID=CLtextureManager.loadAndRetainTexture(texFilename,CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG,
                Texture.e_textureType.TEXTURETYPE_ALPHA,true,false);
        downTexCoords[0]=s1;
        downTexCoords[1]=t1;
        downTexCoords[2]=s2;
        downTexCoords[3]=t2;
        
        buttonDirty=true;
    }

    /// <summary>
    /// Setting an action enables the button and clearing it disables it; setEnabled can override
    /// this afterwards.
    /// </summary>
    public void addAction(uiTextButtonAction action)
    {
        buttonAction=action;
        enabled=action!=null;
    }

    /// <summary>
    /// While pressed and a down texture exists the frame uses the down region; otherwise it uses
    /// the up region. With neither texture, buttonDirty stays set and the rebuild is tried again
    /// each tick.
    /// </summary>
    public override void tick()
    {
        if (buttonDirty)
        {
            float left, li, ri, right, top, ti, bi, bottom;
            float lx, lix, rix, rx, ty, tiy, biy, by;
	        int i,j,ii;

            if (down && downTexID!=0)
            {
                // On-screen corner cells are 32 units wide and 16 tall.
                left=getLeft();      li=getLeft()+32;
                ri=getRight()-32;    right=getRight();
                top=getTop();        ti=getTop()+16;
                bi=getBottom()-16;   bottom=getBottom();
            
                // Texture corner insets are 64/2048 horizontally and 32/2048 vertically, measured
                // from the region's edges.
                lx=downTexCoords[0]; lix=downTexCoords[0]+(64.0f/2048.0f);
                rix=downTexCoords[2]-(64.0f/2048.0f); rx=downTexCoords[2];
                ty=downTexCoords[1]; tiy=downTexCoords[1]+(32.0f/2048.0f);
                by=downTexCoords[3]-(32.0f/2048.0f); biy=downTexCoords[3];
            
                // Allocated once for 16 vertices and 54 indices; later rebuilds rebind to
                // whichever texture the current state uses.
                if (buttonPolyBuffer==null)
                    buttonPolyBuffer=new CLpolyBuffer_pos3fst2f(16,54,downTexID);
                else
                    buttonPolyBuffer.setTexID(downTexID);

                buttonPolyBuffer.reset();

                buttonPolyBuffer.addVertex(left,top,lx,ty);
                buttonPolyBuffer.addVertex(li,top,lix,ty);
                buttonPolyBuffer.addVertex(ri,top,rix,ty);
                buttonPolyBuffer.addVertex(right,top,rx,ty);

                buttonPolyBuffer.addVertex(left,ti,lx,tiy);
                buttonPolyBuffer.addVertex(li,ti,lix,tiy);
                buttonPolyBuffer.addVertex(ri,ti,rix,tiy);
                buttonPolyBuffer.addVertex(right,ti,rx,tiy);

                buttonPolyBuffer.addVertex(left,bi,lx,by);
                buttonPolyBuffer.addVertex(li,bi,lix,by);
                buttonPolyBuffer.addVertex(ri,bi,rix,by);
                buttonPolyBuffer.addVertex(right,bi,rx,by);

                buttonPolyBuffer.addVertex(left,bottom,lx,biy);
                buttonPolyBuffer.addVertex(li,bottom,lix,biy);
                buttonPolyBuffer.addVertex(ri,bottom,rix,biy);
                buttonPolyBuffer.addVertex(right,bottom,rx,biy);
            
                // Each of the nine quads joins vertex ii, its right neighbour and the two vertices
                // one row below, at ii+4 and ii+5.
                for (i=0;i<3;i++)
                {
                    for (j=0;j<3;j++)
                    {
                        ii=i*4+j;
                        buttonPolyBuffer.addQuadIndices((ushort)ii,(ushort)(ii+1),(ushort)(ii+4),(ushort)(ii+5));
                    }
                }

                buttonPolyBuffer.prepareForRender();

                buttonDirty=false;
            }
            else if (upTexID!=0)
            {
                left=getLeft();      li=getLeft()+32;
                ri=getRight()-32;    right=getRight();
                top=getTop();        ti=getTop()+16;
                bi=getBottom()-16;   bottom=getBottom();
            
                lx=upTexCoords[0];     lix=upTexCoords[0]+(64.0f/2048.0f);
                rix=upTexCoords[2]-(64.0f/2048.0f);   rx=upTexCoords[2];
                ty=upTexCoords[1];    tiy=upTexCoords[1]+(32.0f/2048.0f);
                by=upTexCoords[3]-(32.0f/2048.0f);      biy=upTexCoords[3];
            
                if (buttonPolyBuffer==null)
                    buttonPolyBuffer=new CLpolyBuffer_pos3fst2f(16,54,upTexID);
                else
                    buttonPolyBuffer.setTexID(upTexID);

                buttonPolyBuffer.reset();

                buttonPolyBuffer.addVertex(left,top,lx,ty);
                buttonPolyBuffer.addVertex(li,top,lix,ty);
                buttonPolyBuffer.addVertex(ri,top,rix,ty);
                buttonPolyBuffer.addVertex(right,top,rx,ty);

                buttonPolyBuffer.addVertex(left,ti,lx,tiy);
                buttonPolyBuffer.addVertex(li,ti,lix,tiy);
                buttonPolyBuffer.addVertex(ri,ti,rix,tiy);
                buttonPolyBuffer.addVertex(right,ti,rx,tiy);

                buttonPolyBuffer.addVertex(left,bi,lx,by);
                buttonPolyBuffer.addVertex(li,bi,lix,by);
                buttonPolyBuffer.addVertex(ri,bi,rix,by);
                buttonPolyBuffer.addVertex(right,bi,rx,by);

                buttonPolyBuffer.addVertex(left,bottom,lx,biy);
                buttonPolyBuffer.addVertex(li,bottom,lix,biy);
                buttonPolyBuffer.addVertex(ri,bottom,rix,biy);
                buttonPolyBuffer.addVertex(right,bottom,rx,biy);
            
                for (i=0;i<3;i++)
                {
                    for (j=0;j<3;j++)
                    {
                        ii=i*4+j;
                        buttonPolyBuffer.addQuadIndices((ushort)ii,(ushort)(ii+1),(ushort)(ii+4),(ushort)(ii+5));
                    }
                }

                buttonPolyBuffer.prepareForRender();

                buttonDirty=false;
            }
        }

        if (textDirty)
        {
            if (text==null)
            {
                if (textPolyBuffer!=null)
                    textPolyBuffer=null;
            }
            else
            {
                // Without a font the flag is still cleared, and any earlier textPolyBuffer stays
                // as it was.
                if (font!=null)
                {
                    int textLength=text.Length;
                    // A new buffer is sized per character at 4 vertices and 6 indices each, and
                    // replaces any earlier one.
                    textPolyBuffer=new CLpolyBuffer_pos3fst2fcol4ub(textLength*4,textLength*6,font.getTexID());

                    textPolyBuffer.reset();

                    float textWidth,textHeight;
                    // Text is centred on the button's midpoint and wrapped to the button width
                    // sizeX.
                    font.addFormattedTextToPolyBuffer(textPolyBuffer,text,scale,
                            getMidX(),getMidY(),textrgba,sizeX,
                            e_horizontalJustification.CENTREJUSTIFIED,e_verticalJustification.MIDJUSTIFIED,out textWidth,out textHeight);
                    
                    textPolyBuffer.prepareForRender();
                }
            }

            textDirty=false;
        }
    }

    public override void render(CLcamera camera)
    {
        CLrenderFunctions.begin2d(camera);
        // The packed RGBA colour is split into bytes; the mask after each shift removes sign bits,
        // so 0xff8040c0 yields 255, 128, 64, 192.
        if (down && downTexID!=0)
        {
            if (buttonPolyBuffer!=null)
                buttonPolyBuffer.renderColored(camera.getMatrix(),(int)buttonrgba>>24&0xff,(int)buttonrgba>>16&0xff,(int)buttonrgba>>8&0xff,(int)buttonrgba>>0&0xff);
        }
        else if (upTexID!=0)
        {
            if (buttonPolyBuffer!=null)
                buttonPolyBuffer.renderColored(camera.getMatrix(),(int)buttonrgba>>24&0xff,(int)buttonrgba>>16&0xff,(int)buttonrgba>>8&0xff,(int)buttonrgba>>0&0xff);
        }
        else
            CLrenderFunctions.drawFillRectangle((int)getLeft(),(int)getTop(),(int)getWidth(),(int)getHeight(),(uint)(down?0xffffff7f:0x7f7f7f7f));
        CLrenderFunctions.end2d();

        // Text is drawn after end2d, on top of the frame.
        if (textPolyBuffer!=null)
        {
            textPolyBuffer.render(camera.getMatrix());
        }
    }

    /// <summary>
    /// Returning false when disabled, when there is no action, or when the touch misses lets other
    /// elements receive the touch.
    /// </summary>
    public override bool handleTouchBegan(float x, float y)
    {
        if (buttonAction!=null && enabled)
        {
            if (isPointInButton(x,y))
            {
                down=true;
                buttonDirty=true;
                return true;
            }
        }

        return false;
    }

    public override void handleTouchMoved(float x, float y)
    {
        bool inside=isPointInButton(x,y);

        // Only a change between inside and outside marks the frame for rebuilding.
        if (down!=inside)
        {
            down=inside;
            buttonDirty=true;
        }
    }

    /// <summary>
    /// Always clears the pressed look; releasing inside the touch bounds runs the action.
    /// </summary>
    public override void handleTouchEnded(float x, float y)
    {
        down=false;
        buttonDirty=true;
        if (isPointInButton(x,y))
            buttonAction();
    }

    /// <summary>
    /// Bounds come from the element's touch-border edges; right and bottom are exclusive.
    /// </summary>
    private bool isPointInButton(float x, float y)
    {
        if (x<getLeftTouchBorder() || x>=getRightTouchBorder() || y<getTopTouchBorder() || y>=getBottomTouchBorder())
            return false;
        else
            return true;
    }
}
