using UnityEngine;

/// <summary>
/// One per scene. Shows one screen at a time: screens is indexed by State, and a scene leaves the
/// screens it does not have empty.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager Instance;
    public GameObject[] screens = new GameObject[8];
    public State currentState;
    public GameObject GamePlayControllerGO;

    private void Awake()
    {
        GameManager.Instance = this;
    }

    //Start is called before the first frame update
    private void Start()
    {
        this.ShowScreen();
    }

    /// <summary>
    /// Sends Exit to the current screen and hides it, then shows the new one and sends it Init.
    /// </summary>
    public void ChangeState(State state)
    {
        GameObject screen = this.screens[(int)this.currentState];
        if ((UnityEngine.Object)screen != (UnityEngine.Object)null)
        {
            screen.SendMessage("Exit");
            screen.SetActive(false);
        }
        this.currentState = state;
        this.ShowScreen();
    }

    private void ShowScreen()
    {
        GameObject screen = this.screens[(int)this.currentState];
        screen.SetActive(true);
        screen.SendMessage("Init");
    }

    public enum State
    {
        MAIN_MENU,
        LEVEL_SELECTION,
        CHARACTER_SELECTION,
        COIN_STORE,
        HELP,
        BONUS,
        LOADING,
        GAMEPLAY,
    }
}
