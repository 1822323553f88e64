/// <summary>
/// Holds the state of the game's round, read by the ball every frame.
/// </summary>
public class TheGame
{
    private static TheGame sInstance = null;

    public static TheGame Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new TheGame();
            }
            return sInstance;
        }
    }

    public GameState CurrentState { get; set; }
}
