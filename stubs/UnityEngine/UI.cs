// Stand-in for Unity's uGUI (UnityEngine.UI), which cannot run here: only the Text label's text.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}
