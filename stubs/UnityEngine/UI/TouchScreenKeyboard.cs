// Part of the headless stand-in for the Unity engine: TouchScreenKeyboard, the on-screen keyboard of a touch device.
// None shows headless: an opened keyboard keeps the text it was given.
namespace UnityEngine
{
    public enum TouchScreenKeyboardType { Default = 0 }

    public class TouchScreenKeyboard
    {
        public string text { get; set; }

        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder)
        {
            return new TouchScreenKeyboard { text = text };
        }
    }
}
