/*
 * Stores, per generated scroll button, the data index of the element it shows, in separate slots
 * for the seller, mandate and buyer lists. It passes that index on to the matching ScrollRectSnap
 * class. Each slot holds -1 until its Hold method runs, which ScrollElementGroupView.SetContent
 * does.
 */
using UnityEngine;

public class ButtonIndexHolder : MonoBehaviour
{
    private int m_currentIndex = -1;

    private int m_mandatIndex = -1;

    private int m_acheteursIndex = -1;

    public void HoldIndex(int index)
    {
        m_currentIndex = index;
    }

    public void SetStaticIndex()
    {
        ScrollRectSnap_CS.SetToRemoveElementIndex(m_currentIndex);
    }

    public void SetSelectedIndex()
    {
        // Takes no argument, so the selection is decided inside ScrollRectSnap_CS, not by the held
        // index.
        ScrollRectSnap_CS.SetSelectedElementIndex();
    }


    //NEGOCIS

    public void HoldMandatIndex(int index)
    {
        m_mandatIndex = index;
    }

    public void SetStaticMandatIndex()
    {
        ScrollRectSnap_Mandate.SetToRemoveElementIndex(m_mandatIndex);
    }

    public void SetSelectedMandatIndex()
    {
        ScrollRectSnap_Mandate.SetSelectedElementIndex();
    }

    //ACHETEURS
    public void HoldAcheteursIndex(int index)
    {
        m_acheteursIndex = index;
    }

    public void SetStaticAcheteursIndex()
    {
        ScrollRectSnap_Persons.SetToRemoveAcheteurElementIndex(m_acheteursIndex);
    }

    public void SetSelectedAcheteursIndex()
    {
        ScrollRectSnap_Persons.SetSelectedElementIndex();
    }
}
