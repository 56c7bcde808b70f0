/// <summary>
/// Shows a pause overlay over the game. start builds a full-screen background, a "paused" caption
/// and three 100x100 image buttons, and registers each with CLuiManager. end unregisters and frees
/// the same elements. Each button press plays the menu-select sound and then calls one method on
/// the delegate given to the constructor: level select, retry or continue. end needs start to have
/// run first, because it calls free on each element that start created.
/// </summary>
public class CLgame2ingameMenu
	{
		
private CLgame2ingameMenuDelegate game2ingameMenuDelegate;

private CLuiBackground background;
private CLuiText pausedLabel;

private CLuiButton levelSelectButton;
private CLuiButton retryButton;
private CLuiButton continueButton;

private CLuiTextButton uiButton;
private bool uiButtonOn;
private CLuiTextButton healthButton;
private bool healthButtonOn;
private CLuiTextButton timeButton;
private bool timeButtonOn;
private CLuiTextButton collisionsButton;
private bool collisionsButtonOn;


public CLgame2ingameMenu(CLgame2ingameMenuDelegate _game2ingameMenuDelegate)
{
	// This delegate receives every button callback, so it must be non-null before any button is
	// pressed.
	game2ingameMenuDelegate = _game2ingameMenuDelegate;
	
	uiButtonOn = CLglobals.isUIenabled();
	healthButtonOn = CLglobals.isSlowHealthReductionEnabled();
	timeButtonOn = CLglobals.isSlowTimeEnabled();
	collisionsButtonOn = CLglobals.shouldCountCollisions();
}

public void start()
{
	///ui
	
	float width_gl = CLglobals.getScreenWidth_gl();
	float height_gl = CLglobals.getScreenHeight_gl();	
	
	// This is the horizontal screen centre. The three buttons are placed relative to it.
	float x_gl = width_gl / 2;
	
	string stripName = "g2_misc1";
	// These are the atlas size in pixels. Dividing pixel coordinates by them gives 0..1 texture
	// coordinates, for example 200/2048 ≈ 0.098.
	float texWidth = 2048;
	float texHeight = 2048;
	
	background = new CLuiBackground();
	// The top-left handle at (0,0) together with full screen size makes the background cover the
	// whole screen.
	background.setHandle(CLuiElement.e_handleX.HANDLE_X_LEFT, CLuiElement.e_handleY.HANDLE_Y_TOP);
	background.setHandlePos(0, 0);
	background.setSize(width_gl, height_gl);
	
	CLuiManager.addElement(background);
	
	
	pausedLabel = new CLuiText();
	pausedLabel.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_MID);
	// The caption is centred horizontally at 30% of the screen height.
	pausedLabel.setHandlePos(x_gl, height_gl * 0.3f);
	pausedLabel.setSize(CLglobals.getScreenWidth_gl(), 120);
	
	// English text uses font6 at size 118. Every other language uses font1 at size 80.
	if(CLgame2strings.languageIsEnglish())
		pausedLabel.setText(CLfontManager.font6, CLgame2strings.getString(e_stringNum.STRING_PAUSED), 118);
	else
		pausedLabel.setText(CLfontManager.getFont1(80), CLgame2strings.getString(e_stringNum.STRING_PAUSED), 80);
	
	CLuiManager.addElement(pausedLabel);
	
	
	levelSelectButton = new CLuiButton();
	levelSelectButton.setHandle(CLuiElement.e_handleX.HANDLE_X_RIGHT, CLuiElement.e_handleY.HANDLE_Y_MID);
	// The right handle puts this button's right edge at x_gl - 120. The continue button's left
	// edge sits at x_gl + 120, and retry is centred between them, with all three at 70% height.
	levelSelectButton.setHandlePos(x_gl - 100 - 20, height_gl * 0.7f);
	levelSelectButton.setSize(100, 100);
	// The up image is the 200x200-pixel atlas region x 200..400, y 1446..1646. The down image is
	// the region directly above it, at y 1244..1444.
	levelSelectButton.setUpTexture(stripName, 200/texWidth, 1446/texHeight, 400/texWidth, 1646/texHeight);
	levelSelectButton.setDownTexture(stripName, 200/texWidth, 1244/texHeight, 400/texWidth, 1444/texHeight);
	levelSelectButton.addAction(new uiButtonAction(levelSelectButtonPressed));
	
	CLuiManager.addElement(levelSelectButton);
	

	retryButton = new CLuiButton();
	retryButton.setHandle(CLuiElement.e_handleX.HANDLE_X_MID, CLuiElement.e_handleY.HANDLE_Y_MID);
	retryButton.setHandlePos(x_gl, height_gl * 0.7f);
	retryButton.setSize(100, 100);
	// Retry uses the same 200-pixel column as level select, in the region below it. Continue uses
	// the next column, x 400..600.
	retryButton.setUpTexture(stripName, 200/texWidth, 1848/texHeight, 400/texWidth, 2048/texHeight);
	retryButton.setDownTexture(stripName, 200/texWidth, 1648/texHeight, 400/texWidth, 1848/texHeight);
	retryButton.addAction(new uiButtonAction(retryButtonPressed));
	
	CLuiManager.addElement(retryButton);
	

	continueButton = new CLuiButton();
	continueButton.setHandle(CLuiElement.e_handleX.HANDLE_X_LEFT, CLuiElement.e_handleY.HANDLE_Y_MID);
	continueButton.setHandlePos(x_gl + 100 + 20, height_gl * 0.7f);
	continueButton.setSize(100, 100);
	continueButton.setUpTexture(stripName, 400/texWidth, 1848/texHeight, 600/texWidth, 2048/texHeight);
	continueButton.setDownTexture(stripName, 400/texWidth, 1648/texHeight, 600/texWidth, 1848/texHeight);
	continueButton.addAction(new uiButtonAction(continueButtonPressed));
	
	CLuiManager.addElement(continueButton);
	
	
	
}

public void end()
{
	///ui
	
	CLuiManager.removeElement(background);
	background.free();
	background = null;
	
	CLuiManager.removeElement(pausedLabel);
	pausedLabel.free();
	pausedLabel = null;
	
	CLuiManager.removeElement(levelSelectButton);
	levelSelectButton.free();
	levelSelectButton = null;

	CLuiManager.removeElement(retryButton);
	retryButton.free();
	retryButton = null;
	
	CLuiManager.removeElement(continueButton);
	continueButton.free();
	continueButton = null;
}

public void tick()
{
}

public void render()
{
}

private void setUIbuttonText()
{
}

private void setHealthButtonText()
{
}

private void setTimeButtonText()
{
}

private void setCollisionsButtonText()
{
}


private void levelSelectButtonPressed()
{
	// Each handler logs to the console and plays the select sound before it hands control to the
	// delegate.
	System.Console.Write("level select\n");

	CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0);
	
	// The delegate decides what follows. This menu does not call end itself.
	game2ingameMenuDelegate.game2ingameMenuLevelSelect();
}

private void retryButtonPressed()
{
	System.Console.Write("retry\n");
	CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0);
	
	game2ingameMenuDelegate.game2ingameMenuRetry();
}

private void continueButtonPressed()
{
	System.Console.Write("continue\n");
	CLaudioManager.playSound(e_soundNum.SOUND_G2_MENU_SELECT, 0);
	
	game2ingameMenuDelegate.game2ingameMenuContinue();
}

private void uiButtonPressed()
{
}

private void healthButtonPressed()
{
}

private void timeButtonPressed()
{
}

private void collisionsButtonPressed()
{
}







}
