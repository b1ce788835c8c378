/*
 * When SetHouses is called, numbers each child's OriginalIndexHolder by the child's position under
 * this transform.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetOriginalHouseIndex : MonoBehaviour
{
    [SerializeField]
    private OriginalIndexHolder[] houses;


    void Awake()
    {

    }
    // Use this for initialization
    void Start()
    {



    }

    // Update is called once per frame
    void Update()
    {

    }
    public void SetHouses()
    {
        int size = transform.childCount;
        houses = new OriginalIndexHolder[size];
        // Indices follow child order, counting children without a holder too: if child 2 lacks
        // one, its slot stays null and child 3 still gets 3.
        for (int i = 0; i < size; i++)
        {
            if (transform.GetChild(i).GetComponent<OriginalIndexHolder>() != null)
            {
                houses[i] = transform.GetChild(i).GetComponent<OriginalIndexHolder>();
                houses[i].SetOriginalIndex(i);
            }

        }



    }
}
