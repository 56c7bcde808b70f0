// Stand-in for the PlayStation Mobile (PSM) SDK: Sce.PlayStation.Core.Input, only the members
// Twist Pilot calls. The touch screen is a plain text script named as the program's first
// argument, one event a line: "FRAME down|move|up X Y" (screen pixels, origin top left, 960x544)
// or "FRAME quit"; '#' starts a comment. Frames are counted by SystemEvents.CheckEvents.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Sce.PlayStation.Core.Input
{
	public enum TouchStatus { None, Down, Up, Move, Canceled }

	public struct TouchData
	{
		public float X;
		public float Y;
		public TouchStatus Status;
	}

	public static class Touch
	{
		private const float SCREEN_WIDTH = 960.0f;
		private const float SCREEN_HEIGHT = 544.0f;

		private static Dictionary<int, List<TouchData>> touchesByFrame;
		internal static int quitFrame = -1;

		internal static void LoadScript()
		{
			touchesByFrame = new Dictionary<int, List<TouchData>>();
			string[] args = System.Environment.GetCommandLineArgs();
			if (args.Length < 2) return;
			int lineNum = 0;
			foreach (string rawLine in File.ReadAllLines(args[1]))
			{
				lineNum++;
				string line = rawLine;
				int hash = line.IndexOf('#');
				if (hash >= 0) line = line.Substring(0, hash);
				string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0) continue;
				int frame;
				if (!int.TryParse(words[0], out frame) || words.Length < 2) throw new FormatException(args[1] + ":" + lineNum + ": expected FRAME EVENT");
				if (words[1] == "quit")
				{
					if (quitFrame < 0 || frame < quitFrame) quitFrame = frame;
					continue;
				}
				if (words.Length != 4) throw new FormatException(args[1] + ":" + lineNum + ": expected FRAME down|move|up X Y");
				TouchData data = new TouchData();
				switch (words[1])
				{
					case "down": data.Status = TouchStatus.Down; break;
					case "move": data.Status = TouchStatus.Move; break;
					case "up": data.Status = TouchStatus.Up; break;
					default: throw new FormatException(args[1] + ":" + lineNum + ": unknown event " + words[1]);
				}
				data.X = float.Parse(words[2], CultureInfo.InvariantCulture) / SCREEN_WIDTH - 0.5f;
				data.Y = float.Parse(words[3], CultureInfo.InvariantCulture) / SCREEN_HEIGHT - 0.5f;
				if (!touchesByFrame.ContainsKey(frame)) touchesByFrame[frame] = new List<TouchData>();
				touchesByFrame[frame].Add(data);
			}
		}

		/// <summary>
		/// deviceIndex is ignored here, so every index gets the same scripted touches; each call
		/// returns a new list.
		/// </summary>
		public static List<TouchData> GetData(int deviceIndex)
		{
			if (touchesByFrame == null) LoadScript();
			List<TouchData> touches;
			if (touchesByFrame.TryGetValue(Environment.SystemEvents.frame, out touches)) return new List<TouchData>(touches);
			return new List<TouchData>();
		}
	}
}
