using UnityEngine;

/// <summary>
/// Stores one acheteur person's index, where -1 means unset. The field is serialized, so a value
/// set in the Inspector replaces the -1 default.
/// </summary>
public class OriginalAcheteurPersonsIndexHolder : MonoBehaviour
{
    [SerializeField]
    private int AcheteursPersonsIndexHolder = -1;

    public void SetAcheteursIndex(int i)
    {
        AcheteursPersonsIndexHolder = i;
    }

    public int GetAcheteurIndex()
    {
        return AcheteursPersonsIndexHolder;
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
