/*
 * Each time this object is enabled, turns on every house in the list, but only while
 * MainMenuBoolsManager reports the seller button as clicked.
 */
using UnityEngine;

public class OnEnableSetHouseList : MonoBehaviour
{

    [SerializeField]
    private GameObject[] HouseList;

    private void OnEnable()
    {
        if (MainMenuBoolsManager.VendeurButtonIsClicked == true)
        {
            foreach (GameObject go in HouseList)
            {
                go.SetActive(true);
            }
        }
    }

}
