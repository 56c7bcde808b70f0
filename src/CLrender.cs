using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;

public class Shader
{
	/// <summary>
	/// Member order fixes the values 0, 1, 2 used as attribute indices.
	/// </summary>
	public enum e_attribIndex
	{
		POS_ATTRIB_IDX,
		TEXCOORD_ATTRIB_IDX,
		COLOR_ATTRIB_IDX
	};
	
	public enum e_uniformIndex
	{
		MVP,
		RGBA,
		TEXCOORDSCALE
	};
	
	public string shaderName;
	public bool hasNormals,hasTexcoords,hasVertexColors;
   
	public ShaderProgram shaderProgram; // the loaded shader program object for this shader
}
