using UnityEngine;

public class SimpleMotionsDisabler : MonoBehaviour
{
    [SerializeField]
    private EMOpenCloseMotion[] Motions;

    /// <summary>
    /// Calls OpenClose(false) on every listed motion. A null element throws and skips the remaining
    /// motions.
    /// </summary>
    public void OnClick()
    {
        foreach(EMOpenCloseMotion motion in Motions)
            motion.OpenClose(false);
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
