/*
 * Caches blend, depth-test and blend-function state so CLglobals.graphics is called only when a
 * value changes; code that toggles these states must go through these methods for the cache to
 * match the device.
 */
using Sce.PlayStation.Core.Graphics;

public class CLgl
{
    private static bool blendEnabled,depthTestEnabled;
    private static BlendFuncFactor srcFactor, dstFactor;

	public static void init()
	{
		// Setting the flags true first makes the calls with false differ from the cache, so
		// Disable is really issued and cache and device agree.
		blendEnabled = true;
		depthTestEnabled = true;
		
		// blending
		enableBlend(false);
		
		// z test
		enableDepthTest(false);
	}
	
	public static void enableBlend(bool _blendEnabled)
	{
		if (!(blendEnabled == _blendEnabled))
		{
			blendEnabled = _blendEnabled;
			if (blendEnabled) CLglobals.graphics.Enable(EnableMode.Blend); else CLglobals.graphics.Disable(EnableMode.Blend);
		}
	}
	
	public static void enableDepthTest(bool _depthTestEnabled)
	{
		if (!(depthTestEnabled == _depthTestEnabled))
		{
			depthTestEnabled = _depthTestEnabled;
			if (depthTestEnabled) CLglobals.graphics.Enable(EnableMode.DepthTest); else CLglobals.graphics.Disable(EnableMode.DepthTest);
		}
	}

    private static BlendFunc _blendFunc = new BlendFunc(BlendFuncMode.Add, BlendFuncFactor.Zero, BlendFuncFactor.Zero);

	public static void blendFunc(BlendFuncFactor _srcFactor,BlendFuncFactor _dstFactor)
	{
		if (srcFactor != _srcFactor || dstFactor != _dstFactor)
		{
			srcFactor = _srcFactor;
			dstFactor = _dstFactor;
            _blendFunc.SrcFactor = srcFactor;
            _blendFunc.DstFactor = dstFactor;
            CLglobals.graphics.SetBlendFunc(_blendFunc);
		}
	}
}
