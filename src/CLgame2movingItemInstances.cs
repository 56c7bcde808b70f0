/*
 * Runs the placed moving items of a level (blocks, fans, magnets, doors, decorations and enemies)
 * while the game plays. It also draws them, collides them with capsules and saves them to
 * checkpoints. CLgame2movingItemInstance holds one item's live state: the placed item it follows,
 * a retained texture, its animation timers and its fan, magnet and block flags. Its tick reads and
 * writes the shared player and camera through CLgame2instance. CLgame2movingItemInstances is the
 * pooled buffer that builds, ticks, frees, draws and queries these instances. Every query places
 * an item at its entity position plus getOffsetForTime(animTime).
 */
using System;
using System.Collections.Generic;
using Sce.PlayStation.Core;

/// <summary>
/// One pooled item instance. initialise fills it and free releases its texture so the object can be
/// reused through the buffer's free list.
/// </summary>
public class CLgame2movingItemInstance : CLIfreeable
{
	/// <summary>
	/// Values are written into checkpoints in 4 bits, so the enum must stay below 16 values.
	/// </summary>
	public enum e_movingItemState : int
	{
		MOVINGITEMSTATE_NOT_ANIMATING = 0,
		MOVINGITEMSTATE_ANIMATING_FORWARD = 1,
		MOVINGITEMSTATE_ANIMATING_0_TO_1 = 2,
	}
	
	/// <summary>
	/// Created once per object and reused. initialise resets it, and it carries the position,
	/// rotation, health and deletion mark.
	/// </summary>
	private CLentity entity = new CLentity();
	
	private CLgame2movingItem movingItem;
	/// <summary>
	/// Handle returned by loadAndRetainTexture. It selects the poly buffer that every quad of this
	/// instance is queued into, and free releases it.
	/// </summary>
	private UInt16 texID;
	
	private e_movingItemState state;
	
	/// <summary>
	/// Seconds this instance has been ticked while alive.
	/// </summary>
	private float age;
	/// <summary>
	/// Time passed to getOffsetForTime; it only grows in the two animating states, so a door that
	/// is not animating keeps its offset.
	/// </summary>
	private float animTime;
	
	/// <summary>
	/// The fan cycle: it spins for up to 4 seconds, then idles for at least 0.5 seconds before it
	/// can spin again.
	/// </summary>
	private bool fanIsSpinning;
	private float fanActiveTime;
	private float fanIdleTime;
	
	/// <summary>
	/// Set while the player is within 500 units of a magnet; render uses it to choose the attached
	/// part's appearance.
	/// </summary>
	private bool magnetIsRotating;
	private bool magnetIsAttracting;
	
	/// <summary>
	/// Either 1 or -1. It chooses which end of a sawtooth block's travel triggers the next camera
	/// shake and flips after each shake.
	/// </summary>
	private int blockDirection;
	
	/// <summary>
	/// Seconds since the last magnet attract sound. It starts at 0, so the first sound needs more
	/// than 3 seconds of ticking.
	/// </summary>
	private float soundTimer;
	
	
	/// <summary>
	/// movingItem must be assigned first, because getAppearanceDef reads through it. The entity is
	/// reset before it is positioned so that no state from a previous use survives.
	/// </summary>
	public void initialise( CLgame2movingItem _movingItem )
	{
		movingItem = _movingItem; age = 0.0f; animTime = 0.0f;
		
		entity.reset();
		entity.setPos( movingItem.getPosX(), movingItem.getPosY() );
		entity.setWorldSpace();
		entity.setHealth( 1.0f );
		
		// Doors start still and only move once openAllDoorsNearItemInstance switches them to
		// ANIMATING_0_TO_1; every other movement type animates from the start.
		if( movingItem.getMovingItemDef().getMovingItemMovementType() == CLgame2movingItemDef.e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_DOOR_LINEAR
		 || movingItem.getMovingItemDef().getMovingItemMovementType() == CLgame2movingItemDef.e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_DOOR_SINE )
			state = e_movingItemState.MOVINGITEMSTATE_NOT_ANIMATING;
		else
			state = e_movingItemState.MOVINGITEMSTATE_ANIMATING_FORWARD;
		
		fanIsSpinning = false;
		fanActiveTime = 0.0f;
		fanIdleTime = 0.0f;
		
		// Fixed-facing items get their rotation once here. Other items keep the rotation left by
		// reset, which magnets then turn in tick.
		if( getAppearanceDef().getFacingMode() == CLgame2appearanceDef.e_facingMode.FACINGMODE_FIXED )
			entity.setRotDeg( getAppearanceDef().getFixedDirDeg() );
		
		// Each retain here or in unpackCheckpoint is paired with the release in free.
		texID = CLtextureManager.loadAndRetainTexture( getAppearanceDef().getTextureFilename(), CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false );
		
		magnetIsRotating = false;
		magnetIsAttracting = false;
		
		soundTimer = 0.0f;
		
		blockDirection = 1;
	}
	
	/// <summary>
	/// Releases the texture retained by initialise or unpackCheckpoint and drops the item
	/// reference. The appearance getters must not be called after this, because they read through
	/// movingItem.
	/// </summary>
	public void free()
	{
		movingItem = null;
		CLtextureManager.releaseTexture( texID );
		texID = 0;
	}
	
	
	public UInt16 getTextureID()
	{ return texID; }
	public CLentity getEntity()
	{ return entity; }
	public CLentity getEntity_writable()
	{ return entity; }
	public CLgame2movingItem getMovingItem()
	{ return movingItem; }
	public float getAge()
	{ return age; }
	public e_movingItemState getState()
	{ return state; }
	public float getAnimTime()
	{ return animTime; }
	/// <summary>
	/// The appearance getters go through the placed item's definition, so they follow that
	/// definition rather than a stored copy.
	/// </summary>
	public CLgame2appearanceDef getAppearanceDef()
	{ return movingItem.getMovingItemDef().getAppearanceDef(); }
	public CLgame2appearanceDef getIdleAppearanceDef()
	{ return movingItem.getMovingItemDef().getIdleAppearanceDef(); }
	public CLgame2appearanceDef getAttachedAppearanceDef()
	{ return movingItem.getMovingItemDef().getAttachedAppearanceDef(); }
	public CLgame2appearanceDef getAttachedIdleAppearanceDef()
	{ return movingItem.getMovingItemDef().getAttachedIdleAppearanceDef(); }
	public float getFaceDirDeg()
	{ return entity.getRotDeg(); }
	public float getFaceDirRad()
	{ return entity.getRotRad(); }
	public bool getFanIsSpinning()
	{ return fanIsSpinning; }
	public bool getMagnetIsRotating()
	{ return magnetIsRotating; }
	
	/// <summary>
	/// The only outside path for changing state; doors use it to start opening.
	/// </summary>
	public void setState( e_movingItemState newState )
	{ state = newState; }
	
	/// <summary>
	/// Applies pending damage, then advances timers and runs the behaviour for the item's type, but
	/// only while the entity is alive.
	/// </summary>
	public void tick( float deltaTime )
	{
		// Damage is applied before the dead check, so a lethal hit stops all behaviour in the same
		// frame.
		entity.applyDamage();
		
		if( entity.isDead() == false )
		{
			age += deltaTime;
			
			switch( state )
			{
				case e_movingItemState.MOVINGITEMSTATE_NOT_ANIMATING:
					break;
				
				case e_movingItemState.MOVINGITEMSTATE_ANIMATING_FORWARD:
					animTime += deltaTime;
					break;
				
				// Advances animTime exactly like ANIMATING_FORWARD within this method.
				case e_movingItemState.MOVINGITEMSTATE_ANIMATING_0_TO_1:
					animTime += deltaTime;
					break;
			}
			
			//------------------ STEP 1: Handling movement ------------------//
			
			switch( movingItem.getMovingItemDef().getMovingItemType() )
			{
				// Only the three sawtooth movement types shake the camera; other block movements
				// do nothing here.
				case CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_BLOCK:
				{
					CLgame2movingItemDef.e_movingItemMovementType movType = movingItem.getMovingItemDef().getMovingItemMovementType();
					
					if( movType == CLgame2movingItemDef.e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SAWTOOTH
					 || movType == CLgame2movingItemDef.e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SAWTOOTH_1_PAUSE
					 || movType == CLgame2movingItemDef.e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_LINEAR_SAWTOOTH_2_PAUSE )
					{
						float offsetX, offsetY;
						movingItem.getOffsetForTime( animTime, out offsetX, out offsetY );
						
						bool shakeCamera = false;
						// With a movement range of 200, the threshold is 199.95. While
						// blockDirection is 1, the shake fires when offsetX passes 199.95 or
						// offsetY drops below -199.95; the flip then makes it wait for the
						// opposite end. The result is one shake per arrival instead of one per
						// frame spent at the end.
						if( blockDirection > 0 )
						{
							if( offsetX > movingItem.getMovementRange() -0.05f
							 || offsetY < -(movingItem.getMovementRange() -0.05f) )
								 shakeCamera = true;
						}
						if( blockDirection < 0 )
						{
							if( offsetY > movingItem.getMovementRange() -0.05f
							 || offsetX < -(movingItem.getMovementRange() -0.05f) )
								 shakeCamera = true;
						}

						if( shakeCamera )
						{
							// The distance is taken from the entity's base position, without the
							// animation offset.
							float diffX = this.entity.getPosX() - CLgame2instance.game2player.playerPosX;
							float diffY = this.entity.getPosY() - CLgame2instance.game2player.playerPosY;
							// The squared distance is compared with 1000 squared, which avoids a
							// square root.
							float distSqrd = (diffX*diffX) + (diffY*diffY);
							const float maxDistSqrd = 1000.0f*1000.0f;
							if( distSqrd < maxDistSqrd )
							{
								// The mapping runs from half the squared limit up to the squared
								// limit and gives amplitudes from 6 (x) and 2 (y) down to 0. A
								// player closer than about 707 units (squared distance 500000)
								// gets the full amplitude.
								float ampX = CLmathUtil.mapRange_clamp( distSqrd, maxDistSqrd / 2.0f, maxDistSqrd, 6.0f, 0.0f );
								float ampY = CLmathUtil.mapRange_clamp( distSqrd, maxDistSqrd / 2.0f, maxDistSqrd, 2.0f, 0.0f );
								CLgame2instance.game2camera.beginShake( 1.0f, ampX, ampY, 20.0f, 2.0f );
							}
							// The flip happens even when the player is too far away to be shaken,
							// so the direction keeps following the block.
							blockDirection *= -1;
						}
					}
					break;
				}
				
				case CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_ENEMY:
					break;
				
				case CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_DECORATION:
					break;
				
				case CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_DOOR:
					break;
				
				// A fan pushes the player away from itself while it spins, provided the player is
				// within 400 units and in front of it.
				case CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_HAZARD_FAN:
				{
					float offsetX, offsetY;
					movingItem.getOffsetForTime( animTime, out offsetX, out offsetY );
					// dirX and dirY point from the fan's current offset position to the player.
					float dirX = CLgame2instance.game2player.playerPosX -this.entity.getPosX() -offsetX;
					float dirY = CLgame2instance.game2player.playerPosY -this.entity.getPosY() -offsetY;
					float dist = FMath.Sqrt((dirX*dirX)+(dirY*dirY));
					// This is the x component of the unit direction, negated unless the fan is
					// mirrored. An unmirrored fan therefore faces negative x.
					float dot = movingItem.getMovingItemDef().isMirrored()? dirX/dist : (dirX/dist)*-1.0f;
					
					const float minDist = 400.0f;
					const float minDot = 0.17f;
					bool playerIsInRange = (dist < minDist);
					// A minDot of 0.17 accepts players up to roughly 80 degrees off the facing
					// axis.
					bool isFacingPlayer = (dot > minDot);
					
					if( fanIsSpinning )
					{
						if( playerIsInRange && isFacingPlayer )
						{
							// Push strength falls from 550 at 50 units toward 0 at 500 units. The
							// 400-unit range check means it never reaches the bottom of that span.
							float accel = CLmathUtil.mapRange_clamp( dist, 50.0f, 500.0f, 550.0f, 0.0f );
							float posChange = accel*deltaTime;
							// This scales the push from 0 at the edge of the cone (dot 0.17) to 1
							// straight ahead (dot 1). For example, dot 0.585 gives 0.5.
							float heightPercent = (dot-minDot)/(1.0f-minDot);
							// Adding along dirX and dirY moves the player away from the fan.
							// Dividing by dist makes the added vector's length equal posChange
							// times heightPercent.
							CLgame2instance.game2player.wantToMoveX += dirX * (posChange/dist) * heightPercent;
							CLgame2instance.game2player.wantToMoveY += dirY * (posChange/dist) * heightPercent;
						}
						// The active time runs whether or not the player is being pushed, so a
						// spin lasts about 4 seconds.
						fanActiveTime += deltaTime;
						if( fanActiveTime > 4.0f )
						{
							fanIdleTime = 0.0f;
							fanIsSpinning = false;
						}
					}
					else
					{
						fanIdleTime += deltaTime;
						// Spinning restarts only after more than 0.5 seconds of idle time with the
						// player in range and in front, and the blow sound plays at that moment.
						if( playerIsInRange && isFacingPlayer && fanIdleTime > 0.5f )
						{
							fanIsSpinning = true;
							fanActiveTime = 0.0f;
							CLaudioManager.playSound( e_soundNum.SOUND_G2_FAN_BLOW, 0.0f );
						}
					}
					break;
				}
				
				// A magnet within 500 units turns toward the player at a fixed rate and pulls the
				// player in only once it is aimed.
				case CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_HAZARD_MAGNET:
				{
					float offsetX, offsetY;
					movingItem.getOffsetForTime( animTime, out offsetX, out offsetY );
					float dirX = CLgame2instance.game2player.playerPosX -this.entity.getPosX() -offsetX;
					float dirY = CLgame2instance.game2player.playerPosY -this.entity.getPosY() -offsetY;
					float dist = FMath.Sqrt((dirX*dirX)+(dirY*dirY));
					
					// Atan2 returns a value in [-PI, PI], so adding PI gives dirAngle in [0, 2PI].
					// The aim target, dirAngle plus HALFPI, therefore lies in [HALFPI,
					// 2PI+HALFPI].
					float dirAngle = FMath.Atan2( dirY, dirX ) +FMath.PI;
					float myAngle = this.entity.getRotRad();
					
					if( dist < 500.0f )
					{
						magnetIsRotating = true;
						
						const float leeway = 0.1f;
						
						// The turn is 0.02 radians per tick. It is not scaled by deltaTime, so the
						// turn speed follows the tick rate.
						const float turnAmount = -0.02f;
						
						const float extraOffset = CLconstants.HALFPI;
						if( myAngle > dirAngle+extraOffset+leeway || myAngle < dirAngle+extraOffset-leeway )
						{
							float angDiff = myAngle-dirAngle-extraOffset;
							float amount = turnAmount;
							// This picks the shorter way round. For example, myAngle 1.0 with
							// target 2.0 gives angDiff -1.0, so amount becomes +0.02 and the angle
							// grows. myAngle 6.0 with target 1.0 gives angDiff 5.0, which is above
							// PI, so the angle also grows and wraps.
							if( (angDiff < 0.0f && angDiff > -FMath.PI) || angDiff > FMath.PI )
								amount *= -1.0f;
							
							this.entity.setRotRad( myAngle + amount );
							magnetIsAttracting = false;
						}
						else
						{
							// Once within the 0.1-radian leeway, the magnet snaps exactly onto the
							// target before pulling.
							this.entity.setRotRad( dirAngle+extraOffset );
							float accel = CLmathUtil.mapRange_clamp( dist, 50.0f, 500.0f, 400.0f, 0.0f );
							float posChange = accel*deltaTime;
							// Subtracting the player-ward direction pulls the player toward the
							// magnet. The strength falls from 400 at 50 units toward 0 at 500
							// units.
							CLgame2instance.game2player.wantToMoveX -= dirX * (posChange/dist);
							CLgame2instance.game2player.wantToMoveY -= dirY * (posChange/dist);
							
							// The sound plays only when attraction starts, and only if more than 3
							// seconds have passed since the last attract sound.
							if( magnetIsAttracting == false )
							{
								if( soundTimer > 3.0f )
								{
									CLaudioManager.playSound( e_soundNum.SOUND_G2_MAGNET_ATTRACT, 0.0f );
									soundTimer = 0.0f;
								}
							}
							magnetIsAttracting = true;
						}
						
						// Wrapping keeps the rotation in the same [HALFPI, 2PI+HALFPI] band as the
						// target, so the leeway comparison above is made on matching ranges.
						if( this.entity.getRotRad() < extraOffset )
							this.entity.setRotRad( this.entity.getRotRad() + CLconstants.TWOPI );
						if( this.entity.getRotRad() > CLconstants.TWOPI+extraOffset )
							this.entity.setRotRad( this.entity.getRotRad() - CLconstants.TWOPI );
					}
					else
					{
						magnetIsRotating = false;
						magnetIsAttracting = false;
					}
					// Counts up on every live magnet tick, in range or not.
					soundTimer += deltaTime;
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// True once the entity is dead. Health starts at 1 in initialise, so deletion only follows
	/// applied damage.
	/// </summary>
	public bool shouldDelete()
	{
		if( entity.isDead() )
			return true;
		return false;
	}
	
	/// <summary>
	/// Writes one instance record. The field order must match unpackCheckpoint exactly.
	/// </summary>
	public void packCheckpoint( CLbitStream bitStream )
	{
		// 32 bits - movingItem id
		bitStream.addUnsignedBits( (UInt32) movingItem.getID(), 32 );
		
		// 4 bits - state of the item
		bitStream.addUnsignedBits( (UInt32) state, 4 );
		
		// 8 bits - age
		bitStream.addFloat8( age );
		
		// 8 bits - animTime
		bitStream.addFloat8( animTime );
		
		// now the entity
		entity.packCheckpoint( bitStream );
		
		// 1 bit - fanIsSpinning
		bitStream.addBool( fanIsSpinning );
		
		// 8 bits - fanActiveTime
		bitStream.addFloat8( fanActiveTime );
		
		// 8 bits - fanIdleTime
		bitStream.addFloat8( fanIdleTime );
		
		// 1 bit - magnetIsRotating
		bitStream.addBool( magnetIsRotating );
	}
	
	/// <summary>
	/// Rebuilds an instance from a record written by packCheckpoint. The placed item is looked up
	/// by its ID, and the texture is retained again from its appearance, so free must later release
	/// it.
	/// </summary>
	public void unpackCheckpoint( CLbitStream bitStream )
	{
		// 32 bits - movingItem id
		movingItem = CLgame2instance.game2movingItems.getID( (int) bitStream.readUnsignedBits( 32 ) );
		
		// load the texture
		texID = CLtextureManager.loadAndRetainTexture( getAppearanceDef().getTextureFilename(), CLfileManager.e_fileType.FILETYPE_TEXTURE_PNG, Texture.e_textureType.TEXTURETYPE_ALPHA, true, false );
		
		// 4 bits - state of the item
		state = (e_movingItemState) bitStream.readUnsignedBits( 4 );
		
		// 8 bits - age
		age = bitStream.readFloat8();
		
		// 8 bits - animTime
		animTime = bitStream.readFloat8();
		
		// now the entity
		entity.unpackCheckpoint( bitStream );
		
		// 1 bit - fanIsSpinning
		fanIsSpinning = bitStream.readBool();
		
		// 8 bits - fanActiveTime
		fanActiveTime = bitStream.readFloat8();
		
		// 8 bits - fanIdleTime
		fanIdleTime = bitStream.readFloat8();
		
		// 1 bit - magnetIsRotating
		magnetIsRotating = bitStream.readBool();
	}
}

/// <summary>
/// Pool of item instances that uses the base buffer's usedList, freeList, getFree and freeAll.
/// </summary>
public class CLgame2movingItemInstances : CLinstanceBufferTemplate<CLgame2movingItemInstance>
{
	/// <summary>
	/// Scratch texture coordinates. Each getTextureCoordsAtTime call in render overwrites them just
	/// before the quad that uses them.
	/// </summary>
	public CLtextureCoords tc = new CLtextureCoords();
	/// <summary>
	/// Returns every instance to the pool, then takes a fresh one for each enabled placed item. If
	/// the pool runs dry, that item gets no instance and a message is printed.
	/// </summary>
	public void reset()
	{
		freeAll();
		foreach( CLgame2movingItem movingItem in CLgame2instance.game2movingItems.usedList.list )
		{
			if( movingItem.getEnabled() == true )
			{
				CLgame2movingItemInstance newInstance = CLgame2instance.game2movingItemInstances.getFree();
				if( newInstance != null )
				{
					newInstance.initialise( movingItem );
				}
				else
				{
					Console.Write( "No free moving item instances\n" );
				}
			}
		}
	}

	/// <summary>
	/// Deletion happens in two stages. A live instance that dies is marked. On a later tick, a
	/// marked instance whose entity has a retain count of 0 is freed, so anything still holding it
	/// keeps a valid object.
	/// </summary>
	public void tick( float deltaTime )
	{
		List<CLgame2movingItemInstance> deleteList = new List<CLgame2movingItemInstance>();
		foreach( CLgame2movingItemInstance instance in usedList.list )
		{
			if( instance.getEntity().isMarkedForDeletion() == false )
			{
				instance.tick( deltaTime );
				
				//------------------ STEP 2: decalre for deletion if need be ------------------//
				
				if( instance.shouldDelete() )
					instance.getEntity_writable().markForDeletion();
			}
			else
			{
				if( instance.getEntity().getRetainCount() == 0 )
					deleteList.Add( instance );
			}
		}
		
		// Removal waits until after the scan, so usedList is not changed while it is being
		// enumerated.
		foreach( CLgame2movingItemInstance instance in deleteList )
		{
			// The name is read before free, because free clears the item reference that
			// getAppearanceDef needs.
			Console.Write( "[2] deleting instance of "+instance.getAppearanceDef().getName()+"\n" );
			usedList.remove( instance );
			instance.free();
			freeList.addAtEnd( instance );
		}
		deleteList.Clear();
	}

	/// <summary>
	/// Queues quads only when renderBackground is true; a call with false queues nothing. Hazards
	/// are drawn with an attached second part, and everything else with a single quad.
	/// </summary>
	public void render( CLcamera camera, bool renderBackground )
	{
		foreach( CLgame2movingItemInstance instance in CLgame2instance.game2movingItemInstances.usedList.list )
		{
			if( instance.getEntity().isMarkedForDeletion() == false )
			{
				CLgame2movingItemDef.e_movingItemType type = instance.getMovingItem().getMovingItemDef().getMovingItemType();
				
				if( renderBackground == true && type != CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_HAZARD_FAN && type != CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_HAZARD_MAGNET )
				{
					CLgame2appearanceDef appearDef = instance.getAppearanceDef();
					
					appearDef.getTextureCoordsAtTime( CLglobals.getGameTime(), this.tc, instance.getMovingItem().getMovingItemDef().isMirrored() );
					
					float width=appearDef.getWidth();
					float height=appearDef.getHeight();
					
					// The quad's corner is the entity position minus the floored half size. For
					// example, a width of 65 gives halfWidth 32, so the quad starts 32 units left
					// of the entity before the animation offset is added.
					float halfWidth = FMath.Floor( width / 2.0f );
					float halfHeight = FMath.Floor( height / 2.0f );

					float x = instance.getEntity().getPosX() - halfWidth;
					float y = instance.getEntity().getPosY() - halfHeight;
					
					float offsetX, offsetY;
					instance.getMovingItem().getOffsetForTime( instance.getAnimTime(), out offsetX, out offsetY );
					// Items with rotated-rectangle collision are drawn at the item's angle minus
					// HALFPI, the same angle checkCollisionsWithCapsule uses for their box.
					if( appearDef.getCollisionType() != CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_ROTATED_RECTANGLE
					&&  appearDef.getCollisionType() != CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_OFFSET_ROTATED_RECTANGLE )
					{
						CLrenderFunctions.queueRotatedTextureRectangle( CLgame2instance.polyBuffers_back_pos3fst2f.getPolyBuffer(instance.getTextureID()), x+offsetX, y+offsetY, width, height,
							0.0f, this.tc.s1, this.tc.t1, this.tc.s2, this.tc.t2 );
					}
					else
					{
						CLrenderFunctions.queueRotatedTextureRectangle( CLgame2instance.polyBuffers_back_pos3fst2f.getPolyBuffer(instance.getTextureID()), x+offsetX, y+offsetY, width, height,
							instance.getMovingItem().getAngleRad() -CLconstants.HALFPI, this.tc.s1, this.tc.t1, this.tc.s2, this.tc.t2 );
					}
				}
				else if( renderBackground == true && (type == CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_HAZARD_FAN || type == CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_HAZARD_MAGNET ) )
				{
					CLgame2appearanceDef appearDef;
					// A fan that is not spinning uses its idle appearance; magnets always use the
					// main one.
					if( type == CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_HAZARD_FAN && instance.getFanIsSpinning() == false )
						appearDef = instance.getIdleAppearanceDef();
					else
						appearDef = instance.getAppearanceDef();
					
					bool isMirrored = instance.getMovingItem().getMovingItemDef().isMirrored();
					appearDef.getTextureCoordsAtTime( CLglobals.getGameTime(), tc, isMirrored );
					
					float width=appearDef.getWidth();
					float height=appearDef.getHeight();
					
					float halfWidth = FMath.Floor( width / 2.0f );
					float halfHeight = FMath.Floor( height / 2.0f );

					float x = instance.getEntity().getPosX() - halfWidth;
					float y = instance.getEntity().getPosY() - halfHeight;
					
					float offsetX, offsetY;
					instance.getMovingItem().getOffsetForTime( instance.getAnimTime(), out offsetX, out offsetY );
					if( appearDef.getCollisionType() != CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_ROTATED_RECTANGLE
					 && appearDef.getCollisionType() != CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_OFFSET_ROTATED_RECTANGLE
					 && type != CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_HAZARD_MAGNET )
					{
						CLrenderFunctions.queueRotatedTextureRectangle( CLgame2instance.polyBuffers_back_pos3fst2f.getPolyBuffer(instance.getTextureID()), x+offsetX, y+offsetY, width, height,
							0.0f, tc.s1, tc.t1, tc.s2, tc.t2 );
					}
					else if( type == CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_HAZARD_MAGNET )
					{
						CLrenderFunctions.queueRotatedTextureRectangle( CLgame2instance.polyBuffers_back_pos3fst2f.getPolyBuffer(instance.getTextureID()), x+offsetX, y+offsetY, width, height,
							instance.getEntity().getRotRad() -(isMirrored ? -CLconstants.HALFPI : CLconstants.HALFPI), tc.s1, tc.t1, tc.s2, tc.t2 );
					}
					else
					{
						CLrenderFunctions.queueRotatedTextureRectangle( CLgame2instance.polyBuffers_back_pos3fst2f.getPolyBuffer(instance.getTextureID()), x+offsetX, y+offsetY, width, height,
							instance.getMovingItem().getAngleRad() -CLconstants.HALFPI, tc.s1, tc.t1, tc.s2, tc.t2 );
					}
					
					
					CLgame2appearanceDef attachedAppearDef;
					// The attached part uses its active appearance while a fan spins or a magnet
					// rotates, and its idle appearance otherwise.
					if( (type == CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_HAZARD_FAN && instance.getFanIsSpinning() == true)
					 || (type == CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_HAZARD_MAGNET && instance.getMagnetIsRotating() == true ) )
					{
						attachedAppearDef = instance.getAttachedAppearanceDef();
					}
					else
					{
						attachedAppearDef = instance.getAttachedIdleAppearanceDef();
					}
					
					// The attached part is placed by fixed offsets from the body's corner x and y,
					// with separate offsets for mirrored items.
					if( type == CLgame2movingItemDef.e_movingItemType.GAME2MOVINGITEMTYPE_HAZARD_FAN )
					{
						offsetX += instance.getMovingItem().getMovingItemDef().isMirrored() ? -5.0f : 75.0f;
						offsetY += 5.0f;
					}
					else
					{
						offsetX += instance.getMovingItem().getMovingItemDef().isMirrored() ? -5.0f : 30.0f;
						offsetY += -42.0f;
					}
					
					attachedAppearDef.getTextureCoordsAtTime( CLglobals.getGameTime(), tc, instance.getMovingItem().getMovingItemDef().isMirrored() );
					
					width=attachedAppearDef.getWidth();
					height=attachedAppearDef.getHeight();
					
					halfWidth = FMath.Floor( width / 2.0f );
					halfHeight = FMath.Floor( height / 2.0f );
					// The attached part is queued into the body's texture buffer, so its texture
					// coordinates must refer to that same texture.
					CLrenderFunctions.queueRotatedTextureRectangle( CLgame2instance.polyBuffers_back_pos3fst2f.getPolyBuffer(instance.getTextureID()), x+offsetX, y+offsetY, width, height,
						0.0f, tc.s1, tc.t1, tc.s2, tc.t2 );
				}
			}
		}
	}

	/// <summary>
	/// Returns the first instance in usedList order that the capsule from (x1,y1) to (x2,y2) with
	/// the given radius touches, or null. The hit tests fill hit.
	/// </summary>
	public CLgame2movingItemInstance checkCollisionsWithCapsule( float x1, float y1, float x2, float y2, float radius, CLhit hit )
	{
		// The capsule's midpoint is used by the fallback checks of the circle cases.
		float posX = (x1+x2) / 2.0f;
		float posY = (y1+y2) / 2.0f;
		
		foreach( CLgame2movingItemInstance instance in usedList.list )
		{
			CLentity entity = instance.getEntity();
			if( entity.isMarkedForDeletion() == false )
			{
				CLgame2appearanceDef movingItemAppearDef = instance.getAppearanceDef();
				
				float offsetX, offsetY;
				instance.getMovingItem().getOffsetForTime( instance.getAnimTime(), out offsetX, out offsetY );
				
				float fullPosX = entity.getPosX() +offsetX;
				float fullPosY = entity.getPosY() +offsetY;
				
				switch( movingItemAppearDef.getCollisionType() )
				{
					case CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_DEFAULT:
						// The default shape is a circle whose radius is half the larger of width
						// and height.
						if( CLmathUtil.hitTestCapsuleCircle( x1, y1, x2, y2, radius, fullPosX, fullPosY,
							FMath.Max( (float)movingItemAppearDef.getWidth(), (float)movingItemAppearDef.getHeight() )/2.0f, hit ) )
						{
							return instance;
						}
						{
							// If the swept test misses, this fallback also counts a hit when the
							// midpoint lies within radius plus the shape's radius. The hit is then
							// recorded at the midpoint with distance 0 and normal (0,1).
							float diffX = posX - fullPosX;
							float diffY = posY - fullPosY;
							float distance = FMath.Sqrt(diffX*diffX+diffY*diffY) -radius;
							if( distance < Math.Max( movingItemAppearDef.getWidth(), movingItemAppearDef.getHeight() )/2.0f )
							{
								if( hit != null )
								{
									hit.hitDist = 0.0f;
									hit.hitX = posX;
									hit.hitY = posY;
									hit.normalX = 0.0f;
									hit.normalY = 1.0f;
								}
								return instance;
							}
						}
						break;
					
					case CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_CIRCLE:
						if( CLmathUtil.hitTestCapsuleCircle( x1, y1, x2, y2, radius, fullPosX, fullPosY, movingItemAppearDef.getCollisionHalfWidth(), hit ) )
						{
							return instance;
						}
						{
							float diffX = posX - fullPosX;
							float diffY = posY - fullPosY;
							float distance = FMath.Sqrt(diffX*diffX+diffY*diffY) -radius;
							
							if( distance < movingItemAppearDef.getCollisionHalfWidth() )
							{
								if( hit != null )
								{
									hit.hitDist = 0.0f;
									hit.hitX = posX;
									hit.hitY = posY;
									hit.normalX = 0.0f;
									hit.normalY = 1.0f;
								}
								return instance;
							}
						}
						break;
					
					case CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_OFFSET_CIRCLE:
						if( CLmathUtil.hitTestCapsuleCircle( x1, y1, x2, y2, radius, fullPosX+movingItemAppearDef.getCollisionOffsetX(), fullPosY+movingItemAppearDef.getCollisionOffsetY(), movingItemAppearDef.getCollisionHalfWidth(), hit ) )
						{
							return instance;
						}
						{
							float diffX = posX - (fullPosX+movingItemAppearDef.getCollisionOffsetX());
							float diffY = posY - (fullPosY+movingItemAppearDef.getCollisionOffsetY());
							float distance = FMath.Sqrt(diffX*diffX+diffY*diffY) -radius;
							
							if( distance < movingItemAppearDef.getCollisionHalfWidth() )
							{
								if( hit != null )
								{
									hit.hitDist = 0.0f;
									hit.hitX = posX;
									hit.hitY = posY;
									hit.normalX = 0.0f;
									hit.normalY = 1.0f;
								}
								return instance;
							}
						}
						break;
					
					case CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_RECTANGLE:
						// Large boxes, with both half sizes over 100, are probed first with
						// shrunken copies to detect a capsule deep inside. A hit on an inner box
						// sets hit.fatal. For example, half sizes of 150 and 120 give insets 20 to
						// 110 in steps of 10, and the first probe box has half sizes 130 by 100.
						if( movingItemAppearDef.getCollisionHalfWidth() > 100.0f && movingItemAppearDef.getCollisionHalfHeight()> 100.0f )
						{
							float testSize = Math.Min( movingItemAppearDef.getCollisionHalfWidth(), movingItemAppearDef.getCollisionHalfHeight() );
							float testI = 20.0f;
							for(; testI < testSize; testI += 10.0f )
							{
								if( CLmathUtil.hitTestCapsuleAABB( x1, y1, x2, y2, radius,
									fullPosX - (movingItemAppearDef.getCollisionHalfWidth()-testI),
									fullPosY - (movingItemAppearDef.getCollisionHalfHeight()-testI),
									fullPosX + (movingItemAppearDef.getCollisionHalfWidth()-testI),
									fullPosY + (movingItemAppearDef.getCollisionHalfHeight()-testI), hit ) == true )
								{
									hit.fatal = true;
									return instance;
								}
							}
						}
						// The full-size box reports a touch without setting fatal.
						if( CLmathUtil.hitTestCapsuleAABB( x1, y1, x2, y2, radius,
							fullPosX - movingItemAppearDef.getCollisionHalfWidth(),
							fullPosY - movingItemAppearDef.getCollisionHalfHeight(),
							fullPosX + movingItemAppearDef.getCollisionHalfWidth(),
							fullPosY + movingItemAppearDef.getCollisionHalfHeight(), hit ) == true )
						{
							return instance;
						}
						break;
					
					case CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_OFFSET_RECTANGLE:
						// This is the same inner-probe scheme as the plain rectangle, with every
						// box shifted by the collision offset.
						if( movingItemAppearDef.getCollisionHalfWidth() > 100.0f && movingItemAppearDef.getCollisionHalfHeight()> 100.0f )
						{
							float testSize = Math.Min( movingItemAppearDef.getCollisionHalfWidth(), movingItemAppearDef.getCollisionHalfHeight() );
							float testI = 20.0f;
							for(; testI < testSize; testI += 10.0f )
							{
								if( CLmathUtil.hitTestCapsuleAABB( x1, y1, x2, y2, radius,
									fullPosX - (movingItemAppearDef.getCollisionHalfWidth()-testI) +movingItemAppearDef.getCollisionOffsetX(),
									fullPosY - (movingItemAppearDef.getCollisionHalfHeight()-testI) +movingItemAppearDef.getCollisionOffsetY(),
									fullPosX + (movingItemAppearDef.getCollisionHalfWidth()-testI) +movingItemAppearDef.getCollisionOffsetX(),
									fullPosY + (movingItemAppearDef.getCollisionHalfHeight()-testI) +movingItemAppearDef.getCollisionOffsetY(), hit ) == true )
								{
									hit.fatal = true;
									return instance;
								}
							}
						}
						if( CLmathUtil.hitTestCapsuleAABB( x1, y1, x2, y2, radius,
							fullPosX - movingItemAppearDef.getCollisionHalfWidth() +movingItemAppearDef.getCollisionOffsetX(),
							fullPosY - movingItemAppearDef.getCollisionHalfHeight() +movingItemAppearDef.getCollisionOffsetY(),
							fullPosX + movingItemAppearDef.getCollisionHalfWidth() +movingItemAppearDef.getCollisionOffsetX(),
							fullPosY + movingItemAppearDef.getCollisionHalfHeight()+movingItemAppearDef.getCollisionOffsetY(), hit ) == true )
						{
							return instance;
						}
						break;
					
					case CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_ROTATED_RECTANGLE:
						// This is the same inner-probe scheme using oriented boxes at the item's
						// angle minus HALFPI.
						if( movingItemAppearDef.getCollisionHalfWidth() > 100.0f && movingItemAppearDef.getCollisionHalfHeight()> 100.0f )
						{
							float testSize = Math.Min( movingItemAppearDef.getCollisionHalfWidth(), movingItemAppearDef.getCollisionHalfHeight() );
							float testI = 20.0f;
							for(; testI < testSize; testI += 10.0f )
							{
								if( CLmathUtil.hitTestCapsuleOBB( x1, y1, x2, y2, radius, fullPosX, fullPosY, movingItemAppearDef.getCollisionHalfWidth()-testI, movingItemAppearDef.getCollisionHalfHeight()-testI, instance.getMovingItem().getAngleRad() - CLconstants.HALFPI, hit ) == true )
								{
									hit.fatal = true;
									return instance;
								}
							}
						}
						if( CLmathUtil.hitTestCapsuleOBB( x1, y1, x2, y2, radius, fullPosX, fullPosY, movingItemAppearDef.getCollisionHalfWidth(), movingItemAppearDef.getCollisionHalfHeight(), instance.getMovingItem().getAngleRad() - CLconstants.HALFPI, hit ) == true )
						{
							return instance;
						}
						break;
					
					case CLgame2appearanceDef.e_collisionType.COLLISIONTYPE_OFFSET_ROTATED_RECTANGLE:
					{
						// The two trig values rotate the collision offset by angle before it is
						// added to the position. With angle 0, offset (10,0) stays (10,0); with
						// angle HALFPI, it becomes (0,10).
						float angle = instance.getMovingItem().getAngleRad() - CLconstants.HALFPI;
						float cosAngle = FMath.Sin( angle );
						float sinAngle = FMath.Cos( angle );
					
						float offsetFullPosX = fullPosX + (movingItemAppearDef.getCollisionOffsetX() * sinAngle) - (movingItemAppearDef.getCollisionOffsetY() * cosAngle);
						float offsetFullPosY = fullPosY + (movingItemAppearDef.getCollisionOffsetX() * cosAngle) + (movingItemAppearDef.getCollisionOffsetY() * sinAngle);
						
						if( movingItemAppearDef.getCollisionHalfWidth() > 100.0f && movingItemAppearDef.getCollisionHalfHeight()> 100.0f )
						{
							float testSize = Math.Min( movingItemAppearDef.getCollisionHalfWidth(), movingItemAppearDef.getCollisionHalfHeight() );
							float testI = 20.0f;
							for(; testI < testSize; testI += 10.0f )
							{
								if( CLmathUtil.hitTestCapsuleOBB( x1, y1, x2, y2, radius, offsetFullPosX, offsetFullPosY, movingItemAppearDef.getCollisionHalfWidth()-testI, movingItemAppearDef.getCollisionHalfHeight()-testI, instance.getMovingItem().getAngleRad() - CLconstants.HALFPI, hit ) == true )
								{
									hit.fatal = true;
									return instance;
								}
							}
						}
						if( CLmathUtil.hitTestCapsuleOBB( x1, y1, x2, y2, radius, offsetFullPosX, offsetFullPosY, movingItemAppearDef.getCollisionHalfWidth(), movingItemAppearDef.getCollisionHalfHeight(), instance.getMovingItem().getAngleRad() - CLconstants.HALFPI, hit ) == true )
						{
							return instance;
						}
						break;
					}
				}
			}
		}
		return null;
	}
	
	/// <summary>
	/// Returns the unmarked instance whose offset position is nearest to (x,y), comparing squared
	/// distances. It returns null when no unmarked instance exists.
	/// </summary>
	public CLgame2movingItemInstance getNearestToPoint( float x, float y )
	{
		float minDist = float.MaxValue;
		CLgame2movingItemInstance minInstance = null;
		
		foreach( CLgame2movingItemInstance itemInstance in usedList.list )
		{
			CLentity itemInstanceEntity = itemInstance.getEntity();
			if( itemInstanceEntity.isMarkedForDeletion() == false )
			{
				float offsetX, offsetY;
				itemInstance.getMovingItem().getOffsetForTime( itemInstance.getAnimTime(), out offsetX, out offsetY );
				
				float fullPosX = itemInstanceEntity.getPosX() + offsetX;
				float fullPosY = itemInstanceEntity.getPosY() + offsetY;
				
				float diffX = fullPosX - x;
				float diffY = fullPosY - y;
				float distSqrd = diffX*diffX + diffY*diffY;
				if( distSqrd < minDist )
				{
					minInstance = itemInstance;
					minDist = distSqrd;
				}
			}
		}
		
		return minInstance;
	}
	
	/// <summary>
	/// Starts opening every door instance within 320 units of the given item instance. The distance
	/// is measured between entity base positions, without animation offsets.
	/// </summary>
	public void openAllDoorsNearItemInstance( CLgame2itemInstance itemInstance )
	{
		foreach( CLgame2movingItemInstance movItemInstance in usedList.list )
		{
			CLentity movItemInstanceEntity = movItemInstance.getEntity();
			if( movItemInstanceEntity.isMarkedForDeletion() == false )
			{
				if( movItemInstance.getMovingItem().getMovingItemDef().getMovingItemMovementType() == CLgame2movingItemDef.e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_DOOR_LINEAR
				 || movItemInstance.getMovingItem().getMovingItemDef().getMovingItemMovementType() == CLgame2movingItemDef.e_movingItemMovementType.GAME2MOVINGITEMMOVEMENTTYPE_DOOR_SINE )
				{
					float diffX = movItemInstance.getEntity().getPosX()-itemInstance.getEntity().getPosX();
					float diffY = movItemInstance.getEntity().getPosY()-itemInstance.getEntity().getPosY();
					float distSqrd = (diffX*diffX)+(diffY*diffY);
					
					const float minDist = 320.0f;
					if( distSqrd < (minDist*minDist) )
					{
						// Setting the state again on a door that is already opening leaves
						// animTime unchanged, so its motion continues.
						movItemInstance.setState( CLgame2movingItemInstance.e_movingItemState.MOVINGITEMSTATE_ANIMATING_0_TO_1 );
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Writes a true bit before each unmarked instance's record and a single false bit at the end.
	/// Marked instances are left out of the checkpoint.
	/// </summary>
	public void packCheckpoint( CLbitStream bitStream )
	{
		foreach( CLgame2movingItemInstance movItemInstance in usedList.list )
		{
			CLentity movItemInstanceEntity = movItemInstance.getEntity();
			if( movItemInstanceEntity.isMarkedForDeletion() == false )
			{
				bitStream.addBool( true );
				movItemInstance.packCheckpoint( bitStream );
				
			}
		}
		
		// 1 bit - no more instances
		bitStream.addBool( false );
	}
	
	/// <summary>
	/// Reads records until the false terminator, taking a pooled instance for each. Instances
	/// already in usedList are left in place, and the restored ones are added alongside them.
	/// </summary>
	public void unpackCheckpoint( CLbitStream bitStream )
	{
		while( bitStream.readBool() == true )
		{
			CLgame2movingItemInstance newInstance = getFree();
			newInstance.unpackCheckpoint( bitStream );
		}
	}

}
