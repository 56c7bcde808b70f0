// Stand-in for the PlayStation Mobile (PSM) SDK: Sce.PlayStation.Core.Environment, only the
// members Twist Pilot calls. CheckEvents counts the frames of the touch script and closes the
// program (exit code 0) at its "quit" frame, as the device's close does.
using System;

namespace Sce.PlayStation.Core.Environment
{
	public static class SystemEvents
	{
		internal static int frame = 0;

		public static void CheckEvents()
		{
			if (frame == 0) Input.Touch.LoadScript();
			frame++;
			if (Input.Touch.quitFrame >= 0 && frame >= Input.Touch.quitFrame) System.Environment.Exit(0);
		}
	}

	public static class SystemParameters
	{
		// The PS Vita's 5-inch 960x544 screen.
		public static float DisplayDpiX { get { return 220.0f; } }
		public static float DisplayDpiY { get { return 220.0f; } }

		// From LANG as ll-CC (en_GB.UTF-8 gives en-GB); en-US when LANG is unset.
		public static string Language
		{
			get
			{
				string lang = System.Environment.GetEnvironmentVariable("LANG");
				if (string.IsNullOrEmpty(lang)) return "en-US";
				int dot = lang.IndexOfAny(new char[] { '.', '@' });
				if (dot >= 0) lang = lang.Substring(0, dot);
				return lang.Replace('_', '-');
			}
		}
	}
}
