/// <summary>
/// Manages a fixed table of shader programs indexed by e_shaderNum, held in static state.
/// loadAllShaders loads each program from applicationRoot/shaders/&lt;name&gt;.cgx and binds its
/// vertex attributes and uniforms to slots 0 to 2 by name. selectShader then makes one program
/// current, and the uniform setters write to that program by slot number, doing nothing when none
/// is selected. destroyShader disposes a program and clears the selection if it pointed there.
/// </summary>
public class CLshaderManager
{
	public enum e_shaderNum
	{
		SHADERNUM_UNTEXTURED_VTXCOLORED = 0,
		SHADERNUM_TEXTURED_VTXCOLORED,
		SHADERNUM_TEXTURED_COLORED,
		SHADERNUM_TEXTURED,
		SHADERNUM_G2EDGES,
		SHADERNUM_G2FG,
		SHADERNUM_MAX,
	};

	// The vertex streams bound to inPosition, inTexcoord and inColor in loadShader
	public static class VertexAttribute
	{
		public const int Position = 0;
		public const int Attribute1 = 1;
		public const int Attribute2 = 2;
	}

	/// <summary>
	/// Entries must stay in the same order as e_shaderNum, because lookups index this array by the
	/// enum value and the load and destroy loops run up to SHADERNUM_MAX.
	/// </summary>
	private static Shader[] shaderDefs = new Shader[]
	{
		// SHADERNUM_UNTEXTURED_VTXCOLORED
		new Shader
		{
			shaderName = "untextured_vtxcolored",
			hasNormals = false,
			hasTexcoords = false,
			hasVertexColors = true
		},

		// SHADERNUM_TEXTURED_VTXCOLORED
		new Shader
		{
			shaderName = "textured_vtxcolored",
			hasNormals = false,
			hasTexcoords = true,
			hasVertexColors = true
		},

		// SHADERNUM_TEXTURED_COLORED
		new Shader
		{
			shaderName = "textured_colored",
			hasNormals = false,
			hasTexcoords = true,
			hasVertexColors = false
		},

		// SHADERNUM_TEXTURED
		new Shader
		{
			shaderName = "textured",
			hasNormals = false,
			hasTexcoords = true,
			hasVertexColors = false
		},

		// SHADERNUM_G2EDGES
		new Shader
		{
			shaderName = "g2edges",
			hasNormals = false,
			hasTexcoords = true,
			hasVertexColors = false
		},

		// SHADERNUM_G2FG
		new Shader
		{
			shaderName = "g2fg",
			hasNormals = false,
			hasTexcoords = false,
			hasVertexColors = false
		}
	};

	private static Shader currentShader;
	private static float[] _staticRGBA = new float[4];

	public static void init()
	{
		System.Console.Write("Shader Manager created\n");
		currentShader = null;
	}

	public static void loadAllShaders()
	{
		for (int n = 0; n < (int)e_shaderNum.SHADERNUM_MAX; n++)
		{
			loadShader((e_shaderNum)n);
		}
	}

	public static void destroyAllShaders()
	{
		for (int n = 0; n < (int)e_shaderNum.SHADERNUM_MAX; n++)
		{
			destroyShader((e_shaderNum)n);
		}
	}

	public static void loadShader(e_shaderNum shaderNum)
	{
		Shader si = shaderDefs[(int)shaderNum];

		string path = CLfileManager.applicationRoot + "shaders/" + si.shaderName + ".cgx";
		System.Console.Write("About to load shader " + path + "\n");
		si.shaderProgram = new Sce.PlayStation.Core.Graphics.ShaderProgram(path);

		// A missing attribute or uniform is only logged; the program still loads and that slot is
		// left unbound.
		if (si.shaderProgram.FindAttribute("inPosition") >= 0)
		{
			si.shaderProgram.SetAttributeBinding(0, "inPosition");
		}
		else
		{
			System.Console.Write("Shader " + si.shaderName + " has no attribute inPosition\n");
		}

		if (si.shaderProgram.FindAttribute("inTexcoord") >= 0)
		{
			si.shaderProgram.SetAttributeBinding(1, "inTexcoord");
		}
		else
		{
			System.Console.Write("Shader " + si.shaderName + " has no attribute inTexcoord\n");
		}

		if (si.shaderProgram.FindAttribute("inColor") >= 0)
		{
			si.shaderProgram.SetAttributeBinding(2, "inColor");
		}
		else
		{
			System.Console.Write("Shader " + si.shaderName + " has no attribute inColor\n");
		}

		if (si.shaderProgram.FindUniform("modelViewProjectionMatrix") >= 0)
		{
			// setMVPmatrix writes to slot 0, setStaticRGBA to slot 1 and setStaticTexcoordScale to
			// slot 2, matching the bindings made here.
			si.shaderProgram.SetUniformBinding(0, "modelViewProjectionMatrix");
		}
		else
		{
			System.Console.Write("Shader " + si.shaderName + " has no uniform modelViewProjectionMatrix\n");
		}

		if (si.shaderProgram.FindUniform("staticRGBA") >= 0)
		{
			si.shaderProgram.SetUniformBinding(1, "staticRGBA");
		}
		else
		{
			System.Console.Write("Shader " + si.shaderName + " has no uniform staticRGBA\n");
		}

		if (si.shaderProgram.FindUniform("texcoordScale") >= 0)
		{
			si.shaderProgram.SetUniformBinding(2, "texcoordScale");
		}
		else
		{
			System.Console.Write("Shader " + si.shaderName + " has no uniform texcoordScale\n");
		}

	}

	public static void destroyShader(e_shaderNum shaderNum)
	{
		Shader si = shaderDefs[(int)shaderNum];
		if (currentShader == si)
		{
			// The graphics context is unbound and the cache cleared first, so the next
			// selectShader sets the program again instead of skipping it as already current.
			CLglobals.graphics.SetShaderProgram(null);
			currentShader = null;
		}		
		if (si.shaderProgram != null)
		{
			si.shaderProgram.Dispose();
		}
		si.shaderProgram = null;
	}

	public static void selectShader(e_shaderNum shaderNum)
	{
		Shader si = shaderDefs[(int)shaderNum];
		// Skipping an unchanged selection avoids a repeated SetShaderProgram call.
		if (!(currentShader == si))
		{
			currentShader = si;
			CLglobals.graphics.SetShaderProgram(si.shaderProgram);
		}
	}

	public static void setMVPmatrix(Sce.PlayStation.Core.Matrix4 mvp)
	{
		if (currentShader != null)
		{
			currentShader.shaderProgram.SetUniformValue(0, ref mvp);
		}
	}
	
	public static void setStaticRGBA(int r, int g, int b, int a)
	{
		if (currentShader != null)
		{			
			// Bytes 0 to 255 map to 0.0 to 1.0, so 128 becomes about 0.502. The shared array is
			// refilled on each call rather than allocated.
			_staticRGBA[0] = r / 255.0f;
			_staticRGBA[1] = g / 255.0f;
			_staticRGBA[2] = b / 255.0f;
			_staticRGBA[3] = a / 255.0f;
				
			currentShader.shaderProgram.SetUniformValue(1, _staticRGBA);

		}
	}	
	
	public static void setStaticTexcoordScale(float scale)
	{
		if (currentShader != null)
		{						
			currentShader.shaderProgram.SetUniformValue(2, scale);	
		}
	}	
}
