using UnityEngine;

/// <summary>
/// Keeps one index on its GameObject. It is -1 until SetOriginalIndex is called or a value is set
/// in the Inspector.
/// </summary>
public class OriginalIndexHolder : MonoBehaviour
{
    [SerializeField]
    private int OriginalIndex = -1;

    public void SetOriginalIndex(int i)
    {
        OriginalIndex = i;
    }

    public int GetOriginalIndex()
    {
        return OriginalIndex;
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
