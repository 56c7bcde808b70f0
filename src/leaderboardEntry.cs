/*
 * Holds a leaderboard total time with flags for whether it was reported and logged.
 */
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Net;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Imaging;

public class leaderboardEntry
{
	public bool reported;
	public bool logged;
	public float totalTime;
}
