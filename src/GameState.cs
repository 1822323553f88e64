/// <summary>
/// A round's state: Playing from GameLogic's Start, GameOver after HandGameOver.
/// </summary>
public enum GameState
{
    Playing,
    GameOver
}
