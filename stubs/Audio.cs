// Stand-in for the PlayStation Mobile (PSM) SDK: Sce.PlayStation.Core.Audio, only the members
// Twist Pilot calls. It is an audio device that plays nothing: each player prints one line for
// each Play and Stop (e.g. "[audio] play g2_menu_select"), so a run shows what would be heard.
using System;
using System.IO;

namespace Sce.PlayStation.Core.Audio
{
	public class Sound : IDisposable
	{
		internal readonly string name;

		public Sound(string fileName)
		{
			if (!File.Exists(fileName)) throw new FileNotFoundException("sound not found", fileName);
			name = Path.GetFileNameWithoutExtension(fileName);
		}

		public SoundPlayer CreatePlayer() { return new SoundPlayer(name); }
		public void Dispose() { }
	}

	public class SoundPlayer : IDisposable
	{
		private readonly string name;

		internal SoundPlayer(string name) { this.name = name; }

		public bool Loop { get; set; }
		public float PlaybackRate { get; set; } = 1.0f;

		public void Play() { Console.WriteLine("[audio] play " + name); }
		public void Stop() { Console.WriteLine("[audio] stop " + name); }
		public void Dispose() { }
	}

	public class Bgm : IDisposable
	{
		internal readonly string name;

		public Bgm(string fileName)
		{
			if (!File.Exists(fileName)) throw new FileNotFoundException("music not found", fileName);
			name = Path.GetFileNameWithoutExtension(fileName);
		}

		public BgmPlayer CreatePlayer() { return new BgmPlayer(name); }
		public void Dispose() { }
	}

	public class BgmPlayer : IDisposable
	{
		private readonly string name;

		internal BgmPlayer(string name) { this.name = name; }

		public bool Loop { get; set; }

		public void Play() { Console.WriteLine("[audio] play music " + name); }
		public void Dispose() { Console.WriteLine("[audio] stop music " + name); }
	}
}
