// Stand-in for the engine's standard-assets image effects: ImageEffectBase (the effect's own
// material, made from its shader) and ImageEffects.RenderDistortion (hands the distortion's angle,
// centre and radius to the material, then blits through it). No renderer: the blit is recorded.
using UnityEngine;

public class ImageEffectBase : MonoBehaviour
{
	public Shader shader;
	Material m_Material;

	protected Material material
	{
		get
		{
			if (m_Material == null) m_Material = new Material { shader = shader, name = GetType().Name };
			return m_Material;
		}
	}
}

public static class ImageEffects
{
	public static void RenderDistortion(Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius)
	{
		material.SetFloat("_Angle", angle * Mathf.Deg2Rad);
		material.SetVector("_CenterRadius", new Vector4(center.x, center.y, radius.x, radius.y));
		Graphics.Blit(source, destination, material);
	}
}
