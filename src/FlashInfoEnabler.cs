/*
 * Shows or hides FlashInfoObject from the stored ENABLE flag: 1 shows it and 0 hides it. A missing
 * key or any other value leaves the object as it is.
 */
using UnityEngine;

public class FlashInfoEnabler : MonoBehaviour
{

    [SerializeField] private GameObject FlashInfoObject;

    public void Activate()
    {
        if(PlayerPrefs.HasKey("ENABLE") && PlayerPrefs.GetInt("ENABLE") ==1)
        {
            FlashInfoObject.SetActive(true);
        }
        else if(PlayerPrefs.HasKey("ENABLE") && PlayerPrefs.GetInt("ENABLE") == 0)
        {
            FlashInfoObject.SetActive(false);
        }
    }

    void Start()
    {
    }
    void Update()
    {

    }
}
