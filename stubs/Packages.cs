// Stand-in for the TextMeshPro and Cinemachine packages, written from this game's calls; not their code.
// A text prints what it shows when that changes; a virtual camera is a Behaviour that Engine prints on switching.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : Behaviour
    {
        string shown;

        public string text
        {
            get => shown;
            set
            {
                if (value != shown) Engine.Print("text: " + value);
                shown = value;
            }
        }
    }

    public class TextMeshProUGUI : TMP_Text { }
}

namespace Cinemachine
{
    public class CinemachineVirtualCamera : Behaviour { }
}
