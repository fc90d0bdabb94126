// Stand-in for TextMeshPro (TMPro): a UI text that keeps its text; nothing is drawn.
namespace TMPro
{
	public class TextMeshProUGUI : UnityEngine.Behaviour
	{
		public string text;
	}
}
