// Stand-in for the Unity engine's UI (uGUI) components and event-system interfaces that the game's
// scripts use. They keep their values; nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float relleno = 1;

		public Sprite sprite { get; set; }
		public float fillAmount { get => relleno; set => relleno = Mathf.Clamp01(value); }
	}

	public class Text : Behaviour
	{
		public string text { get; set; }
	}
}

namespace UnityEngine
{
	public class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1;
		public bool interactable { get; set; } = true;
		public bool blocksRaycasts { get; set; } = true;
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		internal PointerEventData() { }
	}

	public interface IPointerClickHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}
}
