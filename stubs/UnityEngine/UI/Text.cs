// Stand-in for Unity UI's Text: the string a label shows.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }
}
