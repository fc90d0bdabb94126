// Stand-in for Unity's UI image (UnityEngine.UI.Image): it keeps its sprite and colour; nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color(1f, 1f, 1f, 1f);

		public void SetNativeSize()
		{
		}
	}
}
