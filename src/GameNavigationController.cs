using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Stack of screens and popups. Each push puts a fresh copy of the state's template on top, so the
/// panel's Start runs on every push and reads what the caller stored before pushing.
/// </summary>
public class GameNavigationController : Singleton<GameNavigationController>
{
    public enum GameState
    {
        MainMenu,
        SelectionScene,
        HandWashPanel,
        HandDecorationPanel,
        playPanel,
        Store,
        WatchVideoPopUp,
        CongratzPopUp,
        TryLaterVideoPopUp,
        DailyBonusPopUp
    }

    // One template per state, in the enum's order.
    public GameObject[] panels;
    private List<GameObject> panelStack = new List<GameObject>();
    private List<GameState> stateStack = new List<GameState>();

    void Start()
    {
        PushPanel(GameState.MainMenu);
    }

    public void PushPanel(GameState state)
    {
        GameObject panel = Instantiate(panels[(int)state]);
        panel.name = panels[(int)state].name;
        panel.SetActive(true);
        panelStack.Add(panel);
        stateStack.Add(state);
    }

    public void PopMenu()
    {
        Destroy(panelStack[panelStack.Count - 1]);
        panelStack.RemoveAt(panelStack.Count - 1);
        stateStack.RemoveAt(stateStack.Count - 1);
    }

    /// <summary>
    /// Pops until the state's panel is on top; the first panel always stays.
    /// </summary>
    public void PopMenuToState(GameState state)
    {
        while (panelStack.Count > 1 && stateStack[stateStack.Count - 1] != state)
        {
            PopMenu();
        }
    }
}
