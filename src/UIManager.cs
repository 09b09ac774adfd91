/*
 * Keeps the in-game HUD in step with two static events. Score changes rewrite the score and gem
 * labels, and game-state changes show exactly one of three panels. Start forces the running layout
 * whatever state the panels begin in.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
    public Text txt_Score;
    public Text txt_Gems;

    public GameObject panel_GameRunning;
    public GameObject panel_GamePaused;
    public GameObject panel_GameEnd;

    // --------------------------------
    // UNITY
    // --------------------------------
    void OnEnable()
    {
        // Subscribing here and unsubscribing in OnDisable ties the handlers to the enabled
        // lifetime, so no disabled or destroyed instance stays on the static events.
        GameManager.GameStateChangedEvent += OnGameStateChangedEvent;
        ScoreManager.ScoreChangedEvent += OnScoreChangedEvent;
    }

    void Start()
    {
        SetUIRunning();
    }

    void OnDisable()
    {
        GameManager.GameStateChangedEvent -= OnGameStateChangedEvent;
        ScoreManager.ScoreChangedEvent -= OnScoreChangedEvent;
    }

    void OnScoreChangedEvent(int score, int gems)
    {
        if (txt_Score != null)
            txt_Score.text = "Score: " + score;

        if (txt_Gems != null)
            txt_Gems.text = "" + gems;
    }

    void OnGameStateChangedEvent(GameState state)
    {
        // With no default branch, any other state value leaves the panels unchanged.
        switch (state)
        {
            case GameState.Running:
                SetUIRunning();
                break;

            case GameState.Paused:
                SetUIPaused();
                break;

            case GameState.End:
                SetUIEnd();
                break;
        }
    }

    void SetUIRunning()
    {
        TrySetActive(panel_GameRunning, true);
        TrySetActive(panel_GamePaused, false);
        TrySetActive(panel_GameEnd, false);
    }

    void SetUIPaused()
    {
        TrySetActive(panel_GameRunning, false);
        TrySetActive(panel_GamePaused, true);
        TrySetActive(panel_GameEnd, false);
    }

    void SetUIEnd()
    {
        TrySetActive(panel_GameRunning, false);
        TrySetActive(panel_GamePaused, false);
        TrySetActive(panel_GameEnd, true);
    }

    /// <summary>
    /// The null check lets any panel stay unassigned.
    /// </summary>
    void TrySetActive(GameObject go, bool active)
    {
        if (go != null)
            go.SetActive(active);
    }
}
