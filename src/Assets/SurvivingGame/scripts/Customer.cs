/*
 * Describes one buyer with a price ceiling, a minimum room count and a list of wanted key factors,
 * and judges a Property against them. Calling Set makes this the static current customer, and
 * Property.Set later evaluates itself against that customer.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Customer : MonoBehaviour
{
    public enum KEY_FACTOR
    {
        ECOLE,
        TRANSPORT,
        ASCENSEUR,
        SHOPPING,
        DOUCHE,
        BAIGNOIRE,
        PARKING_CAVE,
        JARDIN
    };

    private static Customer CurrentCustomer;

    [SerializeField]
    private string Name;

    [SerializeField]
    private string Description;

    [SerializeField]
    private int MaxPrice;

    [SerializeField]
    private int MinNrRooms;

    [SerializeField]
    private int MinimumKeyFactorCount = 2;

    [SerializeField]
    private List<KEY_FACTOR> KeyFactors = new List<KEY_FACTOR>();

    public static void SetCurrentCustomer(Customer c)
    {
        if (c != null)
        {
            // A null argument leaves the previous current customer in place.
            CurrentCustomer = c;
        }
        else
        {
            Debug.LogError("Specified Customer is null!");
        }
    }

    public static Customer GetCurrentCustomer()
    {
        return CurrentCustomer;
    }

    public string GetName()
    {
        return Name;
    }

    public string GetDescription()
    {
        return Description;
    }

    public int GetMaxPrice()
    {
        return MaxPrice;
    }

    public int GetMinNrRooms()
    {
        return MinNrRooms;
    }

    public bool EvaluateProperty(Property p)
    {
        if (p == null)
        {
            Debug.LogError("Selected Property is null!");
            return false;
        }

        // Each entry of the property's list is checked, so duplicates count more than once.
        // Example: a customer wants ECOLE and JARDIN with MinimumKeyFactorCount 2, and a property
        // lists ECOLE, ECOLE and PARKING_CAVE. The count is 2, so the property passes if its price
        // is at most MaxPrice and its rooms are at least MinNrRooms, both bounds inclusive.
        int count = 0;
        foreach (var kf in p.GetKeyFactors())
        {
            if (KeyFactors.Contains(kf))
            {
                count++;
                Debug.LogError("count is " + count);
            }
        }

        return count >= MinimumKeyFactorCount && p.GetPrice() <= GetMaxPrice() && p.GetNrRooms() >= GetMinNrRooms();
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    public void Set()
    {
        SetCurrentCustomer(this);
    }
}
