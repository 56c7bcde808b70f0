/*
 * Holds flags recording whether an achievement is earned, reported or newly earned.
 */
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Net;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Imaging;

public class achievementData
{
	public bool earned;
	public bool reported;
	public bool justEarned;
}
