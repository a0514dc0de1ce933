// Stand-in for the Unity engine: the UnityEngine.UI components the scripts use. They draw nothing.
namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;

		public RectTransform rectTransform
		{
			get { return transform as RectTransform; }
		}
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}
}
