// Stand-in for UnityEngine (not Unity's code): Component, Behaviour, Transform and RectTransform.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World, Self }

    public class Component : Object
    {
        internal GameObject owner;
        internal bool awoken;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        internal override string GetName() { return owner.name; }
        internal override void SetName(string value) { owner.name = value; }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public Component GetComponent(Type type) { return owner.GetComponent(type); }
        public T GetComponentInParent<T>() { return owner.GetComponentInParent<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return owner.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return owner.GetComponentsInChildren<T>(includeInactive); }
    }

    public class Behaviour : Component
    {
        internal bool enabledField = true, enabledState;

        public bool enabled
        {
            get { return enabledField; }
            set
            {
                if (enabledField == value) return;
                enabledField = value;
                Engine.RefreshBehaviour(this);
            }
        }
        public bool isActiveAndEnabled { get { return enabledField && !(owner is null) && owner.activeInHierarchy; } }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }
        public void SetParent(Transform parent) { SetParent(parent, true); }
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 world = position;
            if (!(parentTransform is null)) parentTransform.children.Remove(this);
            parentTransform = parent;
            if (!(parent is null)) parent.children.Add(this);
            if (worldPositionStays) position = world;
            Engine.Refresh(owner, true);
        }

        public Vector3 position
        {
            // World position is the parent's position plus the local offset; parent rotation and
            // scale are ignored here, unlike Unity.
            get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        /// <summary>
        /// relativeTo is ignored, so the move is always along world axes, where Unity turns a
        /// Space.Self move by the object's rotation.
        /// </summary>
        public void Translate(Vector3 translation, Space relativeTo) { position = position + translation; }
    }

    public class RectTransform : Transform { }
}
