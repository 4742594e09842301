// Stand-in for TextMeshPro (TMPro): a text field as plain data. Setting a new text prints it, as
// the player would show it.
using UnityEngine;

namespace TMPro
{
    public class TMP_FontAsset : Object { }

    public class TextMeshProUGUI : Behaviour
    {
        string _text = "";

        public TMP_FontAsset font;
        public float fontSize = 36;
        public float lineSpacing;
        public Color color = Color.white;

        public string text
        {
            get => _text;
            set
            {
                if (_text == value) return;
                _text = value;
                Player.Print("[text] " + name + ": " + value);
            }
        }
    }
}
