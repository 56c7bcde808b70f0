/*
 * Spawns, moves and draws short-lived 2D effects, where each CLparticleInstance is one whole
 * effect rather than one particle. initialise picks one of three behaviours by type: a growing,
 * fading placeholder sprite, a single flip-book explosion sprite, or a batch of moving, spinning
 * quads configured from a CLparticleSystemDefs entry and drawn through one polygon buffer.
 * CLparticleInstances calls tick and render on every live instance each frame, and after ticking
 * it returns instances whose age has reached their duration to its free list. The texture IDs are
 * static and shared by all instances, so preload has to run before batched effects can draw with a
 * real texture.
 */
using System.Collections.Generic;

using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

/// <summary>
/// Implements CLIfreeable so the pooled buffer can call free on it and later reuse the same object
/// for a new effect through initialise.
/// </summary>
public class CLparticleInstance : CLIfreeable
{
	// enums -----------------------------------------------------------------
	
	public enum e_particleType
	{
		/// <summary>
		/// The CLparticleSystemDefs index for each type is chosen by the switch in initialise, not
		/// by the enum value, so a new member needs a matching case there.
		/// </summary>
		PARTICLETYPE_PLACEHOLDER,
		PARTICLETYPE_BIGEXPLOSION1,
		PARTICLETYPE_DEBRIS,
		PARTICLETYPE_PICKUP_RING,
		PARTICLETYPE_HIT_SIDE,
		PARTICLETYPE_FIREWORK1,
		PARTICLETYPE_FIREWORK2,
		PARTICLETYPE_TICKERTAPE,
		PARTICLETYPE_ANIMATED_STAR_PLATINUM,
		PARTICLETYPE_ANIMATED_STAR_GOLD,
		PARTICLETYPE_ANIMATED_STAR_COLOURED,
	};
	
	// data ------------------------------------------------------------------
	
	private e_particleType type;
	
	/// <summary>
	/// Null for the placeholder and explosion types; for the batched types it refers to a shared
	/// table entry that this class only reads.
	/// </summary>
	private CLparticleSystemDef particleSystemDef;
	private ushort texID;
	
	/// <summary>
	/// Spawn centre; batched particles copy it into their origPos fields and then move
	/// independently of it.
	/// </summary>
	private float posX, posY;
	private float currentScale, targetScale;
	/// <summary>
	/// Seconds elapsed and lifetime; shouldDelete reports true once age reaches duration.
	/// </summary>
	private float age, duration;
	
	private CLpolyBuffer_pos3fst2f polyBuffer;
	
	/// <summary>
	/// Launch state of one particle; render recomputes the current position, angle and size from
	/// these values and age each frame instead of integrating them in tick.
	/// </summary>
	private class particle
	{
		public int		spriteNum;
		public float	origPosX;
		public float	origPosY;
		public float	origSizeX;
		public float	origSizeY;
		public float	deltaScale;
		public float	origAng;
		
		public float	deltaPosX;
		public float	deltaPosY;
		public float	deltaAng;
	};
	
	int numParticles;
	particle[] particles;
	
	/// <summary>
	/// Shared by every instance; each stays 0 until loaded and is reset to 0 by unload.
	/// </summary>
	private static ushort particle1texID = 0;
	private static ushort particle2texID = 0;
	private static ushort particle4texID = 0;
	private static ushort particle5texID = 0;
	
	// methods ---------------------------------------------------------------
	
	public void initialise(e_particleType _type, float x, float y, float scale)
	{
		type = _type;
		
		if ( type == e_particleType.PARTICLETYPE_PLACEHOLDER )
		{
			particleSystemDef = null;
			
			texID = particle1texID;
			posX = x;
			posY = y;
			// The start is half the target, which is the requested scale, capped at 0.15, and tick
			// grows it to targetScale. Example: scale 0.5 gives target 1 and a start of 0.15.
			targetScale = scale * 2;
			currentScale = targetScale / 2;
			
			if ( currentScale > 0.15f )
				currentScale = 0.15f;
			
			age = 0;
			duration = 0.5f;
			
			polyBuffer = null;
			particles = null;
		}
		else if ( type == e_particleType.PARTICLETYPE_BIGEXPLOSION1 )
		{
			particleSystemDef = null;
			
			texID = particle2texID;
			posX = x;
			posY = y;
			targetScale = scale * 2;
			// The explosion keeps a constant size for its whole second; only its animation frame
			// changes.
			currentScale = targetScale;
			
			age = 0;
			duration = 1f;
			
			polyBuffer = null;
			particles = null;
		}
		else if ( type == e_particleType.PARTICLETYPE_DEBRIS ||
		          type == e_particleType.PARTICLETYPE_PICKUP_RING ||
		          type == e_particleType.PARTICLETYPE_HIT_SIDE ||
				  type == e_particleType.PARTICLETYPE_FIREWORK1 ||
				  type == e_particleType.PARTICLETYPE_FIREWORK2 ||
				  type == e_particleType.PARTICLETYPE_TICKERTAPE ||
				  type == e_particleType.PARTICLETYPE_ANIMATED_STAR_PLATINUM ||
				  type == e_particleType.PARTICLETYPE_ANIMATED_STAR_GOLD ||
				  type == e_particleType.PARTICLETYPE_ANIMATED_STAR_COLOURED )
		{
			// Cases map to table indices 0 to 8 in the same order as the enum members they handle.
			switch ( type )
			{
			case e_particleType.PARTICLETYPE_DEBRIS:
				particleSystemDef = CLparticleSystemDefs.particleSystemDefs[0];
				texID = particle4texID;
				break;
				
			case e_particleType.PARTICLETYPE_PICKUP_RING:
				particleSystemDef = CLparticleSystemDefs.particleSystemDefs[1];
				texID = particle5texID;
				break;
				
			case e_particleType.PARTICLETYPE_HIT_SIDE:
				particleSystemDef = CLparticleSystemDefs.particleSystemDefs[2];
				texID = particle5texID;
				break;
				
			case e_particleType.PARTICLETYPE_FIREWORK1:
				particleSystemDef = CLparticleSystemDefs.particleSystemDefs[3];
				texID = particle5texID;
				break;
				
			case e_particleType.PARTICLETYPE_FIREWORK2:
				particleSystemDef = CLparticleSystemDefs.particleSystemDefs[4];
				texID = particle5texID;
				break;
				
			case e_particleType.PARTICLETYPE_TICKERTAPE:
				particleSystemDef = CLparticleSystemDefs.particleSystemDefs[5];
				texID = particle5texID;
				break;
				
			case e_particleType.PARTICLETYPE_ANIMATED_STAR_PLATINUM:
				particleSystemDef = CLparticleSystemDefs.particleSystemDefs[6];
				texID = particle5texID;
				break;
				
			case e_particleType.PARTICLETYPE_ANIMATED_STAR_GOLD:
				particleSystemDef = CLparticleSystemDefs.particleSystemDefs[7];
				texID = particle5texID;
				break;
				
			case e_particleType.PARTICLETYPE_ANIMATED_STAR_COLOURED:
				particleSystemDef = CLparticleSystemDefs.particleSystemDefs[8];
				texID = particle5texID;
				break;
			}
			
			posX = x;
			posY = y;
			currentScale = targetScale = scale;
			
			age = 0;
			duration = particleSystemDef.duration;
			
			numParticles = particleSystemDef.numParticles;
			particles = new particle[ numParticles ];
			
			int a;
			for ( a = 0; a < numParticles; a++ )
				particles[a] = new particle();
			
			int maxNumVerts = numParticles*4;
			// Each quad takes four vertices and six indices for its two triangles; 10 particles
			// need 40 vertices and 60 indices.
			int maxNumIndices = maxNumVerts*6/4;
			
			polyBuffer = new CLpolyBuffer_pos3fst2f( maxNumVerts, maxNumIndices, particle5texID );
			
			for ( a = 0; a < numParticles; a++ )
			{
				particle p = particles[a];
				// Gives each particle its own starting frame; for the animated stars, tick
				// advances the frame from here.
				p.spriteNum = CLglobals.randomInt() % particleSystemDef.maxSpriteNum;
				
				p.origPosX = posX;
				p.origPosY = posY;
				// randomFloat lies in -1..1, so the starting angle lies in -π..π.
				p.origAng = randomFloat() * FMath.PI;
				
				float deltaSize = randomFloat() * particleSystemDef.randomSizeAdjustment;
				
				p.origSizeX = (particleSystemDef.baseParticleWidth  + deltaSize) * scale;
				p.origSizeY = (particleSystemDef.baseParticleHeight + deltaSize) * scale;
				
				// With no size randomness the particle keeps its size; otherwise it grows or
				// shrinks at a rate in -0.75..1.25 per second, and render clamps the resulting
				// scale at 0.
				p.deltaScale = particleSystemDef.randomSizeAdjustment == 0 ? 0 : (randomFloat() + 0.25f);
				
				if ( particleSystemDef.useRandomDir )
				{
					// Velocity in units per second: X in -300..300 and Y in -450..150, so most
					// particles start moving toward negative Y, against a positive gravityY.
					p.deltaPosX = randomFloat() * 300;
					p.deltaPosY = randomFloat() * 300 - 150;
				}
				else
				{
					// Spreads the particles evenly on a circle at speed 130; 10 particles leave 36
					// degrees between neighbours.
					float ang = 2 * FMath.PI * (a / (float)numParticles);
					
					p.deltaPosX = FMath.Cos( ang ) * 130;
					p.deltaPosY = FMath.Sin( ang ) * 130;
				}
				
				// Spin rate in -10..10 radians per second.
				p.deltaAng = randomFloat() * 10;
			}
		}
	}
	
	public static void preload()
	{
		// particle5texID is the texture used by every batched type.
		particle5texID = CLtextureManager.loadAndRetainTexture( "g2_misc_ingame", CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false );
	}
	
	public static void unload()
	{
		CLtextureManager.releaseTexture( particle1texID );
		particle1texID = 0;
		
		CLtextureManager.releaseTexture( particle2texID );
		particle2texID = 0;
		
		CLtextureManager.releaseTexture( particle4texID );
		particle4texID = 0;
		
		CLtextureManager.releaseTexture( particle5texID );
		particle5texID = 0;
	}
	
	/// <summary>
	/// Drops every reference from the last effect; the object must go through initialise again
	/// before tick or render.
	/// </summary>
	public void free()
	{
		particleSystemDef = null;
		texID = 0;
		
		if ( polyBuffer != null )
		{
			polyBuffer = null;
		}
		
		if ( particles != null )
		{
			for ( int a = 0; a < numParticles; a++ )
				particles[a] = null;
			
			particles = null;
		}
	}

	public void tick( float deltaTime )
	{
		if ( type == e_particleType.PARTICLETYPE_PLACEHOLDER )
		{
			// Each step covers the fraction deltaTime/timeLeft of the remaining scale gap, so
			// currentScale reaches targetScale just as age reaches duration. Example: 0.15 toward
			// 1 with 0.5 s left and deltaTime 0.1 adds 0.17. Age stops advancing once no time is
			// left.
			float timeLeft = duration - age;
			
			if ( timeLeft > 0 )
			{
				float delta = targetScale - currentScale;
				
				currentScale += deltaTime * (delta/timeLeft);
				
				age += deltaTime;
			}
		}
		else if ( type == e_particleType.PARTICLETYPE_BIGEXPLOSION1    ||
				  type == e_particleType.PARTICLETYPE_DEBRIS           ||
				  type == e_particleType.PARTICLETYPE_PICKUP_RING      ||
				  type == e_particleType.PARTICLETYPE_HIT_SIDE         ||
				  type == e_particleType.PARTICLETYPE_FIREWORK1        ||
				  type == e_particleType.PARTICLETYPE_FIREWORK2        ||
				  type == e_particleType.PARTICLETYPE_TICKERTAPE )
		{
			age += deltaTime;
		}
		else if ( type == e_particleType.PARTICLETYPE_ANIMATED_STAR_PLATINUM    ||
				  type == e_particleType.PARTICLETYPE_ANIMATED_STAR_GOLD        ||
				  type == e_particleType.PARTICLETYPE_ANIMATED_STAR_COLOURED )
		{
			age += deltaTime;
		
			// Frames advance once per tick, not per second, and wrap to 0 after maxSpriteNum - 1.
			for ( int a = 0; a < numParticles; a++ )
			{
				particle p = particles[a];
				
				p.spriteNum++;
				
				if ( p.spriteNum >= particleSystemDef.maxSpriteNum )
					p.spriteNum = 0;
			}

		}
		
	}
	
	public bool shouldDelete()
	{
		return age >= duration;
	}

	public void render( CLcamera camera )
	{
		if ( type == e_particleType.PARTICLETYPE_PLACEHOLDER )
		{
			float p = 	age / duration;
			// Alpha stays full for the first 75% of the lifetime, then falls linearly to 0 at its
			// end.
			float a = CLmathUtil.mapRange_clamp( p, 0.75f, 1f, 1f, 0 );
			
			if ( a > 0 )
			{
				CLrenderFunctions.begin2d( camera );
				
				float w = currentScale*200;
				float h = currentScale*200;
				
				// Draws a 128 by 128 texel region of the atlas, centred on the spawn point.
				CLrenderFunctions.drawColoredTextureRectangle(	posX - w/2, posY - h/2,
																w, h, texID,
																832/1024f, 512/1024f,
																960/1024f, 640/1024f,
																255, 255, 255, (int)(255*a) );
				
				CLrenderFunctions.end2d();
			}
		}
		else if ( type == e_particleType.PARTICLETYPE_BIGEXPLOSION1 )
		{
			float p = age / duration;
			
			float a = 1f;
			
			CLrenderFunctions.begin2d( camera );
			
			// The explosion is drawn five times as wide as it is tall.
			float w = currentScale*200 * 5;
			float h = currentScale*200;
			
			// get the texture co-ords
			int num = (int)(p * 31);
			
			// Clamping keeps the frame inside 0..30 when age has passed duration or p is negative.
			if ( num < 0 )
				num = 0;
			
			if ( num > 30 )
				num = 30;
			
			// Frames lie in 4 columns of 256 texels and rows of 128. Example: p 0.5 gives num 15,
			// row 3 and column 3, so u 0.75..1 and v 0.375..0.5.
			int ninetySixs = num / 4;
			int fours = num % 4;
			
			float texWidth = 1024;
			
			float caoU = fours * 256 / texWidth;
			float caUU = caoU + 0.25f;
			
			float caoV = ninetySixs * 128 / texWidth;
			float caUV = caoV + 0.125f;
			
			CLrenderFunctions.drawColoredTextureRectangle(	posX - w/2, posY - h/2,
															w, h, texID, caoU, caoV, caUU, caUV,
															255, 255, 255, (int)(255 * a) );
			
			CLrenderFunctions.end2d();
		}
		else if ( type == e_particleType.PARTICLETYPE_DEBRIS ||
		          type == e_particleType.PARTICLETYPE_PICKUP_RING ||
		          type == e_particleType.PARTICLETYPE_HIT_SIDE ||
				  type == e_particleType.PARTICLETYPE_FIREWORK1 ||
				  type == e_particleType.PARTICLETYPE_FIREWORK2 ||
				  type == e_particleType.PARTICLETYPE_TICKERTAPE ||
				  type == e_particleType.PARTICLETYPE_ANIMATED_STAR_PLATINUM ||
				  type == e_particleType.PARTICLETYPE_ANIMATED_STAR_GOLD ||
				  type == e_particleType.PARTICLETYPE_ANIMATED_STAR_COLOURED )
		{
			// The buffer is rebuilt from scratch on every render, because positions depend on the
			// current age.
			polyBuffer.reset();
			
			for ( int a = 0; a < numParticles; a++ )
			{
				particle p = particles[a];
				
				// Frames fill the grid row by row, numSpritesPerRow per row, starting at (s, t).
				int sprY = p.spriteNum / particleSystemDef.numSpritesPerRow;
				int sprX = p.spriteNum % particleSystemDef.numSpritesPerRow;
				
				float u0 = particleSystemDef.s + sprX*particleSystemDef.ds;
				float v0 = particleSystemDef.t + sprY*particleSystemDef.dt;
				
				float u1 = u0 + particleSystemDef.sw;
				float v1 = v0 + particleSystemDef.th;
				
				float x = p.origPosX + p.deltaPosX*age;
				// gravityY is multiplied by age squared without halving, so the effective
				// acceleration is twice gravityY.
				float y = p.origPosY + p.deltaPosY*age + particleSystemDef.gravityY*age*age;
				
				float ang = p.origAng + p.deltaAng*age;
				
				// The clamp at 0 keeps a shrinking particle from growing back mirrored.
				float scale = FMath.Max( 0, 1 + p.deltaScale*age );
				
				float w = p.origSizeX * scale * 0.5f;
				float h = p.origSizeY * scale * 0.5f;
				
				float s = FMath.Sin( ang );
				float c = FMath.Cos( ang );
				
				// (sX, sY) is the rotated half-height axis and (cX, cY) the rotated half-width
				// axis; the corners are the centre plus or minus each.
				float sX = s*h;
				float sY = -c*h;
				
				float cX = c*w;
				float cY = s*w;
				
				// tl -> tr -> bl -> br
				polyBuffer.addVertex( x - cX + sX,			y - cY + sY,			u0, v0 );
				polyBuffer.addVertex( x + cX + sX,			y + cY + sY,			u1, v0 );
				polyBuffer.addVertex( x - cX - sX,			y - cY - sY,			u0, v1 );
				polyBuffer.addVertex( x + cX - sX,			y + cY - sY,			u1, v1 );
				
				polyBuffer.addQuadIndices();
			}
			
			// One alpha applies to the whole batch; for debris it is 255 until 1.5 s, 127.5 at
			// 1.75 s and 0 at 2 s.
			float alpha = CLmathUtil.mapRange_clamp( age, duration - particleSystemDef.fadePeriod, duration, 255, 0 );

			polyBuffer.prepareForRender();
			polyBuffer.renderColored( camera.getMatrix(), 255, 255, 255, (int)alpha );
		}
	}
	
	// helper functions ------------------------------------------------------
	
	private static float randomFloat()
	{
		// Doubles the value and subtracts one, so a value in 0..1 becomes one in -1..1.
		return CLglobals.randomFloat() * 2 - 1;
	}
}

/// <summary>
/// A pool of effect instances; usedList holds live effects and freeList holds freed objects waiting
/// to be reused.
/// </summary>
public class CLparticleInstances : CLinstanceBufferTemplate<CLparticleInstance>
{
	public void reset()
	{
		freeAll();
	}
	
	public void preload()
	{
		CLparticleInstance.preload();
	}
	
	public void unload()
	{
		CLparticleInstance.unload();
	}
	
	public void tick( float deltaTime )
	{
		// Expired instances are collected first and removed after the loop, so usedList does not
		// change while it is being enumerated.
		List<CLparticleInstance> deleteList = new List<CLparticleInstance>();
		
		foreach ( CLparticleInstance o in usedList.list )
		{
			o.tick( deltaTime );
			
			if ( o.shouldDelete() )
				deleteList.Add( o );
		}
		
		foreach ( CLparticleInstance o in deleteList )
		{
			usedList.remove( o );
			
			o.free();
			// free runs before the object goes back to freeList, so a reused instance holds
			// nothing from its last effect.
			freeList.addAtEnd( o );
		}
		
		deleteList.Clear(); deleteList = null;
	}
	
	public void render( CLcamera camera )
	{
		foreach ( CLparticleInstance o in usedList.list )
			o.render( camera );
	}
}
