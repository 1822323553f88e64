using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests : SceneTest
{
    /// <summary>
    /// A scene with GameLogic and a ball at (5, 0, 0), plus an object where the ball is after five
    /// frames of 0.02 s (18 degrees on, 0.196 down); returns the ball.
    /// </summary>
    static GameObject LoadBallScene(string tagOnPath)
    {
        new GameObject("GameLogic").AddComponent<GameLogic>();
        GameObject onPath = new GameObject("OnPath");
        onPath.tag = tagOnPath;
        // This point lies on the ball's radius of 5 at 18 degrees: 5·cos 18° ≈ 4.755 for x and
        // 5·sin 18° ≈ 1.545 for z.
        onPath.transform.position = new Vector3(4.755f, -0.98f, 1.545f);
        GameObject ball = new GameObject("Ball");
        ball.transform.position = new Vector3(5f, 0f, 0f);
        ball.AddComponent<CharacterController>();
        ball.AddComponent<BallBehaviour>();
        return ball;
    }

    static void RunFrames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Host.RunFrame(0.02f);
        }
    }

    [Fact]
    public void BallOrbitsOnItsStartingRadiusAndFallsAtConstantSpeed()
    {
        GameObject ball = LoadBallScene("Untagged");
        ball.GetComponent<BallBehaviour>().moveSpeed = 90f;
        ball.GetComponent<BallBehaviour>().gravity = -2f;

        // Fifty frames of 0.02 s make one second. At 90 degrees a second the ball turns a quarter
        // of the way, from (5, 0, 0) to (0, y, 5), and falling 2 a second, y reaches -2.
        RunFrames(50);

        Vector3 position = ball.transform.position;
        Assert.Equal(0f, position.x, 3);
        Assert.Equal(-2f, position.y, 3);
        Assert.Equal(5f, position.z, 3);
        Assert.Equal(GameState.Playing, TheGame.Instance.CurrentState);
    }

    [Theory]
    [InlineData("Obstacle", GameState.GameOver, true)]
    [InlineData("Untagged", GameState.Playing, false)]
    public void OnlyAnObstacleEndsTheRoundAndThenTheBallStops(string tagOnPath, GameState state, bool stopped)
    {
        GameObject ball = LoadBallScene(tagOnPath);

        RunFrames(10);
        Vector3 before = ball.transform.position;
        // By frame 10 the ball has passed OnPath, and this frame shows whether it still moves.
        RunFrames(1);

        Assert.Equal(state, TheGame.Instance.CurrentState);
        Assert.Equal(stopped, before.Equals(ball.transform.position));
    }

    static void LoadInitScene(GameObject[] prefabs)
    {
        GameObject globalObjects = new GameObject("InitGlobalObject");
        // The object stays inactive while the prefab fields are set, because AddComponent on an
        // active object wakes at once. Reactivating it wakes InitGlobalObject with the fields in
        // place, as a scene load would.
        globalObjects.SetActive(false);
        InitGlobalObject init = globalObjects.AddComponent<InitGlobalObject>();
        init.audioManagerPrefab = prefabs[0];
        init.crossPlatformPrefab = prefabs[1];
        init.leanLocalizationPrefab = prefabs[2];
        globalObjects.SetActive(true);
    }

    [Fact]
    public void GlobalObjectsAreMadeOnceAndKeptAcrossSceneLoads()
    {
        GameObject[] prefabs =
        {
            Host.CreatePrefab("AudioManager"), Host.CreatePrefab("CrossPlatform"), Host.CreatePrefab("LeanLocalization")
        };
        // This component is not woken here, because the prefab is outside the scene.
        prefabs[1].AddComponent<CrossPlatform>();

        LoadInitScene(prefabs);
        CrossPlatform kept = CrossPlatform.Instance;
        SceneManager.LoadScene("Game");
        // Only InitGlobalObject is dropped. The three objects it made were kept through
        // DontDestroyOnLoad and carry the prefabs' names.
        Assert.Equal(new[] { "AudioManager", "CrossPlatform", "LeanLocalization" }, Host.Scene.Select(o => o.name));
        LoadInitScene(prefabs);

        Assert.Equal(new[] { "AudioManager", "CrossPlatform", "LeanLocalization", "InitGlobalObject" },
            Host.Scene.Select(o => o.name));
        // The second InitGlobalObject made no new copies, and CrossPlatform.Instance is still the
        // first one.
        Assert.Same(kept, CrossPlatform.Instance);
        Assert.Same(kept, GameObject.Find("CrossPlatform").GetComponent<CrossPlatform>());
    }

    [Fact]
    public void EachSPressCapturesTheNextScreenshotAcrossSceneLoads()
    {
        new GameObject("ScreenShot").AddComponent<TakeScreenShot>();

        string[] lines = Output(() =>
        {
            Host.PressKey(KeyCode.S);
            Host.RunFrame(0.02f);
            SceneManager.LoadScene("Game");
            Host.RunFrame(0.02f);
            Host.PressKey(KeyCode.S);
            Host.RunFrame(0.02f);
        });

        // The second press still prints after LoadScene, and its number goes on to 2, so the
        // screenshot object and its count outlive the scene load.
        Assert.Equal(new[] { "/Users/player/Desktop/screenshot1.png", "/Users/player/Desktop/screenshot2.png" }, lines);
        // The file exists because Application.CaptureScreenshot here writes one.
        Assert.True(File.Exists(lines[1]));
    }
}
