using UnityEngine;

/// <summary>
/// Encapsulates the structure of a scroll rect element.
/// Holds the <code>Sprite</code>, the index and the <code>Button</code>.
/// </summary>
public class ScrollElement
{
    /// <summary>
    /// New elements start neither reported nor refused. The flags change only through their
    /// setters.
    /// </summary>
    public ScrollElement(Sprite s, int i, GameObject g)
    {
        Sprite = s;
        Index = i;
        Button = g;
        WasReported = false;
        WasRefused = false;
    }

    public Sprite Sprite { get; private set; }

    public int Index { get; private set; }

    public GameObject Button { get; private set; }

    public bool WasReported { get; private set; }

    public bool WasRefused { get; private set; }

    public void SetWasReported(bool reported)
    {
        WasReported = reported;
    }

    public void SetWasRefused(bool refused)
    {
        WasRefused = refused;
    }
}
