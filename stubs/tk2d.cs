// Stand-in for 2D Toolkit (tk2d), which can't be had here: a sprite keeps only its color, and a
// button sends its message to its target when clicked while it is enabled. Nothing is drawn.
using UnityEngine;

public class tk2dSprite : Component
{
    public Color color = new Color(1, 1, 1, 1);
}

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;
    public object messageArgument;

    public void Click()
    {
        if (!enabled)
            print(name + " is not enabled");
        else
            targetObject.SendMessage(messageName, messageArgument);
    }
}
