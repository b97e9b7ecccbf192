// Stand-in for Unity's UnityEngine.Object: an engine object that reads as missing once destroyed.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        // Set while the engine holds the object; a MonoBehaviour made with new never has it.
        internal bool alive;

        public virtual string name { get; set; }

        public static implicit operator bool(Object obj)
        {
            return obj is not null && obj.alive;
        }

        /// <summary>
        /// Destroys the object at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            SceneManager.destroyed.Add(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                gameObject.Remove();
            }
            else if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
            }
            obj.alive = false;
        }

        /// <summary>
        /// No scene is loaded after the first here, so every object already lives for the whole run.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T FindObjectOfType<T>() where T : Component
        {
            return SceneManager.objects.Where(o => o.activeInHierarchy)
                .Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
        }
    }
}
