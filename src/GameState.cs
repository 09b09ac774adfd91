/// <summary>
/// Game states that UIManager maps to its running, paused and end panels.
/// </summary>
public enum GameState
{
    Running, Paused, End
}
