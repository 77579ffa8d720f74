// Stands in for iTween, which no registry serves: ScaleTo waits "delay" seconds, moves the target's
// localScale to the "x", "y" and "z" given over "time" seconds of scaled frames, then calls
// "oncomplete" by name on "oncompletetarget" (default: the target).
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    private Hashtable args;

    private float elapsed;

    private bool moving;

    private Vector3 from;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hashtable = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hashtable[args[i]] = args[i + 1];
        }
        return hashtable;
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        target.AddComponent<iTween>().args = args;
    }

    private float Get(string key, float value)
    {
        return args.Contains(key) ? Convert.ToSingle(args[key]) : value;
    }

    private void Update()
    {
        elapsed += Time.deltaTime;
        float delay = Get("delay", 0f);
        if (elapsed < delay)
        {
            return;
        }
        if (!moving)
        {
            moving = true;
            from = transform.localScale;
        }
        float t = Math.Min(1f, (elapsed - delay) / Get("time", 1f));
        Vector3 to = new Vector3(Get("x", from.x), Get("y", from.y), Get("z", from.z));
        transform.localScale = new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
        if (t < 1f)
        {
            return;
        }
        enabled = false;
        if (args.Contains("oncomplete"))
        {
            GameObject target = args.Contains("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
            foreach (MonoBehaviour behaviour in target.GetComponents<MonoBehaviour>())
            {
                FrameLoop.Call(behaviour, (string)args["oncomplete"]);
            }
        }
    }
}
