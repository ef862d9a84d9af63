// Stand-in for UnityEngine.U2D.SpriteAtlas: no art here, so each sprite asked for is a blank one named as asked.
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
