using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the image views of a scroll rect
/// </summary>
public class ScrollElementGroupView : MonoBehaviour
{
    /// <summary>
    /// What sprite represents a non active scroll rect element.
    /// </summary>
    [SerializeField]
    private Sprite DummySprite;

    /// <summary>
    /// The current index inside of the scrollrect.
    /// </summary>
    private int m_index;

    /// <summary>
    /// The Images of the scroll rect.
    /// </summary>
    [SerializeField]
    private Image[] ContentImages = new Image[4];

    [SerializeField]
    private Transform[] ContentTransforms = new Transform[4];

    [SerializeField]
    private List<GameObject> GeneratedButtons = new List<GameObject>();

    [SerializeField]
    private int[] ContentIndices = new int[4];

    //Adaption for Separation

    [SerializeField]
    private bool VendeurIndex;

    [SerializeField]
    private bool AcheteurIndex;

    [SerializeField]
    private bool MandatIndex;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Slot i gets a copy of buttons[i], and slots past buttons.Count get the dummy sprite and
    /// index -1. For example, 4 slots and 2 buttons fill slots 0 and 1 and leave slots 2 and 3 at
    /// -1. indices needs an entry for every filled slot.
    /// </summary>
    public void SetContent(List<GameObject> buttons, List<int> indices)
    {
        foreach(GameObject go in GeneratedButtons)
        {
            // Old copies are destroyed first so repeated calls do not stack buttons.
            Destroy(go);
        }
        GeneratedButtons.Clear();
        for (int i = 0; i < ContentImages.Length; ++i)
        {
            if (i < buttons.Count)
            {
                GameObject button = Instantiate(buttons[i]);
                // The copy is parented to the slot's parent and placed at the slot's world
                // position. SetParent keeps world scale, so the scale is reset to one.
                button.transform.SetParent(ContentTransforms[i].parent);
                button.GetComponent<RectTransform>().position = ContentTransforms[i].position;
                button.GetComponent<RectTransform>().localScale = Vector3.one;
                button.SetActive(true);
                GeneratedButtons.Add(button);
                ContentIndices[i] = indices[i];
                // The flags are independent, and any of them being set requires a
                // ButtonIndexHolder on the prefab.
                if(VendeurIndex == true)
                {
                    button.GetComponent<ButtonIndexHolder>().HoldIndex(indices[i]);

                }

                if(AcheteurIndex == true)
                {
                    button.GetComponent<ButtonIndexHolder>().HoldAcheteursIndex(indices[i]);
                }

                if(MandatIndex == true)
                {
                    button.GetComponent<ButtonIndexHolder>().HoldMandatIndex(indices[i]);
                }
            }
            else
            {
                // Only empty slots get the dummy sprite. Filled slots keep the image they already
                // had.
                ContentImages[i].sprite = DummySprite;
                ContentIndices[i] = -1;
            }
        }
    }

    public void AppendNewElement(int index, Sprite spr)
    {

    }

    public void SetElementIndex(int index)
    {
        m_index = index;
    }

}
