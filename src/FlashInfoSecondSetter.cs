using UnityEngine;

public class FlashInfoSecondSetter : MonoBehaviour
{

    /// <summary>
    /// Stores 0 under ENABLE, which FlashInfoEnabler reads as hide.
    /// </summary>
    public void Deactivate()
    {
        PlayerPrefs.SetInt("ENABLE", 0);
    }

}
