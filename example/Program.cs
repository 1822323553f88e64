// The start: does the host's part that Unity's player would do. It loads the game's scene, whose file
// is not in the repository, as that file would hold it, then runs one frame of 0.02 s for each line
// of standard input, pressing S in the frames whose line holds an s.
using System;
using System.Linq;
using UnityEngine;

if (args.Length > 0)
{
    Application.platform = Enum.Parse<RuntimePlatform>(args[0]);
}

// Unity loads a scene whole: every object is made, and its fields set, before any of them wakes.
GameObject dialog = new GameObject("ScreenADLoaddingDialog");
GameObject gameLogic = new GameObject("GameLogic");
GameObject ball = new GameObject("Ball");
GameObject obstacle = new GameObject("Obstacle");
GameObject screenShot = new GameObject("ScreenShot");
GameObject globalObjects = new GameObject("InitGlobalObject");
Host.Scene.ForEach(o => o.SetActive(false));

gameLogic.AddComponent<GameLogic>();
ball.transform.position = new Vector3(5f, 0f, 0f);
ball.AddComponent<CharacterController>();
ball.AddComponent<BallBehaviour>();
obstacle.tag = "Obstacle";
obstacle.transform.position = new Vector3(0f, -4.9f, 5f);
screenShot.AddComponent<TakeScreenShot>();
InitGlobalObject init = globalObjects.AddComponent<InitGlobalObject>();
init.audioManagerPrefab = Host.CreatePrefab("AudioManager");
init.crossPlatformPrefab = Host.CreatePrefab("CrossPlatform");
init.crossPlatformPrefab.AddComponent<CrossPlatform>();
init.leanLocalizationPrefab = Host.CreatePrefab("LeanLocalization");

Host.Scene.ToList().ForEach(o => o.SetActive(true));

int frame = 0;
string line;
while ((line = Console.ReadLine()) != null)
{
    if (line.Contains('s'))
    {
        Host.PressKey(KeyCode.S);
    }
    Host.RunFrame(0.02f);
    frame++;
    Console.WriteLine(frame + " " + ball.transform.position + " " + TheGame.Instance.CurrentState);
}
