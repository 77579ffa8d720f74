// Stands in for Unity's GameObject: a named object in the world with a transform, components and an
// active flag. Becoming active in the hierarchy wakes its behaviours; leaving it ends their coroutines.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            // As in Unity, asking for a RectTransform gives the object one in place of a Transform.
            transform = Array.IndexOf(components, typeof(RectTransform)) < 0 ? new Transform() : new RectTransform();
            transform.gameObject = this;
            FrameLoop.objects.Add(this);
            foreach (Type type in components.Where(type => type != typeof(RectTransform)))
            {
                AddComponent(type);
            }
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            FrameLoop.Refresh();
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            FrameLoop.Refresh();
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }
    }
}
