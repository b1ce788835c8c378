// Stand-in for the EMOpenCloseMotion asset: it keeps whether its panel is open and animates nothing.
using UnityEngine;

public class EMOpenCloseMotion : MonoBehaviour
{
    public bool IsOpen { get; private set; }

    public void Open(bool value)
    {
        IsOpen = true;
    }

    public void Close(bool value)
    {
        IsOpen = false;
    }

    public void OpenClose(bool open)
    {
        IsOpen = open;
    }
}
