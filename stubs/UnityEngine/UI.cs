// Stand-in for Unity's UI classes (UnityEngine.UI): a button that host/ taps, a text and an input
// field. Nothing is drawn; host/ prints what they show.
using System;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        Action calls = delegate { };

        public void AddListener(Action call)
        {
            calls += call;
        }

        public void Invoke()
        {
            calls();
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public readonly Events.UnityEvent onClick = new Events.UnityEvent();
    }

    public class Text : Component
    {
        public string text = "";
    }

    /// <summary>What is set as the field's text shows in its child Text, as in Unity.</summary>
    public class InputField : Component
    {
        string value = "";

        public string text
        {
            get { return value; }
            set
            {
                this.value = value;
                GetComponentInChildren<Text>().text = value;
            }
        }
    }
}
