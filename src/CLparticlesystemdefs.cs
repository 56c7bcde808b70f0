/*
 * Holds the parameters of the batched particle effects and builds a static table of nine of them.
 * CLparticleInstance.initialise reads the entries by index 0 to 8, in the order debris, pickup
 * ring, hit side, firework 1, firework 2, tickertape, then the platinum, gold and coloured
 * animated stars, so that table order has to stay in step with its switch. Texture coordinates are
 * written as texel counts divided by 1024.
 */
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

public class CLparticleSystemDef
{
	/// <summary>
	/// Lifetime in seconds; the instance is deleted once age reaches it.
	/// </summary>
	public float duration;
	/// <summary>
	/// The last seconds of the lifetime, over which the batch alpha falls from 255 to 0.
	/// </summary>
	public float fadePeriod;
	/// <summary>
	/// Sets the size of the particle array and of the polygon buffer, at four vertices and six
	/// indices per particle.
	/// </summary>
	public int numParticles;
	/// <summary>
	/// Number of animation frames; starting frames are drawn below it and animated types wrap to 0
	/// when they reach it.
	/// </summary>
	public int maxSpriteNum;
	
	/// <summary>
	/// Size before the random adjustment and the instance scale are applied.
	/// </summary>
	public float baseParticleWidth;
	public float baseParticleHeight;
	
	/// <summary>
	/// The largest random amount, positive or negative, added to both width and height; zero also
	/// turns off growth and shrinking.
	/// </summary>
	public float randomSizeAdjustment;
	
	/// <summary>
	/// Multiplied by age squared and added to Y; zero gives straight-line motion.
	/// </summary>
	public float gravityY;
	
	/// <summary>
	/// When false, the particles leave on an evenly spaced ring at a fixed speed instead of random
	/// velocities.
	/// </summary>
	public bool useRandomDir;
	
	/// <summary>
	/// s is the left edge of frame 0, sw the width of one frame and ds the step between columns;
	/// debris uses ds 33 with sw 32, which leaves one texel between frames.
	/// </summary>
	public float s, sw, ds;
	/// <summary>
	/// The vertical counterparts of s, sw and ds.
	/// </summary>
	public float t, th, dt;
	
	/// <summary>
	/// Example: debris puts its 6 frames 2 to a row, so frame 5 sits in column 1 of row 2.
	/// </summary>
	public int numSpritesPerRow;
};

public class CLparticleSystemDefs
{
	public static CLparticleSystemDef[] particleSystemDefs;
	
	/// <summary>
	/// Runs before the first access to particleSystemDefs, so the table is filled before any effect
	/// reads it.
	/// </summary>
	static CLparticleSystemDefs()
	{
		// The three star entries differ only in t, which picks rows starting at 163, 130 and 196
		// texels, while pickup ring and hit side each use a single frame.
		CLparticleSystemDef[] temp_particleSystemDefs = new CLparticleSystemDef[]
		{
			new CLparticleSystemDef
			{
				// debris particle system
				duration = 2,
				fadePeriod = 0.5f,
				
				numParticles = 10,
				maxSpriteNum = 6,
				
				baseParticleWidth = 32,
				baseParticleHeight = 28,
				
				randomSizeAdjustment = 4,
				
				gravityY = 500,
				
				useRandomDir = true,
				
				s = 300/1024.0f, sw = 32/1024.0f, ds = 33/1024.0f,
				t = 0/1024.0f, th = 112/1024.0f, dt = 112/1024.0f,
				
				numSpritesPerRow = 2,
			},
			
			new CLparticleSystemDef
			{
				// pickup ring particle system
				duration = 0.6f,
				fadePeriod = 0.25f,
				
				numParticles = 10,
				maxSpriteNum = 1,
				
				baseParticleWidth = 48,
				baseParticleHeight = 48,
				
				randomSizeAdjustment = 0,
				
				gravityY = 0,
				
				useRandomDir = false,
				
				s = 656/1024.0f, sw = 32/1024.0f, ds = 32/1024.0f,
				t = 0/1024.0f, th = 32/1024.0f, dt = 32/1024.0f,
				
				numSpritesPerRow = 1,
			},
			
			new CLparticleSystemDef
			{
				// hit side particle system
				duration = 0.35f,
				fadePeriod = 0.2f,
				
				numParticles = 10,
				maxSpriteNum = 1,
				
				baseParticleWidth = 16,
				baseParticleHeight = 16,
				
				randomSizeAdjustment = 4,
				
				gravityY = 500,
				
				useRandomDir = true,
				
				s = 640/1024.0f, sw = 16/1024.0f, ds = 16/1024.0f,
				t = 0/1024.0f, th = 16/1024.0f, dt = 16/1024.0f,
				
				numSpritesPerRow = 1,
			},
			
			new CLparticleSystemDef
			{
				// firework1 particle system
				duration = 2,
				fadePeriod = 0.5f,
				
				numParticles = 10,
				maxSpriteNum = 4,
				
				baseParticleWidth = 16,
				baseParticleHeight = 16,
				
				randomSizeAdjustment = 4,
				
				gravityY = 500,
				
				useRandomDir = true,
				
				
				s = 640/1024.0f, sw = 16/1024.0f, ds = 16/1024.0f,
				t = 0/1024.0f, th = 16/1024.0f, dt = 16/1024.0f,
				
				numSpritesPerRow = 1,
			},
			
			new CLparticleSystemDef
			{
				// firework2 particle system
				duration = 2,
				fadePeriod = 0.5f,
				
				numParticles = 10,
				maxSpriteNum = 4,
				
				baseParticleWidth = 16,
				baseParticleHeight = 16,
				
				randomSizeAdjustment = 4,
				
				gravityY = 0,
				
				useRandomDir = true,
				
				
				s = 640/1024.0f, sw = 16/1024.0f, ds = 16/1024.0f,
				t = 0/1024.0f, th = 16/1024.0f, dt = 16/1024.0f,
				
				numSpritesPerRow = 1,
			},
			
			new CLparticleSystemDef
			{
				// tickertape particles
				duration = 2,
				fadePeriod = 0.5f,
				
				numParticles = 10,
				maxSpriteNum = 3,
				
				baseParticleWidth = 32,
				baseParticleHeight = 32,
				
				randomSizeAdjustment = 4,
				
				gravityY = 0,
				
				useRandomDir = true,
				
				
				s = 704/1024.0f, sw = 32/1024.0f, ds = 32/1024.0f,
				t = 0/1024.0f, th = 32/1024.0f, dt = 32/1024.0f,
				
				numSpritesPerRow = 3,
			},
			
			new CLparticleSystemDef
			{
				// animated star platinum particles
				duration = 2,
				fadePeriod = 0.5f,
				
				numParticles = 6,
				maxSpriteNum = 10,
				
				baseParticleWidth = 32,
				baseParticleHeight = 32,
				
				randomSizeAdjustment = 0,
				
				gravityY = 0,
				
				useRandomDir = true,
				
				
				s = 672/1024.0f, sw = 32/1024.0f, ds = 32/1024.0f,
				t = 163/1024.0f, th = 32/1024.0f, dt = 32/1024.0f,
				
				numSpritesPerRow = 10,
			},
			
			new CLparticleSystemDef
			{
				// animated star gold particles
				duration = 2,
				fadePeriod = 0.5f,
				
				numParticles = 6,
				maxSpriteNum = 10,
				
				baseParticleWidth = 32,
				baseParticleHeight = 32,
				
				randomSizeAdjustment = 0,
				
				gravityY = 0,
				
				useRandomDir = true,
				
				
				s = 672/1024.0f, sw = 32/1024.0f, ds = 32/1024.0f,
				t = 130/1024.0f, th = 32/1024.0f, dt = 32/1024.0f,
				
				numSpritesPerRow = 10,
			},
			
			new CLparticleSystemDef
			{
				// animated star coloured particles
				duration = 2,
				fadePeriod = 0.5f,
				
				numParticles = 6,
				maxSpriteNum = 10,
				
				baseParticleWidth = 32,
				baseParticleHeight = 32,
				
				randomSizeAdjustment = 0,
				
				gravityY = 0,
				
				useRandomDir = true,
				
				
				s = 672/1024.0f, sw = 32/1024.0f, ds = 32/1024.0f,
				t = 196/1024.0f, th = 32/1024.0f, dt = 32/1024.0f,
				
				numSpritesPerRow = 10,
			},
		};
		
		// The array is published only after every entry has been built.
		particleSystemDefs = temp_particleSystemDefs;
	}
}
