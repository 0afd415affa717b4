/*
 * Runs the hand-wash step. It sets hand skin 4, resets GameManager.washingTableSequence to 0 and
 * enables only the table item for the current step. EnableNextItem reads the sequence again each
 * time it is called. After four steps, the next button appears and leads to the decoration panel.
 */
using UnityEngine;

public class HandWashPanel : BasePanel
{
    public GameObject[] screenItems;
    public GameObject[] tableItems;
    public GameObject nextButton;
    private string currentGirl;
    public UITexture hand;
    public GameObject progressBar;

    // Use this for initialization
    void Start()
    {
        
        GoogleAnalytics.LogScreenView("Hand Wash Screen");
        Resources.UnloadUnusedAssets();
        // Skin 4 is the default. Storing its name lets later screens load the matching hand and
        // finger art.
        hand.mainTexture = Resources.Load<Texture>("PedicureHands/" + 4);
        GameManager.Instance.handimagename = hand.mainTexture.name ;
        GameManager.Instance.washingTableSequence = 0;
        EnableNextItem();
    }
    
    public void characterSelection(GameObject button)
    {
        SoundManager.Instance.PlayButton2Sound();
        int nextSkin = int.Parse(button.GetComponent<UITexture>().mainTexture.name);
        nextSkin++;
        if (nextSkin > 4)
        {
            nextSkin = 1;
        }
        hand.mainTexture = Resources.Load<Texture>("PedicureHands/" + button.GetComponent<UITexture>().mainTexture.name);

        button.GetComponent<UITexture>().mainTexture = Resources.Load<Texture>("PedicureSelectHandSkins/" + nextSkin);

        GameManager.Instance.handimagename = hand.mainTexture.name;
    }

    /// <summary>
    /// Resets the progress bar to 0 for the new item, then shows the screen object whose index is
    /// parsed from the button name.
    /// </summary>
    public void TableItemListner(string name)
    {
        progressBar.SetActive(true);
        progressBar.GetComponent<UIProgressBar>().value = 0;
        SoundManager.Instance.PlayButton2Sound();
        int index = int.Parse(name);
        screenItems[index].SetActive(true);
    }

    public void NextButton()
    {
        SoundManager.Instance.PlayButtonSound();
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.HandDecorationPanel);
    }

    public void EnableNextItem()
    {
        EnableItem(GameManager.Instance.washingTableSequence);
    }

    /// <summary>
    /// The argument is always washingTableSequence, and values 0 to 3 pick one item. At 4 every
    /// step is done, so the last button and its pulse tween stop and the next button shows.
    /// Otherwise all buttons are disabled and only the item at that index is enabled with its
    /// tween.
    /// </summary>
    private void EnableItem(int itemIndexToOn)
    {
        if (GameManager.Instance.washingTableSequence == 4)
        {
            tableItems[3].GetComponent<UIButton>().isEnabled = false;
            tableItems[3].transform.parent.gameObject.GetComponent<TweenScale>().enabled = false;
            nextButton.SetActive(true);
        }
        else
        {
            foreach(GameObject item in tableItems)
            {
                item.GetComponent<UIButton>().isEnabled = false;
                item.transform.parent.gameObject.GetComponent<TweenScale>().enabled = false;
            }
        tableItems[itemIndexToOn].GetComponent<UIButton>().isEnabled = true;
        tableItems[itemIndexToOn].transform.parent.gameObject.GetComponent<TweenScale>().enabled = true;
        }
    }
}
