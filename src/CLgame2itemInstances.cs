using System;
using System.Collections.Generic;

using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.Core.Audio;
using Sce.PlayStation.Core.Input;


/// <summary>
/// A live copy of a placed item. initialise() and unpackCheckpoint() each retain a texture that
/// free() releases, so each must be matched by one free.
/// </summary>
public class CLgame2itemInstance : CLIfreeable
{
	private CLgame2itemDef			itemDef;							// reference to the item definition.
	private CLgame2item				item;								// reference to the parent item instance.
	
	private ushort					texID;								// texture identifier.
	private float					age; 								// time since the item appeared in the game.
	
	private CLentity				entity = new CLentity();			// each item instance has an entity that stores its position, angle, etc.

	
	// item state constants.
	public enum e_itemState
	{
		ITEMSTATE_NORMAL,
		ITEMSTATE_DISABLING,
		ITEMSTATE_DISABLED,
		ITEMSTATE_ENABLING,
		ITEMSTATE_COLLECTING,
		ITEMSTATE_DISAPPEARING,
	};


	// the current state of the item and a timer to track how long the item has been in that state.
	private e_itemState		itemState;
	private float			stateAge;
	private float			scale;				// used when the item is shrinking or expanding.


	// magnet data.
	private bool			moveToPlayer;		// if true the item is moving towards the player.
	private float			speed;				// only used if moveToPLayer is true.

	private const float RING_MAGNET_START_SPEED	= 60.0f;			// speed of the ring when magnet is first activated.
	private const float RING_MAGNET_ACCELERATION = 30.0f;			// in pixels per second per second.


	// initialise this instance of the item.
	public void	initialise( CLgame2item _item )
	{
		item = _item;
		itemDef = item.getItemDef();
		age = 0;
		
		entity.reset();
		entity.setPos( item.getPosX(), item.getPosY() );
		entity.setRotRad( item.getAngleRad() );
		entity.setWorldSpace();
		entity.setHealth( 1.0f );

		itemState = e_itemState.ITEMSTATE_NORMAL;
		scale = 1.0f;

		moveToPlayer = false;
		speed = RING_MAGNET_START_SPEED;

		// getAppearanceDef() goes through itemDef, so itemDef must be set first and its definition
		// must have an appearance.
		texID = CLtextureManager.loadAndRetainTexture( this.getAppearanceDef().getTextureFilename(), CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false );
	}

	// free all allocated data etc..
	public void	free()
	{
		// Keeps item but clears itemDef, so getAppearanceDef() cannot be used on a freed instance.
		itemDef = null;
		CLtextureManager.releaseTexture( texID );
		texID = 0;
	}

	// ----------------------------------------------------------------------
	//	Accessors
	//		- read-only unless otherwise stated below.
	// ----------------------------------------------------------------------

	public CLgame2item				getItem() { return item; }
	public ushort					getTextureID() { return texID; }
	public CLentity					getEntity() { return entity; }
	public float					getAge() { return age; }

	public CLentity					getEntity_writable() { return entity; }

	public CLgame2itemDef			getItemDef() { return itemDef; }
	public CLgame2appearanceDef		getAppearanceDef() { return itemDef.getAppearanceDef(); }
	public float					getFaceDirDeg() { return entity.getRotDeg(); }
	public float					getFaceDirRad() { return entity.getRotRad(); }
	public e_itemState				getState() { return itemState; }
	public float					getScale() { return scale; }
	public bool						getMoveToPlayer() { return moveToPlayer; }	// item moves to player at high speed - i.e. ring magnet powerup.


	// update the state of the item.
	public void setState( e_itemState newState )
	{
		// Restarting stateAge makes each state's timings, such as the one-second shrink, run from
		// the moment of entry.
		itemState = newState;
		stateAge = 0.0f;
	}

	// activate the item move-to-player state.
	public void setMoveToPlayer() { moveToPlayer = true; }

	// update the attributes for this item.
	public void tick( float deltaTime )
	{
		// Queued damage is applied first; an entity that dies this tick stops ageing and is then
		// reported by shouldDelete().
		entity.applyDamage();

		if( !entity.isDead() )
		{
			age += deltaTime;
			stateAge += deltaTime;

			switch( itemState )
			{
				case e_itemState.ITEMSTATE_NORMAL:
					// A lifetime of zero or less means the item never expires.
					if( item.getLifetime() > 0 )
					{
						if( age > item.getLifetime() )
						{
							CLaudioManager.playSound( e_soundNum.SOUND_G2_RING_DISAPPEAR, 0.0f );
							setState( e_itemState.ITEMSTATE_DISAPPEARING );
						}
					}
					if( moveToPlayer )
					{
						float dx = CLgame2instance.game2player.playerPosX - entity.getPosX();
						float dy = CLgame2instance.game2player.playerPosY - entity.getPosY();
						float dist = FMath.Sqrt(dx*dx + dy*dy);
						
						// In the else branch dist is at least 50, so the division below never
						// divides by zero, and snapping avoids overshooting the player.
						if( dist < 50.0f )		// if already within 50 pixels, go straight to the player.
						{
							entity.setPos( CLgame2instance.game2player.playerPosX, CLgame2instance.game2player.playerPosY );
						}
						else
						{
							// Acceleration is added once per tick regardless of deltaTime; at 60
							// ticks per second speed grows from 60 by 1800 pixels per second each
							// second.
							speed += RING_MAGNET_ACCELERATION;
							
							float moveX = ((dx/dist) * speed) * deltaTime;
							float moveY = ((dy/dist) * speed) * deltaTime;
							entity.setPos( entity.getPosX() + moveX, entity.getPosY() + moveY );
						}
					}
					break;
				case e_itemState.ITEMSTATE_DISABLING:
					// Eases scale from 1.0 down to 0.5 over one second; at stateAge 0.5 it is 1 -
					// 0.5*sin(pi/4), about 0.65.
					scale = 1.0f - 0.5f * FMath.Sin( CLmathUtil.mapRange_clamp( stateAge, 0.0f, 1.0f, 0.0f, (float)Math.PI / 2.0f ) );
					if( stateAge > 1.0f )
						this.setState( e_itemState.ITEMSTATE_DISABLED );
					break;
				case e_itemState.ITEMSTATE_DISABLED:
					if( stateAge > 3.0f )
						this.setState( e_itemState.ITEMSTATE_ENABLING );
					break;
				case e_itemState.ITEMSTATE_ENABLING:
					// sin runs from -1 to 1, so scale rises from 0.5 to 1.0 over one second,
					// starting where the shrink left it.
					scale = 0.75f + 0.25f * FMath.Sin( CLmathUtil.mapRange_clamp( stateAge, 0.0f, 1.0f, -(float)Math.PI / 2.0f, (float)Math.PI / 2.0f ) );
					if( stateAge > 1.0f )
						this.setState( e_itemState.ITEMSTATE_NORMAL );
					break;
				case e_itemState.ITEMSTATE_COLLECTING:
					// cos runs from 1 to -1, so scale falls from 1.0 to 0 over half a second
					// before the entity is marked.
					scale = 0.5f + 0.5f * FMath.Cos( CLmathUtil.mapRange_clamp( stateAge, 0.0f, 0.5f, 0.0f, (float)Math.PI ) );
					if( stateAge > 0.5f )
						entity.markForDeletion();
					break;
				case e_itemState.ITEMSTATE_DISAPPEARING:
					scale = 0.5f + 0.5f * FMath.Cos( CLmathUtil.mapRange_clamp( stateAge, 0.0f, 1.0f, 0.0f, (float)Math.PI ) );
					if( stateAge > 1.0f )
						entity.markForDeletion();
					break;
				default:
					break;
			}
		}
	}
	
	// should this item be deleted?
	public bool shouldDelete()
	{
		if( entity.isDead() ) return true;

		return false;
	}

	// pack the relevant items state variables into the supplied bitstream to be stored in a checkpoint.
	public void packCheckpoint( CLbitStream bitStream )
	{
		// Field order and bit widths must match unpackCheckpoint exactly. The state takes 5 bits
		// (0–31); the six states use 0–5.
		bitStream.addUnsignedBits( (uint)itemDef.getID(), 32 );
		bitStream.addUnsignedBits( (uint)item.getID(), 32 );
		
		bitStream.addFloat8( age );

		entity.packCheckpoint( bitStream );
		
		bitStream.addUnsignedBits( (uint)itemState, 5 );
		bitStream.addFloat8( stateAge );
		bitStream.addFloat8( scale );
		bitStream.addBool( moveToPlayer );
		bitStream.addFloat8( speed );
	}

	// unpack the relevant items state variables from the supplied bitstream during the loading of a checkpoint.
	public void unpackCheckpoint( CLbitStream bitStream )
	{
		// itemDef is resolved before the texture load because getAppearanceDef() reads it.
		itemDef = CLgame2instance.game2itemDefs.getID( (int)bitStream.readUnsignedBits(32) );
		item = CLgame2instance.game2items.getID( (int)bitStream.readUnsignedBits(32) );
		texID = CLtextureManager.loadAndRetainTexture( this.getAppearanceDef().getTextureFilename(), CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false );
		
		age = bitStream.readFloat8();

		entity.unpackCheckpoint( bitStream );

		itemState = (e_itemState)bitStream.readUnsignedBits( 5 );
		stateAge = bitStream.readFloat8();
		scale = bitStream.readFloat8();
		moveToPlayer = bitStream.readBool();
		speed = bitStream.readFloat8();
	}
}
public class CLentity
{
	private float posX;					// in pixels, in the range 0 --> GAME_SCREEN_WIDTH-1, for example 3.2.
	private float posY;					// in pixels, in the range 0 --> GAME_SCREEN_HEIGHT-1, for example 966.8.
	private float rotRad;				// in radians in the range 0 --> 359/180*pi.
	private bool worldSpace;			// if true, this entity is affected by camera movements, otherwise it is not.
	private float health;				// in the range 0.0f --> 1.0f.
	private float queuedDamage;			// in the range 0.0f --> 1.0f.
	private bool markedForDeletion;		// true if the item instance in which this entity is embedded should be deleted.
	private int retainCount;			// the number times that the item instance in which the entity is embedded has been retained.


	// reset the entity to some default values.
	public void reset()
	{
		posX = posY = rotRad = 0.0f;
		worldSpace = true;
		health = 1.0f;
		queuedDamage = 0.0f;
		markedForDeletion = false;
		retainCount = 0;
	}
	
	// accessor functions to read previously stored data.
	public float getPosX() { return posX; }
	public float getPosY() { return posY; }
	/// <summary>
	/// 57.295776 is 180/pi; for example pi/2 radians gives 90 degrees.
	/// </summary>
	public float getRotDeg() { return rotRad * 57.295776f; }
	public float getRotRad() { return rotRad; }
	public bool isWorldSpace() { return worldSpace; }
	public bool isScreenSpace() { return !worldSpace; }
	public float getHealth() { return health; }
	public float getQueuedDamage() { return queuedDamage; }
	public bool isMarkedForDeletion() { return markedForDeletion; }
	public int getRetainCount() { return retainCount; }
	
	// functions to determine if entity is dead.
	public bool isDead() { return health <= 0.0f; }									// entity is dead if health is zero.
	public bool isAboutToBeDead() { return (health - queuedDamage) <= 0.0f; }		// entity is about to die if health minus queued damage is zero.
	
	// functions to set data in the entity.	
	public void setPosX( float x ) { posX = x; }
	public void setPosY( float y ) { posY = y; }
	public void setPos( float x, float y ) { setPosX( x ); setPosY( y ); }
	public void addDeltaPos( float dx, float dy ) { setPos( getPosX() + dx, getPosY() + dy ); }
	public void setRotDeg( float r ) { rotRad = r * 0.0174532925f; }
	public void setRotRad( float r ) { rotRad = r; }
	public void setWorldSpace() { worldSpace = true; }
	public void setScreenSpace() { worldSpace = false; }
	public void setHealth( float h ) { health = h; }
	public void markForDeletion() { markedForDeletion = true; }
	/// <summary>
	/// With slow health reduction on, damage is cut to a tenth when queued: 0.5 becomes 0.05.
	/// </summary>
	public void addDamage( float d ) { queuedDamage += (CLglobals.isSlowHealthReductionEnabled() ? d*0.1f : d); }
	public void retain() { retainCount++; }
	public void release() { retainCount--; }

	// process any queued damage.
	public void applyDamage()
	{
		if( queuedDamage == 0.0f ) return;		// ignore when queued damage == zero.
		// Health is clamped at zero: 0.3 health with 0.5 queued leaves 0, and equal values also
		// leave 0.
		if( health > queuedDamage )
			health -= queuedDamage;
		else
			health = 0;
		queuedDamage = 0.0f;
	}

	// determine squared distance between this entity and the other entity.
	public float distSqToOtherEntity( CLentity otherEntity )
	{
		float dx = otherEntity.getPosX() - getPosX();
		float dy = otherEntity.getPosY() - getPosY();
		return dx*dx + dy*dy;
	}
	
	// check whether this entity's position lies within the supplied rectangle.
	public bool isInsideRectangle( float minX, float minY, float maxX, float maxY )
	{
		if( posX < minX || posY < minY || posX > maxX || posY > maxY ) return false;
		return true;
	}
	
	// constrain an entity to lie within a provided rectangle (if it already lies outside the rectangle).
	public void constrainPos( float minX, float minY, float maxX, float maxY )
	{
		if( posX < minX ) posX = minX;
		if( posY < minY ) posY = minY;
		// If minX exceeds maxX the later max check wins and posX ends at maxX; Y behaves the same.
		if( posX > maxX ) posX = maxX;
		if( posY > maxY ) posY = maxY;
	}
	
	// pack the contents of this entity to a bitstream for storage in player checkpoints.
	public void packCheckpoint( CLbitStream bitStream )
	{
		// Order must match unpackCheckpoint. markedForDeletion and retainCount are not stored;
		// unpacking clears the mark and leaves the retain count as it was.
		bitStream.addFloat8( posX );
		bitStream.addFloat8( posY );
		bitStream.addFloat8( rotRad );
		bitStream.addBool( worldSpace );
		bitStream.addFloat8( health );
		bitStream.addFloat8( queuedDamage );
	}

	// unpack data from a bitstream during the loading of a player checkpoint.
	public void unpackCheckpoint( CLbitStream bitStream )
	{
		posX = bitStream.readFloat8();
		posY = bitStream.readFloat8();
		rotRad = bitStream.readFloat8();
		worldSpace = bitStream.readBool();
		health = bitStream.readFloat8();
		queuedDamage = bitStream.readFloat8();
		markedForDeletion = false;
	}
}
public class CLgame2itemInstances : CLinstanceBufferTemplate<CLgame2itemInstance>
{
	private CLtextureCoords		tc = new CLtextureCoords();


	// reset all values stored in the lists as necessary during game initialisation.
	public void reset()
	{
		// The counter restarts before the rebuild, and only instances actually created add to it.
		CLgame2instance.game2totalCollectibles = 0;
		
		this.freeAll();
		
		foreach( var item in CLgame2instance.game2items.usedList.list )
		{
			if( item.getEnabled() )
			{
				CLgame2itemDef.e_itemType itemType = item.getItemDef().getItemType();
				
				switch( itemType )
				{
					// Every type except the player start gets an instance; a newly added item type
					// falls into default and gets none until it is listed here.
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_CHECKPOINT:
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_DESTINATION:
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_COLLECTIBLE:
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_HEALTH_REFILL:
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_SLOW:
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_SHRINK:
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_REVERSE:
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_DECORATION:
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_KEY_RED:
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_KEY_YELLOW:
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_KEY_GREEN:
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_KEY_BLUE:
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_LOCK_RED:
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_LOCK_YELLOW:
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_LOCK_GREEN:
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_LOCK_BLUE:
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_FAST:
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_GROW:
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_FREEZE:
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_POWERUP_RING_MAGNET:
					{
						// If no free instance is returned, the item is only logged and skipped,
						// and is not counted as a collectible.
						CLgame2itemInstance itemInstance = CLgame2instance.game2itemInstances.getFree();
						if( itemInstance != null )
						{
							itemInstance.initialise( item );
						
							if( itemType == CLgame2itemDef.e_itemType.GAME2ITEMTYPE_COLLECTIBLE )
								CLgame2instance.game2totalCollectibles++;		// needed by game2status to maintain a progress bar.
						}
						else
							System.Console.Write( "No free item instances\n" );
					}
					break;
						
					case CLgame2itemDef.e_itemType.GAME2ITEMTYPE_PLAYER_START_POS:
					default:
						break;
				}
			}
		}
	}

	// update the items in the used list.
	public void tick( float deltaTime )
	{
		// list to store items to delete.
		List<CLgame2itemInstance> toDeleteList = new List<CLgame2itemInstance>();
		
		// Removal is deferred until after this loop so usedList is not modified while it is being
		// enumerated.
		foreach( var itemInstance in usedList.list )
		{
			// Marked instances are no longer ticked and stay in the used list until their retain
			// count is zero; an instance is removed on a later tick than the one that marked it.
			if( !itemInstance.getEntity().isMarkedForDeletion() )
			{
				itemInstance.tick( deltaTime );
				
				if( itemInstance.shouldDelete() )
					itemInstance.getEntity_writable().markForDeletion();
			}
			else
			{
				if( itemInstance.getEntity().getRetainCount() == 0 )
					toDeleteList.Add( itemInstance );
			}
		}
		
		// delete all items in the list.
		foreach( var itemInstance in toDeleteList )
		{
			{
				// The name is read before free(), which clears itemDef and would break
				// getAppearanceDef().
				System.Console.Write( "[2] deleting instance of "+itemInstance.getAppearanceDef().getName()+"\n" );
				usedList.remove( itemInstance );
				itemInstance.free();
				freeList.addAtEnd( itemInstance );
			}
		}

		// clear to delete list.
		toDeleteList.Clear();
	}
	
	// render the items to the screen.
	public void render( CLcamera camera )
	{
		foreach( var itemInstance in usedList.list )
		{
			if( !itemInstance.getEntity().isMarkedForDeletion() )
			{
				CLgame2appearanceDef appearanceDef = itemInstance.getAppearanceDef();
				appearanceDef.getTextureCoordsAtTime( CLglobals.getGameTime(), tc, false );
				
				float scale = itemInstance.getScale();
				float width = appearanceDef.getWidth() * scale;
				float height = appearanceDef.getHeight() * scale;
				// Alpha follows scale, e.g. 0.646 gives 164. Only a scale of exactly 1.0 gives 255
				// and goes to the batched poly buffer; any shrink or fade is drawn at once.
				int alpha = (int)( 255 * scale );
				
				if( alpha == 255 )
				{
					// queue in polybuffer for z-buffering & subsequent batching of renderSprite calls.
					CLrenderFunctions.queueRotatedTextureRectangle( CLgame2instance.polyBuffers_front_pos3fst2f.getPolyBuffer( itemInstance.getTextureID() ), itemInstance.getEntity().getPosX()-width/2, itemInstance.getEntity().getPosY()-height/2, width, height, itemInstance.getFaceDirRad(), tc.s1, tc.t1, tc.s2, tc.t2 );
				}
				else
				{
					// render directly to output.
					CLrenderFunctions.begin2d( CLgame2instance.game2camera );
					CLrenderFunctions.drawRotatedColoredTextureRectangle( itemInstance.getEntity().getPosX()-width/2, itemInstance.getEntity().getPosY()-height/2, width, height, itemInstance.getFaceDirRad(), itemInstance.getTextureID(), tc.s1, tc.t1, tc.s2, tc.t2, alpha, alpha, alpha, alpha );
					CLrenderFunctions.end2d();
				}
				
				// draw countdown bar below powerups displaying the time remaining before it expires.
				if( itemInstance.getItem().getLifetime() > 0 )
				{
					float age = itemInstance.getAge();
					float lifetime = itemInstance.getItem().getLifetime();
					if( age < lifetime )
					{
						// The guard above keeps t in [0, 1); the bar shrinks as t grows.
						float t = age < lifetime ? age/lifetime : 1.0f;
					
						// white border
						float border = 5.0f;
						// barWidth is in texture pixels: 274 (284 minus two 5-pixel borders) at t
						// = 0, 205.5 at t = 0.25.
						float barWidth = (284.0f-(2.0f*border)) * (1.0f-t);
						
						float borderWidth = width * 0.75f;
						// Keeps the 284:66 proportion of the border; an item 100 pixels wide gives
						// a 75 by about 17.4 border and a 65 by 7.4 bar when full.
						float borderHeight = 66.0f * (borderWidth/284.0f);
						
						float borderX = itemInstance.getEntity().getPosX() - borderWidth/2;
						float borderY = itemInstance.getEntity().getPosY() + height/2;
						
						float barX = borderX + border;
						float barY = borderY + border;
						float barWidth2 = (borderWidth-border*2.0f) * (1.0f-t);
						float barHeight2 = borderHeight-border*2.0f;
						
						// Texture coordinates are pixel positions divided by 2048. The bar's
						// source width shrinks with its screen width, so the fill is cropped
						// rather than squeezed. Both rectangles go to the poly buffer of the
						// item's own texture.
						CLrenderFunctions.queueRotatedTextureRectangle( CLgame2instance.polyBuffers_front_pos3fst2f.getPolyBuffer( itemInstance.getTextureID() ), barX, barY, barWidth2, barHeight2, 0.0f, (1284.0f/2048.0f), (1060.0f/2048.0f), (1284.0f+barWidth)/2048.0f, (1070.0f/2048.0f) );
						CLrenderFunctions.queueRotatedTextureRectangle( CLgame2instance.polyBuffers_front_pos3fst2f.getPolyBuffer( itemInstance.getTextureID() ), borderX, borderY, borderWidth, borderHeight, 0.0f, (1284.0f/2048.0f), (1100.0f/2048.0f), (1568.0f/2048.0f), (1144.0f/2048.0f) );
					}
				}
			}
		}
	}

	// find the first item in the used list that collides with the capsule defined by the supplied parameters.
	public CLgame2itemInstance checkCollisionsWithCapsule( float x1, float y1, float x2, float y2, float radius )
	{
		// The capsule's midpoint is used for a quick circle test before the full capsule test.
		// Only NORMAL items can be hit, and the first hit in used-list order is returned.
		float cx = (x2+x1)/2;		// centre x.
		float cy = (y2+y1)/2;		// centre y.
		
		foreach( var itemInstance in usedList.list )
		{
			CLentity entity = itemInstance.getEntity();
			if( !entity.isMarkedForDeletion() && itemInstance.getState() == CLgame2itemInstance.e_itemState.ITEMSTATE_NORMAL )
			{
				CLgame2appearanceDef appearanceDef = itemInstance.getAppearanceDef();
				switch( appearanceDef.getCollisionType() )
				{
					case CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_DEFAULT:
					{
						float dx = cx - entity.getPosX();
						float dy = cy - entity.getPosY();
						// Distance from the midpoint minus the capsule radius, compared with half
						// the larger of width and height.
						float dist = FMath.Sqrt( dx*dx + dy*dy ) - radius;
						if( dist < Math.Max( appearanceDef.getWidth(), appearanceDef.getHeight() )/2.0f )		// if within bounding circle, it's a hit.
							return itemInstance;
						
						// otherwise do a full collision check.
						if( CLmathUtil.hitTestCapsuleCircle( x1, y1, x2, y2, radius, entity.getPosX(), entity.getPosY(), FMath.Max(appearanceDef.getWidth(),appearanceDef.getHeight())/2, null ) )
						{
							return itemInstance;
						}
						break;
					}
					case CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE:
					{
						float dx = cx - entity.getPosX();
						float dy = cy - entity.getPosY();
						float dist = FMath.Sqrt( dx*dx + dy*dy ) - radius;
						if( dist < appearanceDef.getCollisionHalfWidth() )		// if within bounding circle, it's a hit.
							return itemInstance;
						
						// otherwise do a full collision check.
						if( CLmathUtil.hitTestCapsuleCircle( x1, y1, x2, y2, radius, entity.getPosX(), entity.getPosY(), appearanceDef.getCollisionHalfWidth(), null ) )
						{
							return itemInstance;
						}
						break;
					}
					case CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_OFFSET_CIRCLE:
					{
						float dx = cx - (entity.getPosX()+appearanceDef.getCollisionOffsetX());
						float dy = cy - (entity.getPosY()+appearanceDef.getCollisionOffsetY());
						float dist = FMath.Sqrt( dx*dx + dy*dy ) - radius;
						if( dist < appearanceDef.getCollisionHalfWidth() )		// if within bounding circle, it's a hit.
							return itemInstance;
						
						// otherwise do a full collision check.
						if( CLmathUtil.hitTestCapsuleCircle( x1, y1, x2, y2, radius, entity.getPosX()+appearanceDef.getCollisionOffsetX(), entity.getPosY()+appearanceDef.getCollisionOffsetY(), appearanceDef.getCollisionHalfWidth(), null ) )
						{
							return itemInstance;
						}
						break;
					}
					// The rectangle collision types never report a hit.
					case CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_RECTANGLE:
						break;
					case CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_OFFSET_RECTANGLE:
						break;
					case CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_ROTATED_RECTANGLE:
						break;
					case CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_OFFSET_ROTATED_RECTANGLE:
						break;
					default:
						break;
				}
			}
		}
		
		return null;
	}

	// check for collectible items within range of the player that can be attracted to the player.
	public void checkItemsForMoveToPlayer( float playerX, float playerY, float range )
	{
		foreach( var itemInstance in usedList.list )
		{
			CLentity entity = itemInstance.getEntity();
			CLgame2itemDef itemDef = itemInstance.getItemDef();
			// Only collectibles in the NORMAL state are attracted.
			if( !entity.isMarkedForDeletion() && itemDef.getItemType() == CLgame2itemDef.e_itemType.GAME2ITEMTYPE_COLLECTIBLE && itemInstance.getState() == CLgame2itemInstance.e_itemState.ITEMSTATE_NORMAL )
			{
				float dx = CLgame2instance.game2player.playerPosX - entity.getPosX();
				float dy = CLgame2instance.game2player.playerPosY - entity.getPosY();
				float distSq = dx*dx + dy*dy;
				// Squared distances avoid a square root; a range of 200 compares against 40000.
				if( distSq < range*range )
					itemInstance.setMoveToPlayer();
			}
		}
	}

	// iterate used list items, storing in a bitstream any items that are still active (not about to be deleted).
	public void packCheckpoint( CLbitStream bitStream )
	{
		// Stream layout: a true bit before each live instance, then one false bit; marked
		// instances are left out.
		foreach( var itemInstance in usedList.list )
		{
			CLentity entity = itemInstance.getEntity();
			if( !entity.isMarkedForDeletion() )
			{
				bitStream.addBool( true );		// always pack true before each used item instance is packed, so it can be checked when unpacking.
				
				itemInstance.packCheckpoint( bitStream );
			}
		}
		
		bitStream.addBool( false );				// always pack false after the last used item instance is packed, so it can be checked when unpacking.
	}

	// read item instances from a bitstream, storing each in a free item instance.
	public void unpackCheckpoint( CLbitStream bitStream )
	{
		// keep reading item instances until a false value is read.
		while( bitStream.readBool() )
		{
			// Each instance is read into a free slot in the order it was packed.
			CLgame2itemInstance itemInstance = getFree();
			
			itemInstance.unpackCheckpoint( bitStream );
		}
	}
};
