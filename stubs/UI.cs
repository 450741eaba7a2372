// Stand-in for the game engine's UI (UnityEngine.UI), event system (UnityEngine.EventSystems) and
// scene management (UnityEngine.SceneManagement): state-only components that keep what the scripts
// set; nothing is laid out or drawn, so no pointer is ever over the UI. Not the engine's code.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
    }

    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class InputField : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Dropdown : Behaviour
    {
        public int value { get; set; }
    }

    public class Toggle : Behaviour
    {
        public bool isOn { get; set; }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        /// <summary>The enabled EventSystem in the scene.</summary>
        public static EventSystem current
        {
            get
            {
                foreach (var go in Host.objects)
                    if (go.activeInHierarchy)
                        foreach (var c in go.components)
                            if (c is EventSystem es && es.enabled && !es.gone) return es;
                return null;
            }
        }

        /// <summary>No UI is laid out on a screen here, so the pointer is never over it.</summary>
        public bool IsPointerOverGameObject() => false;
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Only named in a using: the game loads no scene by code.</summary>
    public static class SceneManager { }
}
