// Stand-in for Unity's UI package (not its code): the parts' values are kept, nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
	}

	public class Image : Behaviour
	{
		public float fillAmount { get; set; } = 1;
		public Color color { get; set; } = Color.white;
		public Sprite overrideSprite { get; set; }
	}

	[RequireComponent(typeof(Image))]
	public class Button : Behaviour
	{
		public bool interactable { get; set; } = true;
		public Image image { get { return GetComponent<Image>(); } }
	}

	public class Slider : Behaviour
	{
		public float value { get; set; }
	}
}
