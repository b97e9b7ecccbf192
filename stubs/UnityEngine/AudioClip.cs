// Stand-in for Unity's AudioClip: a blank placeholder that has only its name.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
            alive = true;
        }
    }
}
