using System.Collections;
using Manager;
using Spark;
using UnityEngine;

namespace Assets.Scripts.Core.World.UI
{
	/// <summary>
	/// A view over an object of the scene, its ViewRoot.
	/// </summary>
	public class UIView
	{
		GameObject m_ViewRoot;

		/// <summary>Setting it lets the view find its components.</summary>
		public GameObject ViewRoot
		{
			get { return m_ViewRoot; }
			set
			{
				m_ViewRoot = value;
				OnInitComponents();
			}
		}

		public MineRenderer MineRenderer
		{
			get { return MineRenderer.Instance; }
		}

		protected virtual void OnInitComponents()
		{
		}

		/// <summary>The component of the named child of parent, ViewRoot when parent is null.</summary>
		public T FindChildComponent<T>(string name, GameObject parent) where T : Component
		{
			return ComponentTool.FindChildComponent<T>(name, parent != null ? parent : m_ViewRoot);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return SparkTools.StartCoroutine(routine);
		}
	}
}
