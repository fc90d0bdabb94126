using UnityEngine;
using UnityEngine.U2D;

/// <summary>
/// A sprite atlas loaded from Resources; sprites are taken from it by name.
/// </summary>
public class AtlasSprite
{
	private SpriteAtlas spriteAtlas;

	public AtlasSprite(string resourcePath)
	{
		spriteAtlas = Resources.Load<SpriteAtlas>(resourcePath);
	}

	public Sprite GetSprite(string spriteName)
	{
		return spriteAtlas.GetSprite(spriteName);
	}
}
