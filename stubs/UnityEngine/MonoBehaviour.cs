// Stand-in for Unity's MonoBehaviour: a script whose Awake, OnEnable, Start and Update the engine
// calls by name, and which runs coroutines.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal const BindingFlags AnyAccess = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        bool awoken;
        internal bool started;
        // Each coroutine with the game time it waits for.
        readonly Dictionary<IEnumerator, float> coroutines = new Dictionary<IEnumerator, float>();

        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }
            if (alive && gameObject.activeInHierarchy)
            {
                Call("OnEnable");
            }
        }

        internal void Call(string methodName)
        {
            GetType().GetMethod(methodName, AnyAccess, null, new System.Type[0], null)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        /// <summary>
        /// Runs the routine to its first yield now; the engine resumes it each frame.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Resume(routine);
        }

        public void StopAllCoroutines()
        {
            coroutines.Clear();
        }

        void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                coroutines[routine] = routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            }
            else
            {
                coroutines.Remove(routine);
            }
        }

        internal void ResumeCoroutines()
        {
            foreach (KeyValuePair<IEnumerator, float> coroutine in new List<KeyValuePair<IEnumerator, float>>(coroutines))
            {
                if (Time.time >= coroutine.Value && coroutines.ContainsKey(coroutine.Key))
                {
                    Resume(coroutine.Key);
                }
            }
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }
}
