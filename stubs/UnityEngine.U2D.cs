// Stand-in for Unity's sprite atlas (UnityEngine.U2D.SpriteAtlas): the art is not here, so each
// sprite asked for is a blank one of that name.
namespace UnityEngine.U2D
{
	public class SpriteAtlas : Object
	{
		public Sprite GetSprite(string name)
		{
			return new Sprite { name = name };
		}
	}
}
