/*
 * Each time this object is enabled or clicked, it runs the base class OnClick and then copies
 * extra text and sprite content into paired UI targets by array position.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdvancedQuizContentSetter : QuizContentSetter
{
   
    
    /// <summary>
    /// Slot i here gets the text of AditionalTextContents[i], so that array must be at least as
    /// long as this one; a null on either side skips the slot.
    /// </summary>
    [SerializeField]
    private Text[] AditionalTexts;
    [SerializeField]
    private Text[] AditionalTextContents;
    /// <summary>
    /// Images pair with AditionalSpriteContents in the same way, by position.
    /// </summary>
    [SerializeField]
    private Image[] AditionalImages;
    [SerializeField]
    private Sprite[] AditionalSpriteContents;



    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    
        public void OnEnable()
    {
        base.OnClick();
        for (int i = 0; i < AditionalTexts.Length; i++)
        {
            if (AditionalTextContents[i] != null && AditionalTexts[i] != null)
            {
                AditionalTexts[i].text = AditionalTextContents[i].text;
            }
        }
       
        for (int i = 0; i < AditionalImages.Length; i++)
        {
            if (AditionalImages[i] != null && AditionalSpriteContents[i] != null)
            {
                AditionalImages[i].sprite = AditionalSpriteContents[i];
            }
        }

    }
    public void OnClick()
    {
        OnEnable();
    }
    
}
