// Stand-in for Unity's KeyCode: Escape is Android's back key.
namespace UnityEngine
{
    public enum KeyCode
    {
        Escape,
    }
}
