// Stand-in for Unity's UI components (UnityEngine.UI), which are not rebuilt: the text and the tint only.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class Image : MonoBehaviour
	{
		public Color color = new Color(1, 1, 1);
	}
}
