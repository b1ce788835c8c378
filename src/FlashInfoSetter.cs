using UnityEngine;

public class FlashInfoSetter : MonoBehaviour
{
    /// <summary>
    /// Stores 1 under ENABLE, which FlashInfoEnabler reads as show.
    /// </summary>
    public void Activate()
    {
        PlayerPrefs.SetInt("ENABLE", 1);
    }
}
