// Stand-in for the NGUI toolkit (outside code that no registry serves): the widgets the game's
// scripts read and set, each a component; plain.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UISprite : MonoBehaviour
{
    public string spriteName;
}

public class UIButtonSound : MonoBehaviour
{
    public float volume = 1;
}

public class UISlider : MonoBehaviour
{
    public float sliderValue;
}

public class TweenScale : MonoBehaviour
{
}
