using System;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the game in this process as TwistPilotPSS.Main joins it (Init, then tick, render and
// SwapBuffers each frame), with its save in a temporary folder. The game's state is static,
// so one game serves every test of the process.
static class Game
{
	public static EAGLView view;
	public static readonly StringWriter output = new StringWriter();

	public static EAGLView Boot()
	{
		// The game state is static, so the game boots once and later calls reuse the same view.
		if (view != null) return view;
		// Set before the game initialises, so the save it creates lands in the temporary folder.
		CLfileManager.documentsRoot = Directory.CreateTempSubdirectory("twistpilot").FullName + "/";
		// Set before anything runs, so every line the game prints, load messages included, can be
		// searched.
		Console.SetOut(output);
		CLglobals.initialise();
		CLshaderManager.init();
		CLtextureManager.init();
		view = new EAGLView();
		Frames(30);
		Assert.Equal(e_mainState.MAINSTATE_GAME2_FRONTEND, State());
		return view;
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			view.tick();
			view.render();
			CLglobals.graphics.SwapBuffers();
		}
	}

	public static void Tap(float x, float y)
	{
		view.handleTouchBegan(x, y);
		// One frame between press and release, so the touch is seen as held.
		Frames(1);
		view.handleTouchEnded(x, y);
		Frames(2);
	}

	public static void Drag(float x1, float y1, float x2, float y2, int steps)
	{
		view.handleTouchBegan(x1, y1);
		Frames(1);
		for (int i = 1; i <= steps; i++)
		{
			// Linear steps from start to end: 400 to 100 in 10 steps moves y by 30 each frame.
			view.handleTouchMoved(x1 + (x2 - x1) * i / steps, y1 + (y2 - y1) * i / steps);
			Frames(1);
		}
		view.handleTouchEnded(x2, y2);
		Frames(2);
	}

	// Taps the middle of a button of the front end (a field of CLgame2FrontEnd)
	public static void TapButton(string name)
	{
		dynamic button = Field<object>(FrontEnd(), name);
		Assert.NotNull(button);
		Tap((float)button.getMidX(), (float)button.getMidY());
	}

	// The main page of the front end, from wherever the last test left the game
	public static CLgame2FrontEnd MainPage()
	{
		Boot();
		// A level has to be left first; the loop below waits up to 600 frames for the front end.
		if (State() == e_mainState.MAINSTATE_GAME2_PLAY_GAME) view.game2levelSelect();
		for (int i = 0; i < 600 && State() != e_mainState.MAINSTATE_GAME2_FRONTEND; i++) Frames(1);
		Assert.Equal(e_mainState.MAINSTATE_GAME2_FRONTEND, State());
		if (Page() != e_frontEndPage.FRONTENDPAGE_MAIN)
		{
			// The current page is ended before the main page starts.
			FrontEnd().endPage();
			FrontEnd().startPage(e_frontEndPage.FRONTENDPAGE_MAIN);
		}
		Frames(2);
		return FrontEnd();
	}

	public static T Field<T>(object owner, string name)
	{
		// A wrong field name makes GetField return null and this call throw.
		return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
	}

	public static e_mainState State() { return Field<e_mainState>(view, "mainState"); }

	public static CLgame2FrontEnd FrontEnd() { return Field<CLgame2FrontEnd>(view, "game2FrontEnd"); }

	public static e_frontEndPage Page() { return Field<e_frontEndPage>(FrontEnd(), "frontEndPage"); }

	// The save as a new start would read it from the file
	public static CLgame2SaveData SavedOnDisk()
	{
		CLgame2SaveData saved = new CLgame2SaveData();
		saved.initialise();
		return saved;
	}

	public static string SavePath() { return CLfileManager.documentsRoot + "TwistPilotSaveData.g2data"; }
}

// Runs the built program itself (TwistPilotPSS.Main) with a touch script, its save in a folder of the test's.
static class Program
{
	public static int Run(string script, string documents, out string output)
	{
		string scriptPath = Path.Combine(documents, "touches.txt");
		File.WriteAllText(scriptPath, script);
		// The program beside the tests, with the script path as its one argument, quoted in case
		// of spaces.
		var start = new System.Diagnostics.ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "TwistPilot.dll") + "\" \"" + scriptPath + "\"");
		start.RedirectStandardOutput = true;
		start.RedirectStandardError = true;
		// Points the program at this folder for its save.
		start.Environment["TWISTPILOT_DOCUMENTS"] = documents;
		using (var process = System.Diagnostics.Process.Start(start))
		{
			// Standard error is read in the background while standard output is read to the end,
			// so neither pipe can fill and block the program.
			var error = process.StandardError.ReadToEndAsync();
			output = process.StandardOutput.ReadToEnd() + error.Result;
			// Up to two minutes for the program to quit.
			Assert.True(process.WaitForExit(120000));
			return process.ExitCode;
		}
	}

	public static string NewDocuments() { return Directory.CreateTempSubdirectory("twistpilot").FullName; }
}
