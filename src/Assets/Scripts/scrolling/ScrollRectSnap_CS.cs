/*
 * Builds and saves a horizontally scrolling list of house buttons for the seller side, laid out in
 * groups of four. The list lives in the static m_ElementList, so static helpers such as
 * SetToRemoveElementIndex can target an entry from other objects. Adding or removing entries
 * rebuilds every group object through ResetContent and then saves through SaveToPlayerPrefs. Start
 * must run before SetVendeurHouseList, which either restores the saved list or seeds the first
 * five source buttons. RemoveSelectedAndAddToMandate hands a removed entry over to the
 * ScrollRectSnap_Mandate list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

using System;

public class ScrollRectSnap_CS : MonoBehaviour
{
    public RectTransform panel;
    public float xPos;
    public List<GameObject> bttn;
    private float[] distance;
    private bool dragging = false;
    private int bttnDistance;
    
    private int minButtonNum;
    [SerializeField]
    private GameObject[] SourceButtons;
    [SerializeField]
    private GameObject GroupViewPrefab;
    [SerializeField]
    private ScrollRectSnap_Mandate Mandate;
    /// <summary>
    /// Static, so shared by all instances of this class; positions in it are the indices handed to
    /// each group view and the target of m_indexToRemove.
    /// </summary>
    public static List<ScrollElement> m_ElementList = null;
    private int m_numberOfElements;
    /// <summary>
    /// Position in m_ElementList chosen for removal or reporting, set through
    /// SetToRemoveElementIndex.
    /// </summary>
    private static int m_indexToRemove;
    private static int m_selectedIndex;
    private static List<ScrollElement> m_readyElementList;
    /// <summary>
    /// Next SourceButtons position used by AddNew; starts at 5 because a fresh list is seeded with
    /// buttons 0 to 4.
    /// </summary>
    private int m_houseIndex = 5;
    // Use this for initialization
    void Start()
    {
        panel.GetComponent<RectTransform>().anchoredPosition = new Vector2(xPos, panel.GetComponent<RectTransform>().anchoredPosition.y);
        // The lists are created here, so SetVendeurHouseList and the add methods must not run
        // before Start.
        m_ElementList = new List<ScrollElement>();
        m_readyElementList = new List<ScrollElement>();

    }
    public void SetVendeurHouseList()
    {

        // FIRST_TIME is written by SaveToPlayerPrefs, so after any save the stored list is used
        // instead of the seed.
        if (PlayerPrefs.HasKey("FIRST_TIME"))
        {

            LoadFromPlayerPrefs();
        }
        else
        {
            // Seeds buttons 0 to 4; m_houseIndex already sits at 5, so the next AddNew continues
            // with button 5.
            m_ElementList.Add(new ScrollElement(null, 0, SourceButtons[0]));
            for (int i = 1; i < 5; ++i)
            {
                m_ElementList.Add(new ScrollElement(null, i, SourceButtons[i]));


            }
            Debug.Log("Vendeurs: " + m_ElementList.Count);
            ResetContent();

        }

    }
    private void ResetContent()
    {
        //destroy existing bttns
        foreach (GameObject btn in bttn)
        {
            Destroy(btn);

        }
        bttn.Clear();
        // Groups of four: e.g. 10 entries give 10 / 4 = 2 full groups plus a remainder of 2, so 3
        // groups; an empty list yields no groups.
        int remainingBttnsNum = m_ElementList.Count % 4;
        int numOfBttnGroups = m_ElementList.Count / 4;
        if (remainingBttnsNum > 0)
        {
            numOfBttnGroups++;
        }


        for (int i = 0; i < numOfBttnGroups; i++)
        {
            GameObject buttonGroup = Instantiate<GameObject>(GroupViewPrefab);
            buttonGroup.transform.SetParent(panel.transform);
            // The first group sits at a fixed anchor; each later one is placed 375 units right of
            // the group added just before it, which relies on bttn being filled in order.
            if (i == 0)
            {
                buttonGroup.GetComponent<RectTransform>().anchoredPosition = new Vector3(0f, -7.740021f, 0f);
            }
            else
            {
                buttonGroup.GetComponent<RectTransform>().anchoredPosition = new Vector3(bttn[bttn.Count - 1].GetComponent<RectTransform>().anchoredPosition.x + 375f, bttn[bttn.Count - 1].GetComponent<RectTransform>().anchoredPosition.y);

            }
            buttonGroup.transform.localScale = new Vector3(1.125f, 1.125f, 1.125f);



            buttonGroup.name = "Group" + i;
            // The last group takes the remainder, or a full four when the count divides evenly;
            // with 10 entries group 2 gets entries 8 and 9.
            if (i == numOfBttnGroups - 1)
            {
                //fill in the rest leftover buttons
                List<GameObject> list = new List<GameObject>();
                List<int> indices = new List<int>();

                for (int j = 0; j < ((remainingBttnsNum != 0) ? remainingBttnsNum : 4); j++)
                {
                    list.Add(m_ElementList[i * 4 + j].Button);
                    indices.Add(((i * 4) + j));
                }


                buttonGroup.GetComponent<ScrollElementGroupView>().SetContent(list, indices);

            }
            else
            {
                // Full groups get four consecutive entries along with their positions in
                // m_ElementList.
                buttonGroup.GetComponent<ScrollElementGroupView>().SetContent(
                new List<GameObject>()
                {
                    m_ElementList[i * 4].Button ,
                    m_ElementList[i * 4 + 1].Button,
                    m_ElementList[i * 4 + 2].Button,
                    m_ElementList[i * 4 + 3].Button
                },
                new List<int>()
                {
                    i * 4,
                    i * 4 + 1,
                    i * 4 + 2,
                    i * 4 + 3

                });
            }

            buttonGroup.SetActive(true);
            bttn.Add(buttonGroup);


            // Panel width is 370 per group, e.g. 3 groups give 1110; it is set inside the loop, so
            // with zero groups the previous width is kept.
            panel.GetComponent<RectTransform>().sizeDelta = new Vector2(numOfBttnGroups * 370, panel.GetComponent<RectTransform>().sizeDelta.y);



        }
    }
    // Update is called once per frame
    void Update()
    {







    }
    private void LoadFromPlayerPrefs()
    {
        // If HOUSE_INDEX is missing, the list stays empty, m_houseIndex stays 0 and no groups are
        // rebuilt.
        m_houseIndex = 0;
        m_ElementList = new List<ScrollElement>();
        if (PlayerPrefs.HasKey("HOUSE_INDEX"))
        {


            m_houseIndex = PlayerPrefs.GetInt("HOUSE_INDEX");
            int numButtons = PlayerPrefs.GetInt("HOUSE_COUNT");
            List<int> houseIndices = new List<int>();
            for (int i = 0; i < numButtons; i++)
            {

                // Missing element keys are skipped, so the restored list can be shorter than
                // HOUSE_COUNT.
                if (PlayerPrefs.HasKey("HOUSE_ELEMENT_" + i))
                {

                    houseIndices.Add(PlayerPrefs.GetInt("HOUSE_ELEMENT_" + i));

                }

            }
            foreach (var index in houseIndices)
            {

                // Saved values are SourceButtons positions; each restored entry is numbered by its
                // place in the new list, 0, 1, 2 and so on.
                m_ElementList.Add(new ScrollElement(null, m_ElementList.Count, SourceButtons[index]));
            }

            ResetContent();

        }
    }
    public void SaveToPlayerPrefs()
    {
        PlayerPrefs.DeleteKey("HOUSE_INDEX");
        // Clears up to 100 old element keys so entries from a longer earlier list do not linger
        // after removals.
        for (int i = 0; i < 100; i++)
        {

            PlayerPrefs.DeleteKey("HOUSE_ELEMENT_" + i);

        }
        PlayerPrefs.SetInt("FIRST_TIME", 1);
        PlayerPrefs.SetInt("HOUSE_INDEX", m_houseIndex);
        PlayerPrefs.SetInt("HOUSE_COUNT", m_ElementList.Count);

        List<int> houseIndices = new List<int>();
        for (int i = 0; i < m_ElementList.Count; i++)
        {

            // Each listed button must carry an OriginalIndexHolder; its value is what
            // LoadFromPlayerPrefs later uses to index SourceButtons.
            houseIndices.Add(m_ElementList[i].Button.GetComponent<OriginalIndexHolder>().GetOriginalIndex());
            Debug.Log("Saved House Indice " + houseIndices[i]);
            PlayerPrefs.SetInt("HOUSE_ELEMENT_" + i, houseIndices[i]);

        }




    }
    public void ResetPlayerPrefs()
    {
        PlayerPrefs.DeleteAll();
    }
    /// <summary>
    /// Appends one source button per call and advances m_houseIndex; once it reaches
    /// SourceButtons.Length only an error is logged. The list is saved either way.
    /// </summary>
    public void AddNew()
    {
        //add hous
        for (int i = 1; i < 2; i++)
        {

            if (m_houseIndex < SourceButtons.Length)
            {
                m_ElementList.Add(new ScrollElement(null, m_ElementList.Count, SourceButtons[m_houseIndex]));
                ResetContent();
                m_houseIndex++;
            }
            else
            {
                Debug.LogError("no houses remaining!");
            }

        }
        SaveToPlayerPrefs();

    }
    /// <summary>
    /// Like AddNew but adds up to two buttons, rebuilding the groups after each.
    /// </summary>
    public void AddTwoNew()
    {
        //add hous
        for (int i = 1; i <= 2; i++)
        {

            if (m_houseIndex < SourceButtons.Length)
            {
                m_ElementList.Add(new ScrollElement(null, m_ElementList.Count, SourceButtons[m_houseIndex]));
                ResetContent();
                m_houseIndex++;
            }
            else
            {
                Debug.LogError("no houses remaining!");
            }

        }
        SaveToPlayerPrefs();

    }

    /// <summary>
    /// Acts on the index last given to SetToRemoveElementIndex; an out-of-range index leaves the
    /// list unchanged, but the list is still saved.
    /// </summary>
    public void RemoveSelected()
    {
        if (m_indexToRemove >= 0 && m_indexToRemove < m_ElementList.Count)
        {
            m_ElementList.RemoveAt(m_indexToRemove);
            ResetContent();

        }
        SaveToPlayerPrefs();
    }
    public void RemoveSelectedAndAddToMandate()
    {
        if (m_indexToRemove >= 0 && m_indexToRemove < m_ElementList.Count)
        {
            int index = 0;
            // Finds the removed button's position in SourceButtons by name; the last match wins,
            // and if none matches the index stays 0.
            for (int i = 0; i < SourceButtons.Length; ++i)
            {
                if (SourceButtons[i].name == m_ElementList[m_indexToRemove].Button.name)
                {
                    index = i;
                }
            }
            m_ElementList.RemoveAt(m_indexToRemove);
            ResetContent();
            //add to mandat and save elements in playerpefs
            if (Mandate != null)
            {
                // The index is looked up in the mandate's own SourceButtons, so both arrays must
                // list buttons in the same order for the same house to move over.
                Mandate.AddNewSpecific(index);
            }
            else
            {
            }

        }
        SaveToPlayerPrefs();
    }
    public static void SetToRemoveElementIndex(int index)
    {
        m_indexToRemove = index;
    }
    /// <summary>
    /// Marks the entry at m_indexToRemove as reported; that index must be valid for the current
    /// list.
    /// </summary>
    public static void SetSelectedElementIndex()
    {
        m_ElementList[m_indexToRemove].SetWasReported(true);
        Debug.Log("reported index: " + m_indexToRemove);

    }
    public static bool SelectedElementWasReported()
    {
        return m_ElementList[m_indexToRemove].WasReported;
    }
    /// <summary>
    /// Only rebuilds the groups; the list itself is not changed or saved.
    /// </summary>
    public void Report()
    {

        ResetContent();
    }
    private void SetContent(ScrollElementGroupView elem, List<GameObject> buttons, List<int> indices)
    {
        elem.SetContent(buttons, indices);
    }
}
