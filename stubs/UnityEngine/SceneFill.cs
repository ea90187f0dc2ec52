// Stand-in helper for UnityEngine (not Unity's code): fills unset public fields of game scripts as a scene would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class SceneFill
    {
        /// <summary>
        /// Unity has no such step: a public field left unset in a scene stays null to the script,
        /// while Fill gives each unset GameObject field a new child object, and each unset
        /// component field a new child component or the first match in this tree or the scene.
        /// </summary>
        public static void Fill(GameObject root)
        {
            var objects = new List<GameObject>();
            Engine.CollectTree(root, objects);
            var targets = new List<Component>();
            foreach (var g in objects)
                foreach (var c in g.components)
                    if (!IsStub(c.GetType())) targets.Add(c);

            foreach (var c in targets)
                for (Type t = c.GetType(); t != null && !IsStub(t); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public))
                    {
                        Type ft = f.FieldType;
                        if (f.IsInitOnly || !(f.GetValue(c) is null)) continue;
                        object value = null;
                        if (ft == typeof(GameObject)) value = MakeObjectField(c.gameObject, f.Name);
                        else if (!typeof(Component).IsAssignableFrom(ft) || ft.IsAbstract) continue;
                        else if (IsStub(ft)) value = MakeComponentField(c.gameObject, f.Name, ft);
                        else value = FindComponent(objects, ft) ?? FindComponent(Engine.scene, ft);
                        if (value != null) f.SetValue(c, value);
                    }
        }

        static bool IsStub(Type t) { return t.Assembly == typeof(Object).Assembly; }

        static GameObject NewChild(GameObject parent, string name)
        {
            var g = new GameObject(name);
            g.transform.SetParent(parent.transform, false);
            return g;
        }

        static GameObject MakeObjectField(GameObject owner, string name)
        {
            var g = NewChild(owner, name);
            g.AddComponent<Image>();
            g.AddComponent<Animator>();
            NewChild(g, name).AddComponent<Text>();
            return g;
        }

        static object MakeComponentField(GameObject owner, string name, Type type)
        {
            if (type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour)) return null;
            var g = NewChild(owner, name);
            if (typeof(Transform).IsAssignableFrom(type)) return g.transform;
            if (typeof(Button).IsAssignableFrom(type)) g.AddComponent<Image>();
            Component c = g.AddComponent(type);
            if (c is Selectable s && typeof(Button).IsAssignableFrom(type))
            {
                s.image = g.GetComponent<Image>();
                NewChild(g, name).AddComponent<Text>();
            }
            return c;
        }

        static Component FindComponent(List<GameObject> objects, Type type)
        {
            foreach (var g in objects)
                if (!g.destroyed)
                    foreach (var c in g.components)
                        if (type.IsInstanceOfType(c)) return c;
            return null;
        }
    }
}
