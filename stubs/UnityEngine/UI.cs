// Stand-in for the Unity engine: the UnityEngine.UI components and UnityEvents the scripts use; they draw nothing.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> m_Listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			m_Listeners.Add(call);
		}

		public void Invoke()
		{
			foreach (var listener in m_Listeners.ToArray())
				listener();
		}
	}
}

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public class Graphic : UIBehaviour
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

	public class Text : Graphic
	{
		public string text = string.Empty;
	}

	public class Mask : UIBehaviour
	{
		public bool showMaskGraphic = true;
	}

	public class Selectable : UIBehaviour
	{
		public bool interactable = true;
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : Events.UnityEvent
		{
		}

		/// <summary>
		/// Only a direct Invoke fires this event; unlike Unity's Button, this stub has no pointer
		/// or submit handling that would click it.
		/// </summary>
		[System.NonSerialized] public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class Toggle : Selectable
	{
		public bool isOn;
	}

	public class Scrollbar : Selectable
	{
		float m_Value, m_Size;

		/// <summary>The handle's place, kept from 0 to 1.</summary>
		public float value
		{
			get { return m_Value; }
			// Setting only clamps; Unity's Scrollbar also raises onValueChanged, which this stub
			// lacks.
			set { m_Value = Mathf.Clamp01(value); }
		}

		/// <summary>The handle's share of the bar, kept from 0 to 1.</summary>
		public float size
		{
			get { return m_Size; }
			set { m_Size = Mathf.Clamp01(value); }
		}
	}

	public class CanvasScaler : UIBehaviour
	{
		public Vector2 referenceResolution = new Vector2(800, 600);
	}
}

namespace UnityEngine
{
	public sealed class Canvas : Behaviour
	{
		public bool overrideSorting;
		public int sortingOrder;
	}

	public class Renderer : Component
	{
		public int sortingOrder;
		public Material material;
	}

	public class Camera : Behaviour
	{
	}

	public static class Screen
	{
		/// <summary>In pixels; the host may set them.</summary>
		public static int width = 1920;
		public static int height = 1080;
	}
}
