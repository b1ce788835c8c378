using UnityEngine;

/// <summary>
/// Stores one mandat house's index. It is -1 until SetMandatIndex is called or a value is set in
/// the Inspector.
/// </summary>
public class OriginalMandatsHousesIndexHolder : MonoBehaviour
{
    [SerializeField]
    private int MandatsHouseIndexHolder = -1;

    public void SetMandatIndex(int i)
    {
        MandatsHouseIndexHolder = i;
    }

    public int GetMandatIndex()
    {
        return MandatsHouseIndexHolder;
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
