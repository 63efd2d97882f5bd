// Replacement for the 2D Toolkit (tk2d) plug-in: the sprite, button, text mesh and animator members
// the game's scripts use. Nothing is drawn; each keeps the state a scene would show.
using System.Collections.Generic;
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
    /// <summary>The sprite names of the shared collection, in id order (the art is not shipped).</summary>
    static readonly List<string> collection = new List<string>();

    public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
    public int SortingOrder { get; set; }
    public Vector3 scale { get; set; } = new Vector3(1f, 1f, 1f);
    public int spriteId { get; private set; }

    public int GetSpriteIdByName(string name)
    {
        if (!collection.Contains(name)) collection.Add(name);
        return collection.IndexOf(name);
    }

    public void SetSprite(int newSpriteId) => spriteId = newSpriteId;
}

public class tk2dSprite : tk2dBaseSprite { }

/// <summary>A press (OnMouseUp) sends messageName to targetObject while the button is enabled.</summary>
public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";

    void OnMouseUp()
    {
        if (enabled && targetObject != null) targetObject.SendMessage(messageName);
    }
}

public class tk2dTextMesh : MonoBehaviour
{
    public string text { get; set; } = "";
    public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public bool Playing { get; private set; }
    public void Play() => Playing = true;
    public void Stop() => Playing = false;
}
