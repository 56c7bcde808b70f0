/*
 * Checks that start-up reaches the front end by looking for load stage 5 in the log, the front-end
 * music and a save file. One test boots in process through Game. The other runs Program with a
 * script in a new documents folder and expects exit code 0 with no exception logged.
 */
using System;
using System.IO;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartReachesTheFrontEndMainPageWithItsMusicAndASave()
	{
		Game.Boot();
		string output = Game.output.ToString();
		Assert.Contains("END LOAD 5", output);
		Assert.Contains("[audio] play music g2_music_disco_frontend", output);
		Assert.True(File.Exists(Game.SavePath()));
	}
}

public class ProgramStartTests
{
	[Fact]
	public void TheProgramLoadsTheFrontEndAndClosesAtTheScriptsQuit()
	{
		string documents = Program.NewDocuments();
		string output;
		// The script has a comment line, then a quit line that closes the program.
		Assert.Equal(0, Program.Run("# boot, then close\n600 quit\n", documents, out output));
		Assert.Contains("END LOAD 5", output);
		Assert.Contains("[audio] play music g2_music_disco_frontend", output);
		Assert.DoesNotContain("Exception", output);
		Assert.True(File.Exists(Path.Combine(documents, "TwistPilotSaveData.g2data")));
	}
}
