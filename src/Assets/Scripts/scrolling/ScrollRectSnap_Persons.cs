/*
 * Keeps the buyer persons list, shown in groups of two and saved under the PERSONS_ keys. Its
 * static m_ElementList is shared with the static helpers that select and report an entry. The add
 * and remove methods rebuild all groups through ResetContent and then save. Start creates the
 * lists, and SetAcheteurPersonsList then restores saved entries or shows an empty panel. Saved
 * entries are identified by the value from each button's OriginalAcheteurPersonsIndexHolder.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

using System;

public class ScrollRectSnap_Persons : MonoBehaviour
{
    public RectTransform panel;
    public float xPos;
    public List<GameObject> bttn;
    [SerializeField]
    private GameObject[] SourceButtons;
    [SerializeField]
    private GameObject GroupViewPrefab;
    [SerializeField]
    private ScrollRectSnap_Mandate Mandate;
    private int m_numberOfElements;
    /// <summary>
    /// Static, so shared by all instances of this class and separate from the house lists of the
    /// other scroll classes.
    /// </summary>
    public static List<ScrollElement> m_ElementList = null;
    private static int m_indexToRemove;
    private static int m_selectedIndex;
    private static List<ScrollElement> m_readyElementList;
    /// <summary>
    /// Next SourceButtons position for AddNew and AddFourNew; restored from PERSONS_INDEX.
    /// </summary>
    private int m_personsIndex;
    // Use this for initialization
    void Start()

    {
        panel.GetComponent<RectTransform>().anchoredPosition = new Vector2(xPos, panel.GetComponent<RectTransform>().anchoredPosition.y);
        // The lists must exist before SetAcheteurPersonsList or any add method runs.
        m_ElementList = new List<ScrollElement>();
        m_readyElementList = new List<ScrollElement>();

    }
    public void SetAcheteurPersonsList()
    {

        // FIRST_TIME_PERSONS is written by SaveToPlayerPrefs, so any earlier save switches this to
        // loading.
        if (PlayerPrefs.HasKey("FIRST_TIME_PERSONS"))
        {

            LoadFromPlayerPrefs();
        }
        else
        {
            Debug.Log("Persons : " + m_ElementList.Count);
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
        // Pairs instead of fours: e.g. 5 entries give 5 / 2 = 2 full groups plus a remainder of 1,
        // so 3 groups, the last holding only entry 4.
        int remainingBttnsNum = m_ElementList.Count % 2;
        int numOfBttnGroups = m_ElementList.Count / 2;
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
                buttonGroup.GetComponent<RectTransform>().anchoredPosition = new Vector3(0f, -7.740021f, 0f);
            }
            else
            {
                // Each group after the first goes 375 units right of the one added before it.
                buttonGroup.GetComponent<RectTransform>().anchoredPosition = new Vector3(bttn[bttn.Count - 1].GetComponent<RectTransform>().anchoredPosition.x + 375f, bttn[bttn.Count - 1].GetComponent<RectTransform>().anchoredPosition.y);

            }
            buttonGroup.transform.localScale = new Vector3(1.125f, 1.125f, 1.125f);



            buttonGroup.name = "Group" + i;
            if (i == numOfBttnGroups - 1)
            {
                //fill in the rest leftover buttons
                List<GameObject> list = new List<GameObject>();
                List<int> indices = new List<int>();

                // An even count gives a full pair in the last group, not an empty one.
                for (int j = 0; j < ((remainingBttnsNum != 0) ? remainingBttnsNum : 2); j++)
                {
                    list.Add(m_ElementList[i * 2 + j].Button);
                    indices.Add(((i * 2) + j));
                }


                buttonGroup.GetComponent<ScrollElementGroupView>().SetContent(list, indices);
                Debug.LogError("BOO_YA!");

            }
            else
            {
                // Full groups get two consecutive entries and their positions in m_ElementList.
                buttonGroup.GetComponent<ScrollElementGroupView>().SetContent(
                new List<GameObject>()
                {
                    m_ElementList[i * 2].Button ,
                    m_ElementList[i * 2 + 1].Button,
                },
                new List<int>()

                {
                    i * 2,
                    i * 2 + 1


                });
            }

            buttonGroup.SetActive(true);
            bttn.Add(buttonGroup);


            // Width is 370 per group, e.g. 3 groups give 1110, set on each pass; an empty list
            // leaves the width unchanged.
            panel.GetComponent<RectTransform>().sizeDelta = new Vector2(numOfBttnGroups * 370, panel.GetComponent<RectTransform>().sizeDelta.y);



        }
    }
    // Update is called once per frame
    void Update()
    {






    }
    private void LoadFromPlayerPrefs()
    {
        // Resetting first means a missing PERSONS_INDEX yields an empty list, index 0 and no
        // rebuild.
        m_personsIndex = 0;
        m_ElementList = new List<ScrollElement>();
        if (PlayerPrefs.HasKey("PERSONS_INDEX"))
        {


            m_personsIndex = PlayerPrefs.GetInt("PERSONS_INDEX");
            Debug.LogError("loaded PERSONS INDEX: " + m_personsIndex);
            int numButtons = PlayerPrefs.GetInt("PERSONS_COUNT");
            List<int> Indices = new List<int>();
            for (int i = 0; i < numButtons; i++)
            {
                // Missing element keys are skipped, so fewer entries than PERSONS_COUNT may come
                // back.
                if (PlayerPrefs.HasKey("PERSONS_ELEMENT_" + i))
                {
                    Indices.Add(PlayerPrefs.GetInt("PERSONS_ELEMENT_" + i));

                }

            }
            foreach (var index in Indices)
            {

                // Each stored value must be a valid SourceButtons position; entries are renumbered
                // by list position.
                m_ElementList.Add(new ScrollElement(null, m_ElementList.Count, SourceButtons[index]));
            }

            ResetContent();

        }
    }
    public void SaveToPlayerPrefs()
    {
        PlayerPrefs.DeleteKey("PERSONS_INDEX");
        // Up to 100 old element keys are removed first so a shorter list leaves no stale entries
        // behind.
        for (int i = 0; i < 100; i++)
        {

            PlayerPrefs.DeleteKey("PERSONS_ELEMENT_" + i);

        }
        PlayerPrefs.SetInt("FIRST_TIME_PERSONS", 1);
        PlayerPrefs.SetInt("PERSONS_INDEX", m_personsIndex);
        Debug.LogError("SAVED PERSONS INDEX: " + m_personsIndex);
        Debug.LogError("PERSONS INDEX: " + m_personsIndex);
        List<int> Indices = new List<int>();
        PlayerPrefs.SetInt("PERSONS_COUNT", m_ElementList.Count);
        for (int i = 0; i < m_ElementList.Count; i++)
        {

            // Every listed button needs an OriginalAcheteurPersonsIndexHolder; that value, not the
            // list position, is what gets stored.
            Indices.Add(m_ElementList[i].Button.GetComponent<OriginalAcheteurPersonsIndexHolder>().GetAcheteurIndex());
            Debug.LogError("saved persons index: " + Indices[i]);
            PlayerPrefs.SetInt("PERSONS_ELEMENT_" + i, Indices[i]);

        }
    }
    /// <summary>
    /// Adds one person in SourceButtons order, or logs an error once all are used; the list is
    /// saved in both cases.
    /// </summary>
    public void AddNew()
    {
        for (int i = 1; i <= 1; i++)
        {


            if (m_personsIndex < SourceButtons.Length)
            {
                m_ElementList.Add(new ScrollElement(null, m_ElementList.Count, SourceButtons[m_personsIndex]));
                ResetContent();
                m_personsIndex++;
            }
            else
            {
                Debug.LogError("no persons remaining!");
            }
        }
        SaveToPlayerPrefs();

    }
    /// <summary>
    /// Adds up to four persons, rebuilding after each, so only some are added when fewer than four
    /// remain.
    /// </summary>
    public void AddFourNew()
    {
        for (int i = 1; i <= 4; i++)
        {


            if (m_personsIndex < SourceButtons.Length)
            {
                m_ElementList.Add(new ScrollElement(null, m_ElementList.Count, SourceButtons[m_personsIndex]));
                ResetContent();
                m_personsIndex++;
            }
            else
            {
                Debug.LogError("no houses remaining!");
            }
        }
        SaveToPlayerPrefs();

    }

    /// <summary>
    /// Uses the index from SetToRemoveAcheteurElementIndex; out-of-range values change nothing, but
    /// the list is still saved.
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
    public static void SetToRemoveAcheteurElementIndex(int index)
    {
        m_indexToRemove = index;
        Debug.LogError("acheteur index to remove: " + index);

    }
    /// <summary>
    /// Needs a valid m_indexToRemove, as it indexes the list directly.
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
    /// Rebuilds the groups only; the list and saved data are unchanged.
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
