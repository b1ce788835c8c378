using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds serialized references to the Vendeurs, Acheteurs and Mandats panels. Start and Update are
/// empty.
/// </summary>
public class CheckMainMenuDataValues : MonoBehaviour
{
    [SerializeField]
    private GameObject VendeursPanel;

    [SerializeField]
    private GameObject AcheteursPanel;

    [SerializeField]
    private GameObject MandatsPanel; 

    

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
