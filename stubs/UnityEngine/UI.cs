// Stand-in for UnityEngine.UI (not Unity's code): Graphic, Text, Image, Selectable and Button as plain state holders.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
        public Image image { get; set; }
        public bool IsActive() { return isActiveAndEnabled; }
    }

    public class Button : Selectable { }
}
