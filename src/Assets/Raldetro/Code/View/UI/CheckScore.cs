/*
 * After the inspector delay, shows one of two result panels based on the seller quiz score in
 * GameData and plays its open motion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CheckScore : MonoBehaviour
{
    [SerializeField]
    private GameObject ThreePointsPanel;

    [SerializeField]
    private EMOpenCloseMotion ThreePointsPanelMotion;

    [SerializeField]
    private GameObject LessThanThreePointsPanel;

    [SerializeField]
    private EMOpenCloseMotion LessThanThreePointsPanelMotion;

    [SerializeField]
    private float Delay;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void CheckPointsValue()
    {
        // Each call starts its own coroutine, so two calls run the check twice.
        StartCoroutine(ActivateCoroutine(Delay));
    }

    IEnumerator ActivateCoroutine(float seconds)
    {
        yield return new WaitForSeconds(seconds);

        // The score is read when the delay ends, not at the click. Scores below 3 get the lower
        // panel, and 3 or more get the other.
        if(GameData.Instance.VendeurQuizScore < 3)
        {
            LessThanThreePointsPanel.SetActive(true);
            LessThanThreePointsPanelMotion.OpenClose(true);
        }

        else if(GameData.Instance.VendeurQuizScore >= 3)
        {
            ThreePointsPanel.SetActive(true);
            ThreePointsPanelMotion.OpenClose(true);
        }
    }
}
