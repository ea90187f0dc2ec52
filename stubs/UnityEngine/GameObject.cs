// Stand-in for UnityEngine (not Unity's code): GameObject with components, activation and component queries.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, lcActive, template, destroying;
        readonly RectTransform rectTransform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            // Every object here starts with a RectTransform as its transform, whereas Unity gives
            // a new GameObject a plain Transform.
            rectTransform = new RectTransform();
            rectTransform.owner = this;
            components.Add(rectTransform);
            Engine.scene.Add(this);
            Engine.Refresh(this, false);
        }

        public Transform transform { get { return rectTransform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = rectTransform; !(t is null); t = t.parentTransform)
                    if (!t.owner.active) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Engine.Refresh(this, true);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        /// <summary>
        /// Only the requested type is added and RequireComponent is ignored, unlike Unity, which
        /// also adds the components a RequireComponent attribute names.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType, true);
            c.owner = this;
            components.Add(c);
            if (c is MonoBehaviour mb && !template) Engine.behaviours.Add(mb);
            Engine.Refresh(this, false);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T t) return t;
            return default(T);
        }
        public Component GetComponent(Type type)
        {
            foreach (var c in components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        /// <summary>
        /// The upward walk ignores whether objects are active, while Unity by default skips
        /// components on inactive GameObjects.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (Transform t = rectTransform; !(t is null); t = t.parentTransform)
                foreach (var c in t.owner.components) if (c is T found) return found;
            return default(T);
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            if (!activeInHierarchy && !includeInactive) return default(T);
            var list = new List<T>();
            Collect(this, list, true, includeInactive);
            return list.Count > 0 ? list[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            if (activeInHierarchy || includeInactive) Collect(this, list, false, includeInactive);
            return list.ToArray();
        }

        static bool Collect<T>(GameObject g, List<T> list, bool firstOnly, bool includeInactive)
        {
            if (!g.active && !includeInactive) return false;
            foreach (var c in g.components)
                if (c is T t) { list.Add(t); if (firstOnly) return true; }
            foreach (var child in g.rectTransform.children)
                if (Collect(child.owner, list, firstOnly, includeInactive)) return true;
            return false;
        }
    }
}
