// Stands in for Unity's MonoBehaviour and its coroutines: a coroutine runs to its first yield at
// once, then the frame loop advances it; WaitForSeconds counts scaled time.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;

        internal bool started;

        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            if (coroutine.MoveNext())
            {
                coroutines.Add(coroutine);
            }
            return coroutine;
        }

        internal void AdvanceCoroutines()
        {
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                // A step may deactivate the object, which ends the coroutines still waiting.
                if (coroutines.Contains(coroutine) && !coroutine.Step())
                {
                    coroutines.Remove(coroutine);
                }
            }
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public sealed class Coroutine
    {
        private readonly IEnumerator routine;

        private float wait;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
        }

        internal bool MoveNext()
        {
            if (!routine.MoveNext())
            {
                return false;
            }
            wait = routine.Current is WaitForSeconds waitForSeconds ? waitForSeconds.seconds : 0f;
            return true;
        }

        // One frame: keeps waiting while scaled time is left, else runs on to the next yield.
        internal bool Step()
        {
            wait -= Time.deltaTime;
            return wait > 0f || MoveNext();
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
