using UnityEngine;

namespace Spark
{
	/// <summary>
	/// Marks a rich text; a list view cell hides it with its texts while optimizing.
	/// </summary>
	public class UIRichText : MonoBehaviour
	{
	}
}
