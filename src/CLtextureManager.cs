/*
 * Texture wraps a Texture2D with a retain count, name, blend type and filter flag.
 * CLtextureManager keeps textures in a dictionary keyed by ushort IDs from 1 upward, with 0
 * meaning no texture. Loading by file name either finds an existing entry and retains it, or
 * creates, loads and retains a new one. releaseTexture decrements the count and, when it reaches
 * zero, frees the texture, removes it and drops its poly buffers. selectTexture binds to unit 0
 * and sets blending from the texture type; selectTexture2 binds to unit 1. init must run first
 * because it creates the dictionary.
 */
using System;
using System.Collections.Generic;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

internal class Texture
{
	public enum e_textureType
	{
		TEXTURETYPE_SOLID = 0,
		TEXTURETYPE_ALPHA =1,
		TEXTURETYPE_ALPHA_DIVIDE =2,
		TEXTURETYPE_ADDITIVE =3
	}

	/// <summary>
	/// Counts holders of this texture; release never takes it below 0.
	/// </summary>
	private int retainCount;
	private string texName;
	private e_textureType textureType;
	private bool filter;	// flag for linear texture filter or 0 = nearest
	private uint width;
	private uint height;

	public Texture2D t2d;

	public void init()				{	texName = null; retainCount = 0;	}
	public int getRetainCount()		{	return retainCount;	}
	public string get_TexName()			{	return texName;	}
	public e_textureType getTextureType()	{	return textureType;	}
	public uint getWidth()		{	return width;	}
	public uint getHeight()		{	return height;	}

	public void retain()
	{
		retainCount++;
	}

	public void release()
	{
		if (retainCount>0)
			retainCount--;
	}

	public void set_TexName(string val)		{	texName = val;	}
	public void setTextureType(e_textureType val)	{	textureType = val;	}
	public void setFilter(bool val)	{	filter = val;	}

	/// <summary>
	/// The Texture2D is disposed only when inline GL loading is on; otherwise it stays allocated.
	/// The name is cleared either way.
	/// </summary>
	public void free()
	{
		set_TexName(null);
		if (CLglobals.shouldGLloadInline())
		{
			t2d.Dispose();
			t2d = null;
		}
		else
		{
			System.Console.Write("ATTEMPT TO DELETE TEXTURE WHILE INLINE GL LOADING DEACTIVATED!");
		}
	}

	/// <summary>
	/// The Texture2D is created with mipmaps requested, and its size is cached. Wrap and filter
	/// settings are applied only through build when inline loading is on. The result is true on
	/// every path.
	/// </summary>
	public bool load(string filepathname, bool flipVertical, bool use16bit)
	{
		t2d = new Texture2D(filepathname, true);
		width = (uint) t2d.Width;
		height = (uint) t2d.Height;
		
		if (CLglobals.shouldGLloadInline())
		{
			build();
		}
		else
		{
			System.Console.Write("Unsupported\n");
		}
		
		return true;
	}

	/// <summary>
	/// Edges are clamped, and the filter flag picks linear or nearest for minification,
	/// magnification and mipmap selection together.
	/// </summary>
	public void build()
	{
		t2d.SetWrap(TextureWrapMode.ClampToEdge);
		if (filter)
			t2d.SetFilter(TextureFilterMode.Linear, TextureFilterMode.Linear, TextureFilterMode.Linear);
		else
			t2d.SetFilter(TextureFilterMode.Nearest, TextureFilterMode.Nearest, TextureFilterMode.Nearest);
	}
}


internal class CLtextureManager
{
	private static Dictionary<ushort,Texture> textures;
	/// <summary>
	/// Starts at 1 so that 0 can mean no texture. It grows with each new texture, and IDs of
	/// removed textures are not handed out again.
	/// </summary>
	private static ushort nextTexID;

	public static void init()
	{
		System.Console.Write("Texture Manager created\n");
		textures = new Dictionary<ushort,Texture>(100);
		nextTexID = 1;
	}

	public static void debugDump()
	{
		System.Console.Write("nextTexID="+nextTexID+"\n");
		
		foreach (KeyValuePair<ushort, Texture> entry in textures)
		{
			Texture tex = entry.Value;
			
			System.Console.Write("TEXTURE "+entry.Key+": "+tex.get_TexName()+"\n");
		}
	}
	
	/// <summary>
	/// Both paths leave the caller holding one retain: getTextureID retains on a hit, and a new
	/// texture is retained before loading. Loading the same name twice returns the same ID with a
	/// count of 2, so two releases are needed to free it. The result is 0 for a null name or when
	/// getPathForFile gives null.
	/// </summary>
	public static ushort loadAndRetainTexture(string fileName, CLfileManager.e_fileType fileType, Texture.e_textureType textureType,
		bool filter=true, bool use16bit=false)
	{
		if (fileName==null)
		{
			System.Console.Write("Called loadAndRetainTexture(null)\n");
			return 0;
		}

		ushort resID = getTextureID(fileName);
		if (resID==0)
		{
			string pathname = CLfileManager.getPathForFile(fileName, fileType);
			if (pathname!=null)
			{
				Texture tex = new Texture();
				if (tex!=null)
				{
					tex.init();
					tex.set_TexName(fileName);
					tex.setTextureType(textureType);
					tex.setFilter(filter);
					tex.retain();
	      
					tex.load(pathname, false, use16bit);
		      
					// Post-increment: the first texture gets ID 1 and nextTexID becomes 2.
					resID = nextTexID++;
					textures[resID] = tex;

					System.Console.Write("Loaded texture "+((Texture)tex).get_TexName()+" - id="+resID+"\n");
				}
				else
				{
					System.Console.Write("No free texture slots\n");
				}
			}
		}
	
		return resID;
	}
	
	/// <summary>
	/// A hit in getTextureID already retains, so each non-zero result adds a reference. A new
	/// texture is loaded here with filtering off, whereas loadAndRetainTexture defaults to on.
	/// </summary>
	public static ushort getTextureID_loadAndRetainIfNecessary(string fileName, CLfileManager.e_fileType fileType, Texture.e_textureType textureType)
	{
		if (fileName==null)
		{
			System.Console.Write("Called getTextureID_loadAndRetainIfNecessary(null)");
			return 0;
		}

		ushort res = getTextureID(fileName);
		if (res>0)
			return res;
	  
		return loadAndRetainTexture(fileName, fileType, textureType, false, false);
	}
	
	public static void releaseTexture(ushort texID)
	{
		if (texID==0)
			return;
	
		Texture tex;
		textures.TryGetValue(texID, out tex);
		if (tex==null)
		{
			System.Console.Write("Attempt to release not-in-use texture "+texID+"\n");
		}
		else
		{
			tex.release();
			if (tex.getRetainCount()==0)
			{
				System.Console.Write("Releasing no-longer-used texture "+texID+"\n");
				tex.free();
				textures.Remove(texID);
				// Drops the poly buffers kept under this texture ID in both the back and front
				// sets.
				CLgame2instance.polyBuffers_back_pos3fst2f.freePolyBuffer(texID);
				CLgame2instance.polyBuffers_front_pos3fst2f.freePolyBuffer(texID);
			}
			else
			{
				System.Console.Write("NOT releasing still-in-use texture "+texID+"\n");
			}
		}
	}
	
	/// <summary>
	/// Lets selectTexture skip rebinding, and also skip the blend-state calls, when the same ID is
	/// selected twice in a row.
	/// </summary>
	private static ushort lastTexID=0;

	public static void selectTexture(ushort textureNum)
	{
		if (textureNum==0)
		{
			System.Console.Write("Attempt to select texture 0\n");
			lastTexID = 0;
			CLglobals.graphics.SetTexture(0, null);
			return;
		}
		else if (textureNum==lastTexID)
		{
			return;
		}
		
		Texture tex;
		textures.TryGetValue(textureNum, out tex);
		// Recorded even when the ID is missing, so selecting the same missing ID again returns
		// early without logging.
		lastTexID = textureNum;
		if (tex==null)
		{
			System.Console.Write("Attempt to select not-in-use texture "+textureNum+"\n");
			CLglobals.graphics.SetTexture(0, null);
		}
		else
		{
			CLglobals.graphics.SetTexture(0, tex.t2d);
			
			switch (tex.getTextureType())
			{
			case Texture.e_textureType.TEXTURETYPE_SOLID:
				CLgl.enableBlend(false);
				break;
			case Texture.e_textureType.TEXTURETYPE_ALPHA:
				CLgl.enableBlend(true);
				// Standard alpha blending; ALPHA_DIVIDE below uses One for the source, which suits
				// premultiplied alpha, and ADDITIVE adds the alpha-weighted source onto the
				// destination.
				CLgl.blendFunc(BlendFuncFactor.SrcAlpha, BlendFuncFactor.OneMinusSrcAlpha);
				break;
			case Texture.e_textureType.TEXTURETYPE_ALPHA_DIVIDE:
				CLgl.enableBlend(true);
				CLgl.blendFunc(BlendFuncFactor.One, BlendFuncFactor.OneMinusSrcAlpha);
				break;
			case Texture.e_textureType.TEXTURETYPE_ADDITIVE:
				CLgl.enableBlend(true);
				CLgl.blendFunc(BlendFuncFactor.SrcAlpha, BlendFuncFactor.One);
				break;
			}
		}
	}

	/// <summary>
	/// Binds to unit 1 with no caching and no blend-state change.
	/// </summary>
	public static void selectTexture2(ushort textureNum)
	{
		if (textureNum==0)
		{
			CLglobals.graphics.SetTexture(1, null);
			return;
		}
		
		Texture tex;
		textures.TryGetValue(textureNum, out tex);
		if (tex==null)
		{
			CLglobals.graphics.SetTexture(1, null);
		}
		else
		{
			CLglobals.graphics.SetTexture(1, tex.t2d);
		}
	}
	
	/// <summary>
	/// An ID of 0 or an unknown ID gives 1 by 1 rather than leaving the outputs unset.
	/// </summary>
	public static void getTextureSize(ushort textureNum, out int width, out int height)
	{
		if (textureNum!=0)
		{
			Texture tex;
			textures.TryGetValue(textureNum, out tex);
			if (tex!=null)
			{
				width = (int) tex.getWidth();
				height = (int) tex.getHeight();
				return;
			}
		}
		
		width = 1;
		height = 1;
	}

	/// <summary>
	/// Searches every entry by name. A hit also retains the texture, so any non-zero ID returned
	/// here is one more reference the caller must release.
	/// </summary>
	private static ushort getTextureID(string fileName)
	{
		if (fileName==null)
		{
			System.Console.Write("Called getTextureID(null)\n");
			return 0;
		}
		
		foreach (KeyValuePair<ushort, Texture> entry in textures)
		{
			Texture tex = entry.Value;
	        
			if (tex.get_TexName().Equals(fileName))
			{
				tex.retain();
				return entry.Key;
			}
		}
		
		return 0;
	}
};
