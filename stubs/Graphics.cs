// Stand-in for the PlayStation Mobile (PSM) SDK: Sce.PlayStation.Core.Graphics, only the members
// Twist Pilot calls. It is a renderer that draws nothing: a 960x544 screen (the PS Vita's) whose
// SwapBuffers waits out the rest of a 1/60 s frame, as a display's vertical sync does.
using System;
using System.Diagnostics;
using System.IO;

namespace Sce.PlayStation.Core.Graphics
{
	public enum TextureFilterMode { Nearest, Linear }
	public enum TextureWrapMode { ClampToEdge }
	public enum DrawMode { LineStrip, Triangles, TriangleStrip }
	public enum EnableMode { Blend, DepthTest }
	public enum BlendFuncMode { Add }
	public enum BlendFuncFactor { Zero, One, SrcAlpha, OneMinusSrcAlpha, OneMinusDstColor }
	public enum VertexFormat { None, Float2, Float3, UByte4N }

	public struct BlendFunc
	{
		public BlendFuncMode Mode;
		public BlendFuncFactor SrcFactor;
		public BlendFuncFactor DstFactor;

		public BlendFunc(BlendFuncMode mode, BlendFuncFactor srcFactor, BlendFuncFactor dstFactor)
		{
			Mode = mode;
			SrcFactor = srcFactor;
			DstFactor = dstFactor;
		}
	}

	public class FrameBuffer
	{
		public int Width { get; internal set; }
		public int Height { get; internal set; }
	}

	public class GraphicsContext : IDisposable
	{
		private const double FRAME_MS = 1000.0 / 60.0;
		private readonly Stopwatch frameClock = Stopwatch.StartNew();

		public FrameBuffer Screen { get; private set; }

		public GraphicsContext()
		{
			Screen = new FrameBuffer { Width = 960, Height = 544 };
		}

		public void SwapBuffers()
		{
			double rest = FRAME_MS - frameClock.Elapsed.TotalMilliseconds;
			if (rest > 0) System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(rest));
			frameClock.Restart();
		}

		public void Enable(EnableMode mode) { }
		public void Disable(EnableMode mode) { }
		public void SetViewport(int x, int y, int w, int h) { }
		public void SetScissor(int x, int y, int w, int h) { }
		public void SetBlendFunc(BlendFunc func) { }
		public void SetShaderProgram(ShaderProgram program) { }
		public void SetTexture(int index, Texture texture) { }
		public void SetVertexBuffer(int index, VertexBuffer buffer) { }
		public void SetClearColor(float r, float g, float b, float a) { }
		public void Clear() { }
		public void DrawArrays(DrawMode mode, int first, int count) { }
		public void Dispose() { }
	}

	public class VertexBuffer : IDisposable
	{
		public VertexBuffer(int vertexCount, params VertexFormat[] formats) : this(vertexCount, 0, formats) { }
		public VertexBuffer(int vertexCount, int indexCount, params VertexFormat[] formats) { }

		public void SetVertices(int stream, Array vertices) { }
		public void SetVertices(int stream, Array vertices, int to, int from, int count) { }
		public void SetIndices(ushort[] indices) { }
		public void SetIndices(ushort[] indices, int to, int from, int count) { }
		public void Dispose() { }
	}

	// Reads no shader code, so every attribute and uniform asked for is found.
	public class ShaderProgram : IDisposable
	{
		public ShaderProgram(string fileName)
		{
			if (!File.Exists(fileName)) throw new FileNotFoundException("shader not found", fileName);
		}

		/// <summary>
		/// Always 0 in this stub. The SDK looks the name up in the compiled program, so a name the
		/// shader lacks is reported there but not here.
		/// </summary>
		public int FindAttribute(string name) { return 0; }
		public void SetAttributeBinding(int index, string name) { }
		public int FindUniform(string name) { return 0; }
		public void SetUniformBinding(int index, string name) { }
		public void SetUniformValue(int index, ref Matrix4 value) { }
		public void SetUniformValue(int index, float[] value) { }
		public void SetUniformValue(int index, float value) { }
		public void Dispose() { }
	}

	public class Texture : IDisposable
	{
		public void Dispose() { }
	}

	public class Texture2D : Texture
	{
		public int Width { get; private set; }
		public int Height { get; private set; }

		/// <summary>
		/// Reads only the image header for Width and Height and ignores mipmap. The SDK's Texture2D
		/// decodes the pixels into a texture, with mipmaps when asked.
		/// </summary>
		public Texture2D(string fileName, bool mipmap)
		{
			using (FileStream stream = File.OpenRead(fileName))
			{
				StbImageSharp.ImageInfo? info = StbImageSharp.ImageInfo.FromStream(stream);
				if (info == null) throw new InvalidDataException("not an image: " + fileName);
				Width = info.Value.Width;
				Height = info.Value.Height;
			}
		}

		public void SetWrap(TextureWrapMode mode) { }
		public void SetFilter(TextureFilterMode mag, TextureFilterMode min, TextureFilterMode mip) { }
	}
}
