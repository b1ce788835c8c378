/*
 * Keeps the mandate list of house buttons, shown in groups of four and saved under the MANDAT_
 * keys. It is separate from the seller list in ScrollRectSnap_CS, which moves entries in here
 * through AddNewSpecific. The entries live in this class's own static m_ElementList, which the
 * static index and report helpers act on. Start creates the lists, and SetMandatHouseList then
 * restores saved entries or shows an empty panel. Each add or remove rebuilds the groups with
 * ResetContent and then saves.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

using System;

public class ScrollRectSnap_Mandate : MonoBehaviour
{
    public RectTransform panel;
    public float xPos;
    public List<GameObject> bttn;
    [SerializeField]
    private GameObject[] SourceButtons;
    [SerializeField]
    private GameObject GroupViewPrefab;
    /// <summary>
    /// Static, so shared by every instance of this class; it is a different list from the one of
    /// the same name in ScrollRectSnap_CS.
    /// </summary>
    public static List<ScrollElement> m_ElementList = null;
    private int m_numberOfElements;
    private static int m_indexToRemove;
    private static int m_selectedIndex;
    private static List<ScrollElement> m_readyElementList;
    /// <summary>
    /// Next SourceButtons position for AddNew; starts at 0, unlike the seller list, and
    /// AddNewSpecific does not move it.
    /// </summary>
    private int m_mandatHouseIndex;
    // Use this for initialization
    void Start()
    {
        panel.GetComponent<RectTransform>().anchoredPosition = new Vector2(xPos, panel.GetComponent<RectTransform>().anchoredPosition.y);
        // Must run before AddNewSpecific is called from the seller list, or m_ElementList is still
        // null.
        m_ElementList = new List<ScrollElement>();
        m_readyElementList = new List<ScrollElement>();

    }
    public void SetMandatHouseList()
    {

        // Without a saved mandate the list stays as Start left it (empty), so the rebuild below
        // creates no groups.
        if (PlayerPrefs.HasKey("FIRST_TIME_MANDAT"))
        {

            LoadFromPlayerPrefs();
        }
        else
        {
            Debug.Log("Mandat : " + m_ElementList.Count);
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
        // Same layout as the seller list: e.g. 5 entries make one full group and a last group
        // holding entry 4 only.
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
            if (i == 0)
            {
                // The first group is anchored at a fixed point; later ones sit 375 units right of
                // the previously added group.
                buttonGroup.GetComponent<RectTransform>().anchoredPosition = new Vector3(0f, -7.740021f, 0f);
            }
            else
            {
                buttonGroup.GetComponent<RectTransform>().anchoredPosition = new Vector3(bttn[bttn.Count - 1].GetComponent<RectTransform>().anchoredPosition.x + 375f, bttn[bttn.Count - 1].GetComponent<RectTransform>().anchoredPosition.y);

            }
            buttonGroup.transform.localScale = new Vector3(1.125f, 1.125f, 1.125f);



            buttonGroup.name = "Group" + i;
            if (i == numOfBttnGroups - 1)
            {
                //fill in the rest leftover buttons
                List<GameObject> list = new List<GameObject>();
                List<int> indices = new List<int>();

                // When the count divides by four, the last group still takes four entries rather
                // than none.
                for (int j = 0; j < ((remainingBttnsNum != 0) ? remainingBttnsNum : 4); j++)
                {
                    list.Add(m_ElementList[i * 4 + j].Button);
                    indices.Add(((i * 4) + j));
                }


                buttonGroup.GetComponent<ScrollElementGroupView>().SetContent(list, indices);
                Debug.LogError("BOO_YA!");

            }
            else
            {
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


            // Width of 370 per group, e.g. 2 groups give 740; with no groups the loop body never
            // runs and the width is left as it was.
            panel.GetComponent<RectTransform>().sizeDelta = new Vector2(numOfBttnGroups * 370, panel.GetComponent<RectTransform>().sizeDelta.y);



        }
    }
    // Update is called once per frame
    void Update()
    {







    }
    private void LoadFromPlayerPrefs()
    {
        m_mandatHouseIndex = 0;
        m_ElementList = new List<ScrollElement>();
        // m_mandatHouseIndex is reset to 0 first, so a missing MANDAT_INDEX means an empty list
        // and a fresh start for AddNew.
        if (PlayerPrefs.HasKey("MANDAT_INDEX"))
        {


            m_mandatHouseIndex = PlayerPrefs.GetInt("MANDAT_INDEX");
            int numButtons = PlayerPrefs.GetInt("MANDAT_COUNT");
            List<int> houseIndices = new List<int>();
            for (int i = 0; i < numButtons; i++)
            {
                // Absent element keys are skipped rather than read.
                if (PlayerPrefs.HasKey("MANDAT_ELEMENT_" + i))
                {
                    houseIndices.Add(PlayerPrefs.GetInt("MANDAT_ELEMENT_" + i));

                }

            }
            foreach (var index in houseIndices)
            {

                // Stored values must be valid positions in this class's SourceButtons.
                m_ElementList.Add(new ScrollElement(null, m_ElementList.Count, SourceButtons[index]));
            }

            ResetContent();

        }
    }
    public void SaveToPlayerPrefs()
    {
        // Clearing up to 100 old element keys keeps stale entries from a longer earlier list out;
        // MANDAT_INDEX and MANDAT_COUNT are simply overwritten below.
        for (int i = 0; i < 100; i++)
        {

            PlayerPrefs.DeleteKey("MANDAT_ELEMENT_" + i);

        }
        PlayerPrefs.SetInt("FIRST_TIME_MANDAT", 1);
        PlayerPrefs.SetInt("MANDAT_INDEX", m_mandatHouseIndex);
        PlayerPrefs.SetInt("MANDAT_COUNT", m_ElementList.Count);
        Debug.LogError("MANDAT INDEX: " + m_mandatHouseIndex);

        List<int> houseIndices = new List<int>();
        for (int i = 0; i < m_ElementList.Count; i++)
        {

            // Every listed button needs an OriginalIndexHolder, whose value LoadFromPlayerPrefs
            // maps back into SourceButtons.
            houseIndices.Add(m_ElementList[i].Button.GetComponent<OriginalIndexHolder>().GetOriginalIndex());
            Debug.LogError(houseIndices[houseIndices.Count - 1]);
            PlayerPrefs.SetInt("MANDAT_ELEMENT_" + i, houseIndices[i]);

        }




    }
    /// <summary>
    /// Adds up to two buttons in SourceButtons order, rebuilding after each; when the array is used
    /// up it logs an error, and it saves in every case.
    /// </summary>
    public void AddNew()
    {
        //add hous
        for (int i = 1; i <= 2; i++)
        {

            if (m_mandatHouseIndex < SourceButtons.Length)
            {
                m_ElementList.Add(new ScrollElement(null, m_ElementList.Count, SourceButtons[m_mandatHouseIndex]));
                ResetContent();
                m_mandatHouseIndex++;
            }
            else
            {
                Debug.LogError("no mandat houses remaining!");
            }

        }


        SaveToPlayerPrefs();

    }
    /// <summary>
    /// Appends the button at a given SourceButtons position without moving m_mandatHouseIndex; an
    /// out-of-range index adds nothing but still saves.
    /// </summary>
    public void AddNewSpecific(int index)
    {
        if (index >= 0 && index < SourceButtons.Length)
        {
            m_ElementList.Add(new ScrollElement(null, m_ElementList.Count, SourceButtons[index]));
            ResetContent();
        }


        SaveToPlayerPrefs();

    }
    /// <summary>
    /// Removes the entry at the index from SetToRemoveElementIndex if it is in range, then saves.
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
    /// <summary>
    /// In this class it behaves like RemoveSelected: the entry is only removed, not passed on
    /// anywhere.
    /// </summary>
    public void RemoveSelectedAndAddToMandate()
    {
        if (m_indexToRemove >= 0 && m_indexToRemove < m_ElementList.Count)
        {

            m_ElementList.RemoveAt(m_indexToRemove);
            ResetContent();

        }
        SaveToPlayerPrefs();
    }
    /// <summary>
    /// Sets the shared index used by this class's remove and report methods only.
    /// </summary>
    public static void SetToRemoveElementIndex(int index)
    {
        m_indexToRemove = index;
        Debug.LogError("mandat index to remove: " + index);
    }
    /// <summary>
    /// m_indexToRemove must be a valid position in the current list here.
    /// </summary>
    public static void SetSelectedElementIndex()
    {
        m_ElementList[m_indexToRemove].SetWasReported(true);
        Debug.LogError("reported index: " + m_indexToRemove);

    }
    public static bool SelectedElementWasReported()
    {
        Debug.LogError("SELECTED ELEMENT: " + m_indexToRemove + "WAS REPORTED: " + m_ElementList[m_indexToRemove].WasReported);
        return m_ElementList[m_indexToRemove].WasReported;
    }
    /// <summary>
    /// Rebuilds the groups without changing or saving the list.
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
