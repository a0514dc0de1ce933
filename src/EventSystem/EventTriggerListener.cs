using UnityEngine;
using UnityEngine.EventSystems;

namespace EventSystem
{
	/// <summary>
	/// Calls onClick, onDown and onUp with its object when the object is clicked, pressed and released.
	/// </summary>
	[SLua.CustomLuaClass]
	public class EventTriggerListener : EventTrigger
	{
		public delegate void VoidDelegate(GameObject go);

		public VoidDelegate onClick;
		public VoidDelegate onDown;
		public VoidDelegate onUp;

		/// <summary>The object's listener, added when it has none.</summary>
		public static EventTriggerListener Get(GameObject go)
		{
			var listener = go.GetComponent<EventTriggerListener>();
			return listener != null ? listener : go.AddComponent<EventTriggerListener>();
		}

		public static EventTriggerListener Get(Transform transform)
		{
			return Get(transform.gameObject);
		}

		public override void OnPointerClick(PointerEventData eventData)
		{
			if (onClick != null)
				onClick(gameObject);
		}

		public override void OnPointerDown(PointerEventData eventData)
		{
			if (onDown != null)
				onDown(gameObject);
		}

		public override void OnPointerUp(PointerEventData eventData)
		{
			if (onUp != null)
				onUp(gameObject);
		}
	}
}
