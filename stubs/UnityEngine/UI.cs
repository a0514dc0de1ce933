// Stand-in for the Unity engine: the UnityEngine.UI components the scripts use. They draw nothing.
namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;
	}
}
