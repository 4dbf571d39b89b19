/*
 * Camera image effect that passes its angle, center and radius, with the base class material, to a
 * shared distortion helper.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Displacement/Twirl")]
public class TwirlEffect : ImageEffectBase
{	
	public Vector2 radius = new Vector2 (0.3F, 0.3F);
	public float angle = 50;
	public Vector2 center = new Vector2 (0.5F, 0.5F);

	private void OnRenderImage (RenderTexture source, RenderTexture destination)
	{
		ImageEffects.RenderDistortion (material, source, destination, angle, center, radius);
	}
}
