using UnityEngine;

/// <summary>
/// Starts a round when its scene starts and ends it when the ball meets an obstacle.
/// </summary>
public class GameLogic : MonoBehaviour
{
    private void Start()
    {
        TheGame.Instance.CurrentState = GameState.Playing;
    }

    public void HandGameOver()
    {
        TheGame.Instance.CurrentState = GameState.GameOver;
    }
}
