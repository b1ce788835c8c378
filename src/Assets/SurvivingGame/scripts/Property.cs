/*
 * Describes one home with a price, a room count and key factors, and shows a good or bad result
 * panel when chosen. Set records it as the static current property and evaluates it against the
 * current customer from Customer.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Property : MonoBehaviour
{
    [SerializeField]
    private string Name;

    [SerializeField]
    private string Description;

    [SerializeField]
    private int Price;

    [SerializeField]
    private int NrRooms;

    [SerializeField]
    private GameObject GoodPanel;

    [SerializeField]
    private GameObject BadPanel;

    [SerializeField]
    public List<Customer.KEY_FACTOR> KeyFactors = new List<Customer.KEY_FACTOR>();

    private static Property CurrentProperty;

    public string GetName()
    {
        return Name;
    }

    public string GetDescription()
    {
        return Description;
    }

    public int GetPrice()
    {
        return Price;
    }

    public int GetNrRooms()
    {
        return NrRooms;
    }

    public List<Customer.KEY_FACTOR> GetKeyFactors()
    {
        return KeyFactors;
    }

    public static void SetCurrentProperty(Property p)
    {
        if (p != null)
        {
            CurrentProperty = p;
        }
        else
        {
            Debug.LogError("Specified Property is null!");
        }
    }

    public static Property GetCurrentProperty()
    {
        return CurrentProperty;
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
        SetCurrentProperty(this);
        // Customer.Set must have been called earlier. With no current customer, GetCurrentCustomer
        // returns null and this line throws after CurrentProperty has already been set.
        if (Customer.GetCurrentCustomer().EvaluateProperty(this))
        {
            // Exactly one of the two panels is left active, so choosing another property replaces
            // the previous result.
            GoodPanel.SetActive(true);
            BadPanel.SetActive(false);
        }
        else
        {
            BadPanel.SetActive(true);
            GoodPanel.SetActive(false);
        }
    }
}
