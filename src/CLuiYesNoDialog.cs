/*
 * Shows a centred modal dialog with an optional title, body text and up to two buttons. The
 * constructor loads the background texture and picks text sizes, then setText wraps the strings
 * and calcLayout sizes the element, centres it on screen and places the buttons. Any change sets
 * dirty, and the next tick rebuilds the background mesh from the element's bounds. render draws a
 * vignette, then that mesh, then the text. Buttons are registered with CLuiManager when added and
 * removed from it in free.
 */
using System.Linq;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Input;

public class CLuiYesNoDialog : CLuiElement
{
	private CLuiTextButton yesButton;
	private CLuiTextButton noButton;
	/// <summary>
	/// Texture handle retained in the constructor; free releases it once and sets it to 0 so a
	/// second free does not release it again.
	/// </summary>
	private ushort dialogTexID;
	private CLpolyBuffer_pos3fst2f polyBuffer;
	/// <summary>
	/// Set by the constructor and setText; tick rebuilds the background mesh only while this is
	/// true, then clears it.
	/// </summary>
	private bool dirty;
	private string titleText;
	private float titleTextSize;
	private float titleTextWidth;
	private float titleTextHeight;
	private string bodyText;
	private float bodyTextSize;
	private float bodyTextWidth;
	private float bodyTextHeight;
	/// <summary>
	/// Holds left, top, width and height, in that order, as computed by calcLayout; the button
	/// positions are taken from its bottom edge.
	/// </summary>
	private float[] dialogRect = new float[4];
	private float[] titlePos = new float[2];
	/// <summary>
	/// Same left, top, width, height order; render centres the text at rect[0] + rect[2] / 2, which
	/// works back to the screen centre.
	/// </summary>
	private float[] titleRect = new float[4];
	private float[] bodyPos = new float[2];
	private float[] bodyRect = new float[4];
	
	public CLuiYesNoDialog()
	{
		dialogTexID = CLtextureManager.loadAndRetainTexture("g2_misc1", CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA,true,false);
		
		this.dirty = true;
		
		// Screens taller than 640 pixels get the larger sizes, and English titles are drawn larger
		// than titles in other languages.
		if(CLglobals.getScreenHeight_pixels () > 640)
		{
			this.titleTextSize = CLgame2strings.languageIsEnglish () ? 119f : 80f ;
			this.bodyTextSize = 34;
		}
		else
		{
			this.titleTextSize = CLgame2strings.languageIsEnglish () ? 95f : 60f ;
			this.bodyTextSize =30;
		}	
		// With both buttons null, the calcLayout call below sizes the dialog but positions no
		// buttons.
		this.noButton = null;
		this.yesButton = null;
		this.calcLayout();
	}
	
	public override void free()
	{
		// Passing nulls clears both strings and sets dirty; calcLayout is skipped because no text
		// remains.
		this.setText(null,null);
		
		if(this.dialogTexID != 0)
		{
			CLtextureManager.releaseTexture(this.dialogTexID);
			this.dialogTexID = 0;
		}
		
		if(this.polyBuffer != null)
		{
			this.polyBuffer = null;
		}
		
		if(this.noButton != null)
		{
			// Each button is removed from CLuiManager before it is freed and nulled.
			CLuiManager.removeElement(this.noButton);
			this.noButton.free();
			this.noButton = null;
		}
		
		if(this.yesButton != null)
		{
			CLuiManager.removeElement(this.yesButton);
			this.yesButton.free();
			this.yesButton = null;
		}
	}
	public void setText(string _titleText, string _bodyText)
	{	
		// Both strings are cleared first, so a null argument removes any earlier text rather than
		// keeping it.
		if(this.titleText != null) this.titleText = null;
		if(this.bodyText != null) this.bodyText = null;
		
		int _container1;
		
		if(_titleText != null)
		{
			// English titles use font6 and other languages use the sized getFont1 font; render
			// must pick the same font, or the measured width and height will not match the drawn
			// text.
			if(CLgame2strings.languageIsEnglish())
				CLfontManager.font6.formatText(_titleText, this.titleTextSize, out this.titleText, CLglobals.getScreenWidth_gl() - 100, out this.titleTextWidth, out this.titleTextHeight, out _container1);
			else
				CLfontManager.getFont1(this.titleTextSize).formatText(_titleText, this.titleTextSize, out	this.titleText, CLglobals.getScreenWidth_gl() - 100, out this.titleTextWidth, out this.titleTextHeight, out _container1);
		}
		
		if(_bodyText != null) CLfontManager.getFont1(this.bodyTextSize).formatText(_bodyText, this.bodyTextSize, out this.bodyText, CLglobals.getScreenWidth_gl() - 100, out this.bodyTextWidth, out this.bodyTextHeight, out _container1);
		
		// When both strings end up null, layout is not recalculated and the dialog keeps its
		// previous size.
		if(this.titleText != null || this.bodyText != null) this.calcLayout();
		
		this.dirty = true;
	}		
	public void addNoButton(string noButtonLabel, uiTextButtonAction noButtonAction)
	{
		// Buttons are a fixed 200 by 50 with a size-30 label; calcLayout then anchors them against
		// the current dialog bottom.
		this.noButton = new CLuiTextButton();
		this.noButton.setSize(200, 50);
		this.noButton.setText(CLfontManager.getFont1(30), noButtonLabel, 30);
		this.noButton.setTextColor(0x466D86FF);
		this.noButton.addAction(noButtonAction);
		CLuiManager.addElement(this.noButton);
		this.calcLayout();
	}
	public void addYesButton(string yesButtonLabel, uiTextButtonAction yesButtonAction)
	{
		this.yesButton = new CLuiTextButton();
		this.yesButton.setSize(200,50);
		this.yesButton.setText(CLfontManager.getFont1(30), yesButtonLabel, 30);
		this.yesButton.setTextColor(0x466D86FF);
		this.yesButton.addAction(yesButtonAction);
		CLuiManager.addElement( this.yesButton );
		this.calcLayout();
	}
	
	//callbacks
	public override void tick()
	{
		// The background is a nine-slice: a 4 by 4 vertex grid whose corner cells are 32 units
		// wide and 16 tall. Their texture coordinates also span 32 by 16 texels of the 1024
		// texture, so the corners and edges keep a fixed size while the centre stretches.
		if(this.dirty)
		{
			float _left = this.getLeft();
			float _right = this.getRight();
			float _innerLeft = _left + 32;
			float _innerRight = _right - 32;
			
			float _top = this.getTop();
			float _bottom = this.getBottom();
			float _innerTop = _top + 16;
			float _innerBottom = _bottom - 16;
	
			// The buffer is sized for the 16 vertices of the grid. A rebuild reuses it and calls
			// reset rather than allocating again.
			if (this.polyBuffer == null) 
				this.polyBuffer = new CLpolyBuffer_pos3fst2f(16, 54, this.dialogTexID);
			else // this is anticipating elements that can change the background texture....
				this.polyBuffer.setTexID(this.dialogTexID);

			this.polyBuffer.reset();
		
			this.polyBuffer.addVertex(_left,_top, (float)65.0f/(float)1024,(float)527.0f/(float)1024);
			this.polyBuffer.addVertex(_innerLeft,_top, (float)97.0f/(float)1024,(float)527.0f/(float)1024);
			this.polyBuffer.addVertex(_innerRight,_top, (float)97.0f/(float)1024,(float)527.0f/(float)1024);
			this.polyBuffer.addVertex(_right,_top, (float)129.0f/(float)1024,(float)527.0f/(float)1024);
			
			this.polyBuffer.addVertex(_left,_innerTop, (float)65.0f/(float)1024,(float)543.0f/(float)1024);
			this.polyBuffer.addVertex(_innerLeft,_innerTop, (float)97.0f/(float)1024,(float)543.0f/(float)1024);
			this.polyBuffer.addVertex(_innerRight,_innerTop, (float)97.0f/(float)1024,(float)543.0f/(float)1024);
			this.polyBuffer.addVertex(_right,_innerTop, (float)129.0f/(float)1024,(float)543.0f/(float)1024);
		
			this.polyBuffer.addVertex(_left,_innerBottom, (float)65.0f/(float)1024,(float)543.0f/(float)1024);
			this.polyBuffer.addVertex(_innerLeft,_innerBottom, (float)97.0f/(float)1024,(float)543.0f/(float)1024);
			this.polyBuffer.addVertex(_innerRight,_innerBottom, (float)97.0f/(float)1024,(float)543.0f/(float)1024);
			this.polyBuffer.addVertex(_right,_innerBottom, (float)129.0f/(float)1024,(float)543.0f/(float)1024);
		
			this.polyBuffer.addVertex(_left,_bottom, (float)65.0f/(float)1024,(float)559.0f/(float)1024);
			this.polyBuffer.addVertex(_innerLeft,_bottom, (float)97.0f/(float)1024,(float)559.0f/(float)1024);
			this.polyBuffer.addVertex(_innerRight,_bottom, (float)97.0f/(float)1024,(float)559.0f/(float)1024);
			this.polyBuffer.addVertex(_right,_bottom, (float)129.0f/(float)1024,(float)559.0f/(float)1024);
			
			for(int _y=0; _y < 3; _y++)
			{
				for(int _x=0; _x < 3; _x++)
				{
					// Vertices are stored row by row, four per row, so a cell's corners are index,
					// index+1, index+4 and index+5. For example, cell y=1, x=2 uses 6, 7, 10 and
					// 11.
					int _index = (_y * 4 + _x);
					this.polyBuffer.addQuadIndices((ushort)(_index +0), 
						                         (ushort)(_index + 1),
					                             (ushort)(_index + 4),
						                         (ushort)(_index + 5));
				}
			}		
			this.polyBuffer.prepareForRender();
			
			this.dirty = false;
		}
	}
	
	public override void render(CLcamera camera)
	{
		float _width_pixels;
		float _height_pixels;
	
		CLrenderFunctions.begin2d(camera);
		// The vignette and the mesh are drawn inside the 2D block. The text is drawn afterwards
		// with its own calls, so it lands on top of the background.
		CLrenderFunctions.drawVignette(0xC0);
		if(this.polyBuffer != null) this.polyBuffer.render(camera.getMatrix());
		CLrenderFunctions.end2d();
		
		if(this.titleText != null)
		{
			// The title colour depends on the language, matching the font choice made in setText.
			if(CLgame2strings.languageIsEnglish())
				CLfontManager.font6.renderFormattedText(
					this.titleText,
					this.titleTextSize,
					camera,
					this.titleRect[0]+ this.titleRect[2] / 2,
					this.titleRect[1],
					0xFFFFFFFF,
					CLglobals.getScreenWidth_gl(),
					e_horizontalJustification.CENTREJUSTIFIED,	
					e_verticalJustification.TOPJUSTIFIED,
					out _width_pixels,
					out _height_pixels);
			else
				CLfontManager.getFont1(this.titleTextSize).renderFormattedText(
					this.titleText,
					this.titleTextSize,
					camera,
					this.titleRect[0] + this.titleRect[2] / 2,
					this.titleRect[1],
					0x233643FF,
					CLglobals.getScreenWidth_gl(),
					e_horizontalJustification.CENTREJUSTIFIED,	
					e_verticalJustification.TOPJUSTIFIED,
					out _width_pixels,
					out _height_pixels);
		}
		
		if(this.bodyText != null)
			CLfontManager.getFont1(this.bodyTextSize).renderFormattedText(
				this.bodyText,
				this.bodyTextSize,
				camera,
				this.bodyRect[0]+ this.bodyRect[2] / 2,
				this.bodyRect[1],
				0x466D86FF,
				CLglobals.getScreenWidth_gl(),
				e_horizontalJustification.CENTREJUSTIFIED,	
				e_verticalJustification.TOPJUSTIFIED,
				out _width_pixels,
				out _height_pixels);
	}
	
	//private methods
	private void calcLayout()
	{
		// Example: title 400 by 100 and body 300 by 60 give a height of 20 + 120 + 80 + 100 + 20 =
		// 340. The width is the greatest of 260, 80 + 400 + 60 + 20 = 560, and 20 + 300 + 20 =
		// 340, so it is 560. On a 960-wide screen, min(950, 560) = 560 and left = floor(480 - 280)
		// = 200.
		float _centreScreen = CLglobals.getScreenWidth_gl() / 2;
		
		float _height = 20
			+ (titleText != null ? this.titleTextHeight + 20 : 0)
			+ (bodyText != null ? this.bodyTextHeight + 20 : 0)
			+ 100	// buttons and 20px gap above
			+ 20 ; // padding on bottom
		
		float _width = 260;
		if(this.titleText != null) _width = (FMath.Max(_width, 80 + this.titleTextWidth + 60 + 20));  //left + text + right + buttongap
		if(this.bodyText != null) _width = (FMath.Max(_width, 20 + this.bodyTextWidth + 20));  //left padding + text +right padding

		// The width is capped at 10 less than the screen width. The text was already wrapped at
		// 100 less, so it normally fits inside that cap.
		_width = FMath.Min(CLglobals.getScreenWidth_gl() - 10, _width);
		
		this.setSize(_width, _height);
		
		float _top = FMath.Floor(CLglobals.getScreenHeight_gl()/2 - _height /2);
		float _left = FMath.Floor(CLglobals.getScreenWidth_gl()/2 - _width /2);
		
		this.dialogRect[0] = _left;
		this.dialogRect[1] = _top;
		this.dialogRect[2] = _width;
		this.dialogRect[3] = _height;
		
		// _top now walks down the inside of the dialog, 20 below its top edge, with 20 after each
		// block of text.
		_top += 20;
	
		if(this.titleText != null)
		{
			this.titleRect[0] = FMath.Floor(_centreScreen - this.titleTextWidth/2);
			this.titleRect[1] = _top;
			this.titleRect[2] = this.titleTextWidth;
			this.titleRect[3] = this.titleTextHeight;
			_top += this.titleTextHeight + 20;
		}
	
		if(this.bodyText != null)
		{
			this.bodyRect[0] = FMath.Floor(_centreScreen - this.bodyTextWidth/2);
			this.bodyRect[1] = _top;
			this.bodyRect[2] = this.bodyTextWidth;
			this.bodyRect[3] = this.bodyTextHeight;
			_top += this.bodyTextHeight + 20;
		}
		
		if(this.noButton !=null || this.yesButton != null)
		{
			// The two buttons sit 10 either side of the screen centre. No is anchored by its right
			// edge and Yes by its left, which leaves a 20 gap between them. Both bottoms sit 20
			// above the dialog's bottom edge.
			if(this.noButton != null && this.yesButton != null)
			{
				this.noButton.setHandle(CLuiElement.e_handleX.HANDLE_X_RIGHT, CLuiElement.e_handleY.HANDLE_Y_BOTTOM);
				this.noButton.setHandlePos(_centreScreen - 10, this.dialogRect[1] +this.dialogRect[3] - 20);
				
				this.yesButton.setHandle(CLuiElement.e_handleX.HANDLE_X_LEFT, CLuiElement.e_handleY.HANDLE_Y_BOTTOM);
				this.yesButton.setHandlePos(_centreScreen + 10, this.dialogRect[1] +this.dialogRect[3] - 20);
			}
			else if(this.noButton != null)
			{
				// A single button keeps the same side of centre it would have in the pair, so the
				// dialog is not re-centred around it.
				noButton.setHandle(CLuiElement.e_handleX.HANDLE_X_RIGHT, CLuiElement.e_handleY.HANDLE_Y_BOTTOM);
				noButton.setHandlePos(_centreScreen - 10, this.dialogRect[1] +  this.dialogRect[3] - 20);
			}
			else if(this.yesButton != null)
			{
				yesButton.setHandle(CLuiElement.e_handleX.HANDLE_X_LEFT, CLuiElement.e_handleY.HANDLE_Y_BOTTOM);
				yesButton.setHandlePos(_centreScreen + 10, this.dialogRect[1] + this.dialogRect[3] - 20);
			}
		}
	}	
}
