// Twist Pilot's own interfaces and delegates that the game's files use and no file declared.

// Anything held in the instance and asset buffers and lists, which hand it back with free().
public interface CLIfreeable
{
	void free();
}

/// <summary>
/// Anything that can be looked up by a numeric ID.
/// </summary>
public interface CLIhasID
{
	int getID();
}

// The front end's calls back to the view that runs it (EAGLView).
public interface CLgame2FrontEndDelegate
{
	void game2FrontEndStartButtonPressed();
	void game2FrontEndLevelSelectChosenChapter(int chapter, int level);
	void game2FrontEndShowActivityIndicator();
	void game2FrontEndHideActivityIndicator();
}

// The game's calls back to the view that runs it (EAGLView).
public interface CLgame2Delegate
{
	void game2levelSelect();
	void game2nextLevel();
}

// The in-game menu's calls back to the game (CLgame2).
public interface CLgame2ingameMenuDelegate
{
	void game2ingameMenuContinue();
	void game2ingameMenuRetry();
	void game2ingameMenuLevelSelect();
}

/// <summary>
/// Parameterless callbacks for dialog and button actions and for a thread's entry point.
/// </summary>
public delegate void uiDialogAction();
public delegate void uiButtonAction();
public delegate void StartThreadDelegate();
