using System;
using UnityEngine;

/// <summary>
/// Holds the current game state and tells listeners when it is set.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static event Action<GameState> GameStateChangedEvent;

    public GameState gameState;

    // --------------------------------
    // PUBLIC METHODS
    // --------------------------------
    public void SetGameState(GameState state)
    {
        gameState = state;

        if (GameStateChangedEvent != null)
            GameStateChangedEvent(state);
    }
}
