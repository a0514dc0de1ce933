/*
 * Checks ComponentTool's child search and its attach helper on GameObjects built in each test, and
 * destroys the root at the end so nothing carries over.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ComponentToolTests : Scene
	{
		[Fact]
		public void FindChildChecksTheParentFirstThenDepthFirst()
		{
			var root = new GameObject("x");
			var a = new GameObject("a");
			a.transform.SetParent(root.transform);
			var deep = new GameObject("x");
			deep.transform.SetParent(a.transform);
			var b = new GameObject("b");
			b.transform.SetParent(root.transform);
			var later = new GameObject("b2");
			later.transform.SetParent(root.transform);
			var deepB = new GameObject("b2");
			deepB.transform.SetParent(a.transform);

			// The root is itself named "x" and matches before its deeper namesake. Of the two "b2"
			// objects, the one under a wins over the later root child, so the search walks all of
			// a's subtree before moving to a's next sibling. A null root gives null.
			Assert.Same(root, ComponentTool.FindChild("x", root));
			Assert.Same(deepB, ComponentTool.FindChild("b2", root));
			Assert.Null(ComponentTool.FindChild("none", root));
			Assert.Null(ComponentTool.FindChild("x", null));
			Assert.Same(a.transform, ComponentTool.FindChildComponent<Transform>("a", root));
			Object.DestroyImmediate(root);
		}

		[Fact]
		public void AttachResetsTheLocalTransform()
		{
			var root = new GameObject("root");
			root.transform.localPosition = new Vector3(5, 6, 7);
			var child = new GameObject("child").transform;
			child.localPosition = new Vector3(1, 2, 3);
			child.localScale = new Vector3(2, 2, 2);
			child.localEulerAngles = new Vector3(0, 90, 0);

			// Attach must parent child under root and reset its local position, scale and
			// rotation, so child's world position becomes root's (5, 6, 7).
			ComponentTool.Attach(root.transform, child);

			Assert.Same(root.transform, child.parent);
			Assert.Equal(Vector3.zero, child.localPosition);
			Assert.Equal(Vector3.one, child.localScale);
			Assert.Equal(Quaternion.identity, child.localRotation);
			Assert.Equal(new Vector3(5, 6, 7), child.position);
			Object.DestroyImmediate(root);
		}
	}
}
