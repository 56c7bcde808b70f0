/* --------------------------------------------------------------------------
 *
 *      File            gui.cs
 *      Description     Generic user interface stuff for generic screens
 *
 * ------------------------------------------------------------------------ */
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Input;
using Sce.PlayStation.Core.Graphics;

namespace CLspace
{
	// The base for a generic UI element
	public class CLuiElement: CLIfreeable
	{
		public enum e_handleX
		{
			HANDLE_X_LEFT,
			HANDLE_X_MID,
			HANDLE_X_RIGHT,
		}
		public enum e_handleY
		{
			HANDLE_Y_TOP,
			HANDLE_Y_MID,
			HANDLE_Y_BOTTOM,
		}

		public e_handleX handleX;                 // Handle justifications
		public e_handleY handleY;                 // Handle justifications
		public float handlePosX, handlePosY;    // Handle position
		public float sizeX, sizeY;              // Size
		public float touchBorder;				// A clickable border
		public bool visible;
		
		
		// Constructor
		public CLuiElement()
		{
			handleX = e_handleX.HANDLE_X_LEFT;
			handleY = e_handleY.HANDLE_Y_TOP;
			handlePosX = 0;
			handlePosY = 0;
			sizeX = 10;
			sizeY = 10;
			visible = true;
			
			touchBorder = 0;
			if (CLglobals.hasLargeScreen())
			    touchBorder = 10;
			else
			    // Add extra clickability for small screens
			    touchBorder = 20;
		}
		
		// Free
		public virtual void free()
		{
		}
			
		// Get positions, sizes, etc
		public float getLeft()
		{
			// The handle mode decides which edge handlePosX anchors. For handlePosX 100 and sizeX
			// 40, LEFT gives 100, MID gives 80 and RIGHT gives 60. The break after each return is
			// never reached.
			switch (handleX)
			{
				case e_handleX.HANDLE_X_LEFT: return handlePosX; break;
				case e_handleX.HANDLE_X_MID: return handlePosX - sizeX / 2.0f; break;
				default: break;
			}
			// Only HANDLE_X_RIGHT gets here, where the handle sits on the right edge.
			return handlePosX - sizeX;
		}
		/// <summary>
		/// The centre is derived from the handle in the same way. With handlePosX 100 and sizeX 40,
		/// LEFT gives 120, MID gives 100 and RIGHT gives 80.
		/// </summary>
		public float getMidX()
		{
			switch (handleX)
			{
				case e_handleX.HANDLE_X_LEFT: return handlePosX + sizeX / 2.0f; break;
				case e_handleX.HANDLE_X_MID: return handlePosX; break;
				default: break;
			}
			return handlePosX - sizeX / 2.0f;
		}
		public float getRight()
		{
			switch (handleX)
			{
				case e_handleX.HANDLE_X_LEFT: return handlePosX + sizeX; break;
				case e_handleX.HANDLE_X_MID: return handlePosX + sizeX / 2.0f; break;
				default: break;
			}
			return handlePosX;
		}
		/// <summary>
		/// Y grows downward here: getBottom is larger than getTop. With handlePosY 50 and sizeY 20,
		/// TOP gives a top of 50 and MID gives 40. BOTTOM gives 30.
		/// </summary>
		public float getTop()
		{
			switch (handleY)
			{
				case e_handleY.HANDLE_Y_TOP: return handlePosY; break;
				case e_handleY.HANDLE_Y_MID: return handlePosY - sizeY / 2.0f; break;
				default: break;
			}
			return handlePosY - sizeY;
		}
		public float getMidY()
		{
			switch (handleY)
			{
				case e_handleY.HANDLE_Y_TOP: return handlePosY + sizeY / 2.0f; break;
				case e_handleY.HANDLE_Y_MID: return handlePosY; break;
				default: break;
			}
			return handlePosY - sizeY / 2.0f;
		}
		public float getBottom()
		{
			switch (handleY)
			{
				case e_handleY.HANDLE_Y_TOP: return handlePosY + sizeY; break;
				case e_handleY.HANDLE_Y_MID: return handlePosY + sizeY / 2.0f; break;
				default: break;
			}
			return handlePosY;
		}
		
		/// <summary>
		/// The touch border widens the rectangle by touchBorder on every side. A left edge of 100
		/// with a border of 20 gives 80. Only these methods apply the border; getLeft and the other
		/// edge methods ignore it.
		/// </summary>
		public float getLeftTouchBorder()
		{
		    return getLeft() - touchBorder;
		}
		public float getRightTouchBorder()
		{
		    return getRight() + touchBorder;
		}
		public float getTopTouchBorder()
		{
		    return getTop() - touchBorder ;
		}
		public float getBottomTouchBorder()
		{
		    return getBottom() + touchBorder ;
		}

		/// <summary>
		/// Returns the stored size whatever the handle mode is, unlike the edge getters.
		/// </summary>
		public float getWidth()
		{
			return sizeX;
		}
		public float getHeight()
		{
			return sizeY;
		}
		public bool isVisible()
		{
		    return visible;
		}
		
		// Set
		public void setHandle(e_handleX _handleX, e_handleY _handleY)
		{
			// Only the anchor mode changes. Because handlePosX and handlePosY stay put, the
			// derived edges move: a centre-handled box becomes left-handled at the same point.
			handleX = _handleX;
			handleY = _handleY;
		}
		public void setHandlePos(float x, float y)
		{
		    handlePosX = x;
		    handlePosY = y;
		}
		public void setSize(float width, float height)
		{
			sizeX = width;
			sizeY = height;
		}

		public void setVisible(bool v)
		{
		    visible = v;
		}

		public void setTouchBorder(float tb)
		{
		    touchBorder = tb;
		}

		// Ticking, rendering, handling touches, etc
		public virtual void tick()
		{
		}
		/// <summary>
		/// The base draws nothing. Subclasses bracket their own 2D drawing.
		/// </summary>
		public virtual void render(CLcamera camera)
		{
		}
		/// <summary>
		/// Subclasses return true when the touch starts on them. The base element never reports a
		/// hit.
		/// </summary>
		public virtual bool handleTouchBegan(float x, float y)
		{
		    return false;
		}
		public virtual void handleTouchMoved(float x, float y)
		{
		}
		public virtual void handleTouchEnded(float x, float y)
		{
		}
		public virtual void handleTouchCancelled(float x, float y)
		{
		}
	}
	
	
	// A background vignette
	public class CLuiBackground: CLuiElement
	{
	    /// <summary>
	    /// Defaults to true. While modal, a touch that begins inside the background is reported as
	    /// handled.
	    /// </summary>
	    private bool modal;
	
	    public CLuiBackground()
	    {
	        modal = true;
	    }
	    	
		// Free
		public override void free()
		{
		}
			
		// Get modal
		public bool isModal()
		{
		    return modal;
		}
		
		// Set modal
		public void setModal(bool val)
		{
		    modal = val;
		}

		// Ticking and rendering
		public override void tick()
		{
		}
		
		public override void render(CLcamera camera)
		{
		    // begin2d and end2d must enclose the vignette draw. The edges and size are cut to int
		    // for the call.
		    CLrenderFunctions.begin2d(camera);
            // With vignette
            CLrenderFunctions.drawVignette((int) getLeft(), (int) getTop(), (int) getWidth(), (int) getHeight(), 0xc0);
            CLrenderFunctions.end2d();
        }

        // Handle touches, don't allow if not in the background rectangle
		public override bool handleTouchBegan(float x, float y)
		{
			// This checks the bare rectangle with no touch border. A non-modal background, or a
			// touch outside the rectangle, returns false.
			if (modal && isPointInBackground(x, y))
				return true;
			return false;
		}
		
		public override void handleTouchMoved(float x, float y)
		{
		}
		
		public override void handleTouchEnded(float x, float y)
		{
		}
		
		public override void handleTouchCancelled(float x, float y)
	    {
	    }
		
		// Helper stuff
		private bool isPointInBackground(float x, float y)
		{
		    // The rectangle is half-open: left and top are included, right and bottom are not. For
		    // a left edge of 0 and width 10, x 10 is outside.
		    if ((x >= getLeft()) && (x < getRight()) && (y >= getTop()) && (y < getBottom()))
		        return true;
		    return false;
		}

	}
	
	// A button!
	public class CLuiButton: CLuiElement
	{
	    /// <summary>
	    /// enabled is set from addAction and can be changed by setEnabled. down records a press
	    /// that is still over the button and chooses the pressed look in render.
	    /// </summary>
	    private bool enabled;
	    private bool down;
	    
	    /// <summary>
	    /// An ID of 0 means no texture. A non-zero ID holds one retain from loadAndRetainTexture,
	    /// which free or a later set call releases.
	    /// </summary>
	    private ushort upTexID;
	    /// <summary>
	    /// The texture coordinates are passed unchanged to the draw calls for the up state. The
	    /// down state has its own set.
	    /// </summary>
	    private float upS1, upT1, upS2, upT2;

	    private ushort downTexID;
	    private float downS1, downT1, downS2, downT2;
	    
	    /// <summary>
	    /// Called from handleTouchEnded when a press is released inside the button.
	    /// </summary>
	    private uiButtonAction buttonAction;
	    
	    // Construction
	    public CLuiButton() : base()
	    {
	        // A new button starts disabled with no textures and no action, so touches on it never
	        // press it.
	        buttonAction = null;
	        enabled = false;
	        down = false;
	        upTexID = 0;
	        downTexID = 0;
	        
	    }
	    
	    // Free
	    public override void free()
	    {
	        // Each ID is released only if it is non-zero, then set to 0. A second free therefore
	        // releases nothing.
	        if (upTexID != 0)
	        {
	            CLtextureManager.releaseTexture(upTexID);
	            upTexID = 0;
	        }
	        if (downTexID != 0)
	        {
	            CLtextureManager.releaseTexture(downTexID);
	            downTexID = 0;
	        }
	        buttonAction = null;
	    }
		
		// Is the button enabled
		public bool isEnabled()
		{
		    return enabled;
		}
		
		// Set the button state
		public void setEnabled(bool val)
		{
		    enabled = val;
		}
		
		// Set the textures for the button up
		public void setUpTexture(string texFilename, float s1, float t1, float s2, float t2)
		{
		    // The old texture is released before the new one is loaded, so each slot holds at most
		    // one retain.
		    if (upTexID != 0)
		        CLtextureManager.releaseTexture(upTexID);
            upTexID = CLtextureManager.loadAndRetainTexture(texFilename, CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);
            upS1 = s1;
            upT1 = t1;
            upS2 = s2;
            upT2 = t2;
		}
		
		// Set the texture for the button down
		public void setDownTexture(string texFilename, float s1, float t1, float s2, float t2)
		{
		    if (downTexID != 0)
		        CLtextureManager.releaseTexture(downTexID);
            downTexID = CLtextureManager.loadAndRetainTexture(texFilename, CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false);
            downS1 = s1;
            downT1 = t1;
            downS2 = s2;
            downT2 = t2;
		}

        // Add a button action
		public void addAction(uiButtonAction action)
		{
		    buttonAction = action;
		    // A null action disables the button and a non-null one enables it. setEnabled(true)
		    // with no action still cannot press, because the touch handlers also need
		    // buttonAction.
		    enabled = (action != null);
		}
		
		// Ticking and rendering
		public override void render(CLcamera camera)
		{
            CLrenderFunctions.begin2d(camera);
		    // The down texture is used only while pressed and loaded. Otherwise the up texture is
		    // drawn, plain when enabled and tinted when disabled. With no up texture, a filled
		    // rectangle is drawn whose colour depends on down.
		    if (down && (downTexID != 0))
		        CLrenderFunctions.drawTextureRectangle(getLeft(), getTop(), getWidth(), getHeight(), downTexID, downS1, downT1, downS2, downT2);
		    else if (upTexID != 0)
		    {
		        if (enabled)
		            CLrenderFunctions.drawTextureRectangle(getLeft(), getTop(), getWidth(), getHeight(), upTexID, upS1, upT1, upS2, upT2);
                else
                    CLrenderFunctions.drawColoredTextureRectangle(getLeft(), getTop(), getWidth(), getHeight(), upTexID, upS1, upT1, upS2, upT2, 0x7f7f7fffu);
            }
		    else
                CLrenderFunctions.drawFillRectangle((int) getLeft(), (int) getTop(), (int) getWidth(), (int) getHeight(), (uint) (down ? 0xffffff7fu : 0x7f7f7f7fu));
		    CLrenderFunctions.end2d();
		 }
		 
		 // Handle touches and stuff
		public override bool handleTouchBegan(float x, float y)
		{
		    // A touch inside the bordered rectangle is always claimed (returns true), even on a
		    // disabled button. Only an enabled button with an action shows as pressed.
		    if (isPointInButton(x, y))
		    {
		        if ((buttonAction != null) && enabled)
		        {
                    down = true;
                    return true;
                }
                else
                {
                    down = false;
                    return true;
                }
		    }
		    // A touch outside the bordered rectangle is left for other elements.
		    return false;
		}

		public override void handleTouchMoved(float x, float y)
		{
		    // Dragging off the button clears down and dragging back sets it again, so the pressed
		    // look follows the finger.
		    if ((buttonAction != null) && enabled)
                down = isPointInButton(x, y);
            else
		        down = false;
		}
		
		public override void handleTouchEnded(float x, float y)
		{
		    // The press is always cleared on release. The action runs only if the release point is
		    // still inside the bordered rectangle.
		    down = false;
		    if ((buttonAction != null) && enabled)
		    {
                if (isPointInButton(x, y))
                    buttonAction();
		    }
		}
		
		// Helper stuff
		private bool isPointInButton(float x, float y)
		{
		    // This uses the rectangle widened by touchBorder. For a left edge of 100, width 50 and
		    // border 20, x from 80 up to but not including 170 counts as a hit.
		    if ((x >= getLeftTouchBorder()) && (x < getRightTouchBorder()) && (y >= getTopTouchBorder()) && (y < getBottomTouchBorder()))
		        return true;
		    return false;
		}
	}
	
	// Just plain text to draw
	// The element has a generic size, but text doesn't make use of it except for the font justification calculation
	public class CLuiText: CLuiElement
	{
	    /// <summary>
	    /// font, text, scale and rgba are the inputs from which tick builds polyBuffer. render
	    /// draws only that buffer.
	    /// </summary>
	    private CLfont font;
	    private string text;
	    private float scale;
	    private uint rgba;
	    private CLpolyBuffer_pos3fst2fcol4ub polyBuffer;
	    /// <summary>
	    /// Set whenever an input changes, and cleared by tick after the buffer is rebuilt.
	    /// </summary>
	    private bool dirty;	// If this label has been dirty recently
	    
	    // Construction
	    public CLuiText() : base()
	    {
	        font = null;
	        text = null;
	        scale = 1.0f;
	        rgba = 0xffffffff;
	        dirty = false;
	    }
	    
	    // Free
	    public override void free()
	    {
	        // setText(null, null) clears the text and marks the label dirty. The polyBuffer
	        // reference is then dropped.
	        font = null;
	        if (text != null)
	            setText(null, null, 1.0f);
		    if (polyBuffer != null)
				polyBuffer = null;
	    }

		// Set the text of this label
		// Calculate and set all required pos3stcol4b values needed to display this text
		public void setText(CLfont newFont, string newText, float newScale = 1.0f)
		{
		    // The text, font and scale are all replaced, and the label is marked dirty even if
		    // nothing changed.
		    if (text != null)
		        text = null;
            if (newText != null)
                text = newText;
            else
                text = null;
		    font = newFont;
		    scale = newScale;
		    
		    // mark that this text has been updated, so it can be refreshed in the next tick if still needs rendering :-)
		    dirty = true;
		}
		
		// Set the colour of the text
		public void setColor(uint newRgba)
		{
			// The label is marked dirty only when the colour actually changes, so setting the same
			// colour each frame causes no rebuild.
			if (newRgba != rgba)
			{
				rgba = newRgba;
				dirty = true;
			}
		}

		// These tick and render functions are designed to mirror those in CLfont
		public override void tick()
		{
		    // Changes from setText or setColor appear on screen only after tick runs. Until then
		    // render keeps drawing the previous buffer.
		    if (dirty)
		    {
                // If this label contains no text, then delete the polybuf
                if (text == null)
			    {
				    // With no text the buffer is dropped, so render draws nothing.
				    if (polyBuffer != null)
					    polyBuffer = null;
			    }
			    else
			    {
				    // Create a polyBuffer
				    if (font != null)
				    {
					    // Parse the text
					    e_horizontalJustification theHorizontalJustification;
					    // The handle modes map onto the font's justifications. handlePosX and
					    // handlePosY are passed as the text anchor and sizeX as the width used for
					    // justification.
					    switch (handleX)
					    {
					    case e_handleX.HANDLE_X_LEFT: theHorizontalJustification = e_horizontalJustification.LEFTJUSTIFIED; break;
					    case e_handleX.HANDLE_X_MID: theHorizontalJustification = e_horizontalJustification.CENTREJUSTIFIED; break;
					    case e_handleX.HANDLE_X_RIGHT: theHorizontalJustification = e_horizontalJustification.RIGHTJUSTIFIED; break;
					    default: theHorizontalJustification = e_horizontalJustification.LEFTJUSTIFIED; break;
					    }
					    e_verticalJustification theVerticalJustification;
					    switch (handleY)
					    {
					    case e_handleY.HANDLE_Y_TOP: theVerticalJustification = e_verticalJustification.TOPJUSTIFIED; break;
					    case e_handleY.HANDLE_Y_MID: theVerticalJustification = e_verticalJustification.MIDJUSTIFIED; break;
					    case e_handleY.HANDLE_Y_BOTTOM: theVerticalJustification = e_verticalJustification.BOTTOMJUSTIFIED; break;
					    default: theVerticalJustification = e_verticalJustification.TOPJUSTIFIED; break;
					    }
					
					    // Pass one... total up the number of characters we have to parse
					    int theNumChars = text.Length;

					    // Create a buffer
					    polyBuffer = new CLpolyBuffer_pos3fst2fcol4ub(theNumChars * 4, theNumChars * 6, font.getTexID());
					    // The buffer built just above holds four vertices and six indices per
					    // character, so "Hi" gets 8 and 12. It is reset before the text is written
					    // into it.
					    polyBuffer.reset();

					    // Parse the text
					    float textWidth, textHeight;
					    // The font writes the glyphs into polyBuffer. prepareForRender must follow
					    // before the buffer can be drawn.
					    font.addFormattedTextToPolyBuffer(polyBuffer, text, scale, handlePosX, handlePosY, rgba,
						    sizeX, theHorizontalJustification, theVerticalJustification,
						    out textWidth, out textHeight);
					
					    // Prepare the finished buffer
					    polyBuffer.prepareForRender();
				    }
			    }
			    
			    // By now the buffer has been generated and updated
			    dirty = false;
			}
		}
		
		public override void render(CLcamera camera)
		{
		    if (polyBuffer != null)
		    {
		        // Drawn with the camera matrix. No begin2d or end2d is used here, unlike the other
		        // elements.
		        polyBuffer.render(camera.getMatrix());
		    }
		}
}
}
