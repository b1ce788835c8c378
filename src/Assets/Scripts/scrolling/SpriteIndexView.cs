/*
 * Holds one integer index and, on SetCurrentElementIndex, passes it to ScrollRectSnap_CS as the
 * entry to remove or report next.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class SpriteIndexView : MonoBehaviour
{

    [SerializeField]
    private int Index;


    // Use this for initialization
    void Start()
    {



    }
    public SpriteIndexView()
    {
        Index = 0;

    }
    public void SetIndex(int i)
    {

        Index = i;
    }
    public int GetIndex()
    {
        return Index;
    }
    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Only the seller list is targeted; the other scroll classes keep their own indices.
    /// </summary>
    public void SetCurrentElementIndex()
    {

        ScrollRectSnap_CS.SetToRemoveElementIndex(Index);
    }
}
