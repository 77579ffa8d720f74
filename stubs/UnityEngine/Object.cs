// Stands in for Unity's base types (Object, Component, Transform, Behaviour, HideInInspector):
// named objects, components on a GameObject, and a transform that holds position, scale and parent.
using System;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // Unity writes an object as "<name> (<full type name>)", e.g. "team_5 (UnityEngine.Sprite)".
        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        internal Transform parent;

        public Vector3 position { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        public void SetParent(Transform parent)
        {
            this.parent = parent;
        }
    }

    public class RectTransform : Transform
    {
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;

        public bool isActiveAndEnabled
        {
            get { return enabled && gameObject.activeInHierarchy; }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}
