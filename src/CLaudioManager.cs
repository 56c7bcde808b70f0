/*
 * Plays sound effects and background music through the Sce.PlayStation.Core.Audio API, keeping all
 * state in static fields. A fixed table of sound slots holds built-in effects below
 * e_soundNum.FIRST_FREE_SLOT, with spare slots above it for other sounds loaded by name.
 * loadBuiltInSounds loads the entries whose flag bits match a mask, and playSound plays a loaded
 * slot on one of ten channels used in rotation. Only one Bgm and its player exist at a time,
 * chosen by track number or taken from a shuffled order of in-game tracks. init must run before
 * sounds or music can load or start.
 */
using System;
using System.IO;

using Sce.PlayStation.Core.Audio;

public class CLaudioManager {
	
	const int MAX_SOUNDS = 100;

	/// <summary>
	/// One slot of the sound table: the file name, the loop setting given to each player, a bitmask
	/// matched by loadBuiltInSounds, and the Sound that loadSound creates.
	/// </summary>
	private class CLsoundLibraryEntry {
		public string filename;
		public bool loop;
		public int loadFlags;

		public Sound sound;
		public bool loaded;
	}
	
	/// <summary>
	/// ingame marks the tracks that getNumIngameTracks counts and shuffleIngameTracks puts into the
	/// play order; shouldLoop becomes the player's Loop setting.
	/// </summary>
	private class CLmusicLibraryEntry {
		public string filename;
		public bool shouldLoop;
		public bool ingame;
	};
	
	const float kDefaultDistance = 25.00f;
	
	const int MAX_SOUND_BUFFERS = 100;
	const int MAX_SOUND_CHANNELS = 10;
	/// <summary>
	/// Entries before e_soundNum.FIRST_FREE_SLOT are indexed by e_soundNum in playSound; the blank
	/// entries after them start with no file name and are filled by loadSound for names not found
	/// among the built-in entries.
	/// </summary>
	private static CLsoundLibraryEntry[] soundLibrary = {
			new CLsoundLibraryEntry{ filename="best_time32"					, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_2"						, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_3"						, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_achievement"				, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_checkpoint"				, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_collect_collectible"		, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_crowd_cheer"				, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_fanblow"					, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_final_collectible"		, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_freeze_phil"				, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_freeze_phil_stop"			, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_gameover_dead"			, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_get_key"					, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_go"						, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_hit_side"					, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_magnet_attract"			, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_menu_move"				, loop=false, loadFlags=0},
			new CLsoundLibraryEntry{ filename="g2_menu_nope"				, loop=false, loadFlags=0},
			new CLsoundLibraryEntry{ filename="g2_menu_select"				, loop=false, loadFlags=6},
			new CLsoundLibraryEntry{ filename="g2_moving_blocks_meet"		, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_open_door"				, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_pause"					, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_pickup_health"			, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_pickup_reverse"			, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_pickup_shrink"			, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_pickup_slowdown"			, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_shrinkstop"				, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_slow_down_stop"			, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_speedup"					, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_speedup_stop"				, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="hatman01_32"					, loop=false, loadFlags=6},
			new CLsoundLibraryEntry{ filename="hatman02_32"					, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="hatman03_32"					, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="hatman04_32"					, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="hatman05_32"					, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="hatman06_32"					, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="spider_gets_you1"			, loop=false, loadFlags=0},
			new CLsoundLibraryEntry{ filename="spider_gets_you2"			, loop=false, loadFlags=0},
			new CLsoundLibraryEntry{ filename="spider_gets_you3"			, loop=false, loadFlags=0},
			new CLsoundLibraryEntry{ filename="g2_unlock_door"				, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_endlevel_spinning_phil"	, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_big_phil_start"			, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_big_phil_end"				, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_stats_good_or_perfect"	, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_stats_rings_collected"	, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_stats_star1"				, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_stats_star2"				, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_stats_star3"				, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_timetaken_message"		, loop=false, loadFlags=4},
			new CLsoundLibraryEntry{ filename="g2_twistpilot_logo"			, loop=false, loadFlags=2},
			new CLsoundLibraryEntry{ filename="g2_ring_disappear"			, loop=false, loadFlags=4},
			// used to store sounds from other levels
			new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, 
			new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, 
			new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, 
			new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, 
			new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, 
			new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, 
			new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, 
			new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, 
			new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, 
			new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}, new CLsoundLibraryEntry{}
		};
	
	/// <summary>
	/// Indexed by e_musicTrackNum; with the flags shown, eight entries are in-game tracks and only
	/// g2_music_finish_level does not loop.
	/// </summary>
	private static CLmusicLibraryEntry[] musicLibrary = {
			new CLmusicLibraryEntry{filename="music_spinning_8bit_96kbs"				, shouldLoop=true, ingame=true	},
			new CLmusicLibraryEntry{filename="music_spinning_funky_96kbs"				, shouldLoop=true, ingame=true	},
			new CLmusicLibraryEntry{filename="g2_music_disco_frontend"					, shouldLoop=true, ingame=false	},
			new CLmusicLibraryEntry{filename="g2_music_finish_level"					, shouldLoop=false, ingame=false},
			new CLmusicLibraryEntry{filename="g2_a_little_bit_country16bit"				, shouldLoop=true, ingame=true	},
			new CLmusicLibraryEntry{filename="g2_music_dubstep_ditty"					, shouldLoop=true, ingame=true	},
			new CLmusicLibraryEntry{filename="g2_twisted_mariachi"						, shouldLoop=true, ingame=true	},
			new CLmusicLibraryEntry{filename="g2_music_nice_little_ditty"				, shouldLoop=true, ingame=true	},
			new CLmusicLibraryEntry{filename="g2_music_always_spinning"					, shouldLoop=true, ingame=true	},
			new CLmusicLibraryEntry{filename="g2_music_spin_flight"						, shouldLoop=true, ingame=true	}
		};

	/// <summary>
	/// Makes a second init do nothing, and makes startMusic and loadSound return early until init
	/// has run.
	/// </summary>
	private static bool initialised = false;

	//set by user
	private static bool soundEnabled = false;
	/// <summary>
	/// Both flags start false, so playSound stays silent until init or setSoundEnabled turns sound
	/// on.
	/// </summary>
	private static bool musicEnabled = false;

	/// <summary>
	/// Highest slot index loaded so far, or -1 when none is loaded; loadSound searches only up to
	/// here for an already loaded name.
	/// </summary>
	private static int maxLoadedSoundID = -1;

	/// <summary>
	/// isPlaying is set when playSound starts a player and cleared only by stopChannel, so it stays
	/// true after a sound ends on its own.
	/// </summary>
	private class CLsoundChannel {
		public SoundPlayer soundPlayer;
		public bool isPlaying;
	}
	
	private static CLsoundChannel[] soundChannels = {
			new CLsoundChannel(), new CLsoundChannel(), new CLsoundChannel(), new CLsoundChannel(), new CLsoundChannel(),
			new CLsoundChannel(), new CLsoundChannel(), new CLsoundChannel(), new CLsoundChannel(), new CLsoundChannel()
		};

	/// <summary>
	/// The channel that getFreeChannelNum hands out next; it cycles from 0 to 9.
	/// </summary>
	private static int nextChannelNum = 0;
	
	/// <summary>
	/// Non-null from startMusic until stopMusic, even when music is disabled and no player exists.
	/// </summary>
	private static CLmusicLibraryEntry currentMusicTrack;
	private static Bgm bgm;
	private static BgmPlayer musicPlayer;

	/// <summary>
	/// Shuffled in-game track numbers built by shuffleIngameTracks and cleared by dealloc;
	/// startNextIngameTrack reads the entry at currentIngameTrackIndex.
	/// </summary>
	private static e_musicTrackNum[] playOrder;
	private static int currentIngameTrackIndex;
	
	
	/// <summary>
	/// Clears every slot's Sound and loaded flag, clears the flag bits of the spare slots, and
	/// empties all channels, then turns sound and music on. File names already written into spare
	/// slots are left in place.
	/// </summary>
	public static void init()
	{
		if ( isInitialised() ) return;
		
		for (int i = 0; i < MAX_SOUNDS; ++i)
		{
			CLsoundLibraryEntry soundEntry = soundLibrary[i];
			soundEntry.sound = null;
			soundEntry.loaded = false;
			if ( i >= (int)e_soundNum.FIRST_FREE_SLOT )
				soundEntry.loadFlags = 0;
		}
		
		maxLoadedSoundID = -1;
		
		for (int i = 0; i < MAX_SOUND_CHANNELS; ++i)
		{
			CLsoundChannel channel = soundChannels[i];
			channel.soundPlayer = null;
			channel.isPlaying = false;
		}
		nextChannelNum = 0;
		
		initialised = true;
		
		soundEnabled = true;
		musicEnabled = true;
	}
	
	/// <summary>
	/// Stops and disposes the music and drops the shuffled order; loaded sounds and channels stay
	/// as they are until the next init resets them.
	/// </summary>
	public static void dealloc()
	{
		stopMusic();

		initialised = false;
		
		playOrder = null;
	}
	
	/// <summary>
	/// Loads each built-in entry whose flag bits share any bit with loadFlags. For example, a mask
	/// of 4 loads entries flagged 4 or 6, a mask of 2 loads those flagged 2 or 6, and entries
	/// flagged 0 are never loaded here.
	/// </summary>
	public static void loadBuiltInSounds(int loadFlags)
	{
		for ( int i = 0; i < (int)e_soundNum.FIRST_FREE_SLOT; ++i )
		{
			CLsoundLibraryEntry soundEntry = soundLibrary[i];
			if ( (soundEntry.loadFlags & loadFlags) != 0 )
				CLaudioManager.loadSound(soundEntry.filename);
		}
	}

	public static bool isInitialised() { return initialised; }

	public static bool isSoundEnabled() { return soundEnabled; }
	public static bool isMusicEnabled() { return musicEnabled; }

	/// <summary>
	/// False for a track that does not loop, such as g2_music_finish_level, and false when music
	/// was disabled at start so no player was created.
	/// </summary>
	public static bool isLoopingMusicPlaying() { return currentMusicTrack != null && musicPlayer != null && currentMusicTrack.shouldLoop; }
	
	public static void startMusic(e_musicTrackNum musicTrackNum)
	{
		if ( isInitialised() == false ) return;
		
		// The previous track is stopped only while music is enabled.
		if ( isMusicEnabled() ) stopMusic();
		
		Console.WriteLine("starting music track {0}", musicTrackNum);
		
		// Track numbers of 10 or more fall back to the last table entry, at index 9.
		if ( (int)musicTrackNum < MAX_SOUND_CHANNELS )
			currentMusicTrack = musicLibrary[(int)musicTrackNum];
		else
			currentMusicTrack = musicLibrary[9];

		
	    // With music disabled the track is still recorded in currentMusicTrack, but no Bgm or
	    // player is created.
	    if ( musicEnabled )
		{
			string musicPath = CLfileManager.applicationRoot + "BUILD/G2Music/" + currentMusicTrack.filename + ".mp3";

			Console.WriteLine("About to start music: {0}", musicPath);
			
			bgm = new Bgm(musicPath);
			musicPlayer = bgm.CreatePlayer();
			musicPlayer.Loop = currentMusicTrack.shouldLoop;
			
			playMusic();
		}
	}
	
	/// <summary>
	/// Requires musicPlayer to exist, so call it only after startMusic has started a track with
	/// music enabled.
	/// </summary>
	public static void playMusic()
	{
		musicPlayer.Play();
	}
	
	public static void stopMusic()
	{
		Console.WriteLine("stopping music");
	
		// When no track is current nothing is disposed, so a second call returns here.
		if ( currentMusicTrack == null ) return;
		
		if ( musicPlayer != null )
		{
			// The player is disposed before the Bgm it was created from.
			musicPlayer.Dispose();
			musicPlayer = null;
		}
		
		if ( bgm != null )
		{
			bgm.Dispose();
			bgm = null;
		}
		
		currentMusicTrack = null;
		
	}
	
	//loads a sound, and returns its sound ID, or -1 if failed
	private static int loadSound(string fileName)
	{
		// Before init no slot is touched and -1 is returned. Otherwise a name that is already
		// loaded returns its slot, a built-in name loads into its fixed slot, and any other name
		// takes the first unloaded spare slot.
		if ( isInitialised() == false ) return -1;
	
		CLsoundLibraryEntry soundEntry;
		
	    /* see if this sound is already loaded */
	    for ( int id = 0; id <= maxLoadedSoundID; ++id )
		{
			soundEntry = soundLibrary[id];
			if ( soundEntry.loaded )
				if ( soundEntry.filename.Equals(fileName) )
					return id;
		}
	
	    int loadFirstSound;
	    // A name matching a built-in entry stops the scan early; otherwise loadFirstSound ends
	    // equal to FIRST_FREE_SLOT.
	    for ( loadFirstSound = 0; loadFirstSound < (int)e_soundNum.FIRST_FREE_SLOT; ++loadFirstSound )
	    {
	        if ( soundLibrary[loadFirstSound].filename.Equals(fileName) )
				break;//the sound is a general one
	    }
	    
	    int newid;
	    
	    if ( loadFirstSound < (int)e_soundNum.FIRST_FREE_SLOT )
		{
	      newid = loadFirstSound;
		}
	    else/* new sound, find first empty slot after the general sounds */
		{
			// Spare slots are scanned from FIRST_FREE_SLOT up to MAX_SOUNDS; when every one is
			// loaded, the call returns -1 without loading anything.
			for ( newid = (int)e_soundNum.FIRST_FREE_SLOT; newid < MAX_SOUNDS; ++newid )
			{
			soundEntry = soundLibrary[newid];
				if ( soundEntry.loaded == false )
					break;
			}
			if ( newid == MAX_SOUNDS )
			{
				Console.WriteLine("Sound library full");
				return -1;
			}
		}
	    
		soundEntry = soundLibrary[newid];
	    // The slot is marked loaded and takes the new name before the file is opened; sounds
	    // loaded here never loop.
	    soundEntry.loaded = true;
		soundEntry.filename = fileName;
	    soundEntry.loop = false;
	    
		string audioFilePath = CLfileManager.getPathForFile(fileName, CLfileManager.e_fileType.FILETYPE_SOUND);
		
		Console.WriteLine("Path for {0} is {1}", fileName, audioFilePath);
		
		soundEntry.sound = new Sound(audioFilePath);
		
	    Console.WriteLine("Loaded sound " + fileName);
		
	    // Raising the bound keeps the already-loaded search above covering this slot.
	    if ( newid > maxLoadedSoundID ) maxLoadedSoundID = newid;
	
	    return newid;
	}


	
	/// <summary>
	/// Does nothing while sound is disabled, for negative sound numbers, or for slots not yet
	/// loaded. Each call takes the next channel in the rotation and creates a new player on it.
	/// </summary>
	public static void playSound(e_soundNum soundNum, float randomPitchShiftAdjustment = 0.0f)
	{
		if ( soundEnabled == false ) return;

		if ( (int)soundNum < 0 ) return;
		if ( soundLibrary[(int)soundNum].loaded == false ) return;

		
		int channelNum = getFreeChannelNum();
		// getFreeChannelNum returns a number from 0 to 9, so this branch is always taken.
		if ( channelNum >= 0 )
		{
			CLsoundChannel channel = soundChannels[channelNum];

			float playbackRate = 1.0f;
			// With an adjustment of 0.1 and randomFloat returning 0.75, the rate is 1 + 0.1 × 0.25
			// / 0.5 = 1.05; a return of 0.5 leaves the rate at 1.0.
			if ( randomPitchShiftAdjustment != 0.0f )
				playbackRate += randomPitchShiftAdjustment*(CLglobals.randomFloat()-0.5f)/0.5f; //between +/- randomPitchShiftAdjustment as a ratio

			CLsoundLibraryEntry soundEntry = soundLibrary[(int)soundNum];
			channel.soundPlayer = soundEntry.sound.CreatePlayer();
			channel.soundPlayer.Loop = soundEntry.loop;
			channel.soundPlayer.PlaybackRate = playbackRate;
			channel.soundPlayer.Play();
			channel.isPlaying = true;
		}
		
	}

	


	/// <summary>
	/// Hands out channels in strict rotation and does not look for an idle one: channel 0 follows
	/// channel 9. Because isPlaying stays set after a sound finishes, reusing a channel always
	/// stops and disposes its previous player, so the eleventh sound cuts off the first one if it
	/// is still sounding.
	/// </summary>
	private static int getFreeChannelNum()
	{
		int channelNum = nextChannelNum;
		nextChannelNum = (nextChannelNum+1)%MAX_SOUND_CHANNELS;
		
		if ( soundChannels[channelNum].isPlaying ) stopChannel(channelNum);
		
		return channelNum;
	}
	
	/// <summary>
	/// Stops, disposes and drops the channel's player; a channel not marked as playing is left
	/// alone.
	/// </summary>
	private static void stopChannel(int channelNum)
	{
		CLsoundChannel soundChannel = soundChannels[channelNum];
		if ( soundChannel.isPlaying )
		{
			soundChannel.soundPlayer.Stop();
			soundChannel.soundPlayer.Dispose();
			soundChannel.soundPlayer = null;
			soundChannel.isPlaying = false;
		}
	}

	//set by user
	public static void setSoundEnabled(bool enabled) { soundEnabled = enabled; }
	public static void setMusicEnabled(bool enabled) { musicEnabled = enabled; }

	
	
	/// <summary>
	/// Counts the in-game entries among the first ten music entries; with the table shown the count
	/// is 8.
	/// </summary>
	private static int getNumIngameTracks()
	{
		int numTracks = 0;
		for ( int i = 0; i < MAX_SOUND_CHANNELS; ++i )
		{
			if(musicLibrary[i].ingame)
				numTracks++;
		}
		return numTracks;
	}
	
	/// <summary>
	/// Rebuilds playOrder from the in-game tracks in table order, then shuffles it by swapping each
	/// position with a random one at or after it, and restarts play from index 0.
	/// </summary>
	public static void shuffleIngameTracks()
	{
		int numTracks = getNumIngameTracks();
		playOrder = new e_musicTrackNum[numTracks];
		
		int ingameTracksFound = 0;
		for ( int i = 0; i < MAX_SOUND_CHANNELS; ++i )
		{
			if(musicLibrary[i].ingame)
			{
				playOrder[ingameTracksFound] = (e_musicTrackNum)i;
				ingameTracksFound++;
			}
		}
		
		//randomise playOrder array
		for(int playFrom = 0; playFrom < numTracks; playFrom++)
		{
			// For a non-negative randomInt, swapWith lies from playFrom to numTracks-1. With 8
			// tracks, playFrom 0 picks from 0 to 7, and the last pass can only swap a track with
			// itself.
			int swapWith = playFrom + CLglobals.randomInt() % (numTracks - playFrom);
			
			e_musicTrackNum temp = playOrder[playFrom];
			playOrder[playFrom] = playOrder[swapWith];
			playOrder[swapWith] = temp;
		}
		
		currentIngameTrackIndex = 0;
	}
	
	/// <summary>
	/// Needs shuffleIngameTracks to have run since the last dealloc. Plays the current entry and
	/// advances the index; after the last track it wraps to 0, so the same order repeats until the
	/// next shuffle.
	/// </summary>
	public static void startNextIngameTrack()
	{
		startMusic(playOrder[currentIngameTrackIndex]);
	    currentIngameTrackIndex++;
	    if(currentIngameTrackIndex > getNumIngameTracks() - 1)
	        currentIngameTrackIndex = 0;
	}
	
}
