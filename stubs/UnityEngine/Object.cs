// Stand-in for UnityEngine (not Unity's code): Object with Unity's null semantics, Destroy and Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public string name { get { return GetName(); } set { SetName(value); } }
        internal virtual string GetName() { return objectName; }
        internal virtual void SetName(string value) { objectName = value; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null, bNull = b is null;
            if (aNull && bNull) return true;
            if (bNull) return a.destroyed;
            if (aNull) return b.destroyed;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        internal Object ShallowCopy() { return (Object)MemberwiseClone(); }

        public static void Destroy(Object obj) { Engine.Destroy(obj); }
        public static void Destroy(Object obj, float t) { Engine.DestroyLater(obj, t); }
        public static Object Instantiate(Object original) { return Cloner.Instantiate(original); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Instantiate(original); }
        /// <summary>
        /// Empty here, so the call has no effect, whereas Unity keeps the target alive across scene
        /// loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }
    }

    internal static class Cloner
    {
        const BindingFlags Fields = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static Object Instantiate(Object original)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            Dictionary<object, object> map;
            if (original is GameObject go) return CloneGameObject(go, out map);
            if (original is Component c) { CloneGameObject(c.gameObject, out map); return (Object)map[c]; }
            // Objects that are neither GameObjects nor components get a memberwise copy whose
            // reference fields stay shared with the original, whereas Unity clones them through
            // serialization.
            Object copy = original.ShallowCopy();
            copy.destroyed = false;
            copy.name = original.name + "(Clone)";
            return copy;
        }

        static GameObject CloneGameObject(GameObject original, out Dictionary<object, object> map)
        {
            map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject root;
            Engine.suspended++;
            try
            {
                root = CopyTree(original, null, map);
                root.name = original.name + "(Clone)";
                foreach (var kv in map)
                    if (kv.Key is Component src && !(src is Transform)) CopyFields(src, (Component)kv.Value, map);
            }
            finally { Engine.suspended--; }
            Engine.Refresh(root, true);
            return root;
        }

        static GameObject CopyTree(GameObject src, GameObject parent, Dictionary<object, object> map)
        {
            var g = new GameObject(src.name);
            g.active = src.active;
            map[src] = g;
            Transform st = src.transform, gt = g.transform;
            map[st] = gt;
            gt.localPosition = st.localPosition;
            gt.localScale = st.localScale;
            if (!(parent is null)) { gt.parentTransform = parent.transform; parent.transform.children.Add(gt); }
            foreach (var c in src.components.ToArray())
                if (!(c is Transform)) map[c] = g.AddComponent(c.GetType());
            foreach (var child in st.children.ToArray()) CopyTree(child.gameObject, g, map);
            return g;
        }

        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            if (src is Behaviour sb) ((Behaviour)dst).enabledField = sb.enabledField;
            for (Type t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                // Fields declared in this stub assembly are all copied, private or not, while
                // Unity copies only serialized fields.
                bool stub = t.Assembly == typeof(Object).Assembly;
                foreach (var f in t.GetFields(Fields))
                    if (stub || IsSerialized(f)) f.SetValue(dst, CloneValue(f.GetValue(src), map));
            }
        }

        static bool IsSerialized(FieldInfo f)
        {
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) return false;
            if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
            Type ft = f.FieldType;
            if (typeof(Delegate).IsAssignableFrom(ft) || ft.IsInterface) return false;
            if (ft.IsGenericType && ft.GetGenericTypeDefinition() != typeof(List<>)) return false;
            return true;
        }

        static object CloneValue(object v, Dictionary<object, object> map)
        {
            if (v == null) return null;
            if (map.TryGetValue(v, out object mapped)) return mapped;
            if (v is Array a && a.Rank == 1)
            {
                var b = (Array)a.Clone();
                if (!a.GetType().GetElementType().IsValueType)
                    for (int i = 0; i < b.Length; i++) b.SetValue(CloneValue(a.GetValue(i), map), i);
                return b;
            }
            Type t = v.GetType();
            if (t.IsGenericType)
            {
                Type def = t.GetGenericTypeDefinition();
                if (def == typeof(List<>))
                {
                    var list = (IList)Activator.CreateInstance(t);
                    foreach (object e in (IList)v) list.Add(CloneValue(e, map));
                    return list;
                }
                if (def == typeof(Dictionary<,>) || def == typeof(HashSet<>)) return Activator.CreateInstance(t, v);
            }
            // Any other reference, such as an instance of a [Serializable] class, is shared with
            // the source here, whereas Unity gives the clone its own copy.
            return v;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;
        public HeaderAttribute(string header) { this.header = header; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
}
