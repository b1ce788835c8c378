/*
 * Starts one of four game modes from the main menu, each gated on the matching count in
 * MainMenuData. When the count is 0, only the info panel is shown. When it is positive, the info
 * panel is hidden, the activate list is switched on, every listed EMOpenCloseMotion is opened and
 * the deactivate list is switched off. All four public methods share the same serialized arrays
 * and panel and differ only in which MainMenuData count they read.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuActionStarter : MonoBehaviour
{
    /// <summary>
    /// All four starters share this list. An object listed both here and in
    /// GameStarterObjectsToDeactivate ends inactive, because the deactivate loop runs last.
    /// </summary>
    [SerializeField]
    private GameObject[] GameStarterObjectsToActivate;

    [SerializeField]
    private GameObject[] GameStarterObjectsToDeactivate;
    
    [SerializeField]
    private EMOpenCloseMotion[] GameStarterMotions;

    [SerializeField]
    private GameObject GameInfoPanel;

    //Vendeurs Home Action Starter
    public void VendeurActionStarter() 
    {
        // If either array, the motions array or the panel is unassigned, the call does nothing and
        // logs nothing. An empty array passes the check and simply skips its loop.
        if(GameStarterObjectsToActivate != null && GameStarterObjectsToDeactivate != null && GameInfoPanel != null && GameStarterMotions != null)
        {
        
            // Only a zero or a positive count is handled. A negative count, which
            // RemoveValueFromVendeurs can produce, matches neither branch and leaves the menu as
            // it is.
            if(MainMenuData.Instance.VendeursValue == 0)
            {
                GameInfoPanel.SetActive(true);
            }
            else if(MainMenuData.Instance.VendeursValue > 0)
            {
                // Hiding the panel here clears it if an earlier attempt with a count of 0 had
                // shown it.
                GameInfoPanel.SetActive(false);

                foreach(GameObject obj in GameStarterObjectsToActivate)
                {
                    obj.SetActive(true);
                }
                foreach(EMOpenCloseMotion motion in GameStarterMotions)
                {
                    // Passing true opens each motion; SimpleMotionsDisabler closes its own list by
                    // calling OpenClose(false).
                    motion.OpenClose(true);
                }
                foreach(GameObject obj in GameStarterObjectsToDeactivate)
                {
                    obj.SetActive(false);
                }

                
            }
        }


    }

    //Acheteurs Home Action Starter
    public void AcheteurActionStarter() 
    {
        if(GameStarterObjectsToActivate != null && GameStarterObjectsToDeactivate != null && GameInfoPanel != null && GameStarterMotions != null)
        {
        
            // Same flow as VendeurActionStarter, driven by AcheteursValue.
            if(MainMenuData.Instance.AcheteursValue == 0)
            {
                GameInfoPanel.SetActive(true);
            }
            else if(MainMenuData.Instance.AcheteursValue > 0)
            {
                GameInfoPanel.SetActive(false);
                foreach(GameObject obj in GameStarterObjectsToActivate)
                {
                    obj.SetActive(true);
                }
                foreach(EMOpenCloseMotion motion in GameStarterMotions)
                {
                    motion.OpenClose(true);
                }
                foreach(GameObject obj in GameStarterObjectsToDeactivate)
                {
                    obj.SetActive(false);
                }

                
            }
        }
    }


    //Mandats Home Action Starter
    public void MandatActionStarter() 
    {
        if(GameStarterObjectsToActivate != null && GameStarterObjectsToDeactivate != null && GameInfoPanel != null && GameStarterMotions != null)
        {
        
            // Same flow, driven by MandatsValue.
            if(MainMenuData.Instance.MandatsValue == 0)
            {
                GameInfoPanel.SetActive(true);
            }
            else if(MainMenuData.Instance.MandatsValue > 0)
            {
                GameInfoPanel.SetActive(false);
                foreach(GameObject obj in GameStarterObjectsToActivate)
                {
                    obj.SetActive(true);
                }
                foreach(EMOpenCloseMotion motion in GameStarterMotions)
                {
                    motion.OpenClose(true);
                }
                foreach(GameObject obj in GameStarterObjectsToDeactivate)
                {
                    obj.SetActive(false);
                }

                
            }
        }
    }

    //Compromis Home Action Starter
    public void CompromisActionStarter() 
    {
        if(GameStarterObjectsToActivate != null && GameStarterObjectsToDeactivate != null && GameInfoPanel != null && GameStarterMotions != null)
        {
        
            // Same flow, driven by CompromisValue.
            if(MainMenuData.Instance.CompromisValue == 0)
            {
                GameInfoPanel.SetActive(true);
            }
            else if(MainMenuData.Instance.CompromisValue > 0)
            {
                GameInfoPanel.SetActive(false);
                foreach(GameObject obj in GameStarterObjectsToActivate)
                {
                    obj.SetActive(true);
                }
                foreach(EMOpenCloseMotion motion in GameStarterMotions)
                {
                    motion.OpenClose(true);
                }
                foreach(GameObject obj in GameStarterObjectsToDeactivate)
                {
                    obj.SetActive(false);
                }

                
            }
        }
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
