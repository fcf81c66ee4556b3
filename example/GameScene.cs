// What "Scene 2 - Game" holds, built as Unity builds a scene: its objects, their components and
// wired fields. The sprites and clips are blank placeholders named after the art they stand for.
using System;
using EZCameraShake;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every object is made in the constructor or in field initialisers, and each new GameObject adds
/// itself to the host's object list, so constructing this class is what fills the scene. Host.Frame
/// sends Awake and Start in the order the objects were added.
/// </summary>
public class GameScene
{
    public const string Name = "Scene 2 - Game";

    public readonly GameObject camera = new GameObject("Main Camera");
    /// <summary>
    /// The tag lets GameObject.FindGameObjectWithTag("Player") find this object while it is active.
    /// </summary>
    public readonly GameObject player = new GameObject("Player") { tag = "Player" };
    public readonly GameObject overlay = new GameObject("StartOverlay");
    public readonly GameObject pauseUI = new GameObject("PauseUI");
    public readonly GameObject restartButton = new GameObject("RestartButton");
    public readonly SwapFacesManager1 round = new GameObject("SwapFacesManager").AddComponent<SwapFacesManager1>();
    /// <summary>
    /// Index i holds cell i + 1, and Program's tap and Print both rely on that order.
    /// </summary>
    public readonly Image[] images = new Image[9];
    public readonly Button[] cells = new Button[9];
    public readonly Button startButton;

    public GameScene()
    {
        // The shaker's Awake runs on the first frame rather than here, so CameraShaker.Instance
        // points at this shaker only after a frame has run.
        camera.AddComponent<CameraShaker>();

        round.gameObject.AddComponent<SpriteRenderer>();
        round.Player = player;
        // Print shows a cell's sprite by name, so each placeholder needs a distinct name.
        round.Face1 = new Sprite { name = "Face1" };
        round.Face2 = new Sprite { name = "Face2" };
        round.Cross = new Sprite { name = "Cross" };
        round.Tick = new Sprite { name = "Tick" };
        round.Candy = new AudioClip { name = "Candy" };
        round.Monster = new AudioClip { name = "Monster" };
        // The order must match the cells: taps[i] is wired to the button named "Cell " + (i + 1).
        Action[] taps = { round.CheckButton1, round.CheckButton2, round.CheckButton3, round.CheckButton4, round.CheckButton5,
            round.CheckButton6, round.CheckButton7, round.CheckButton8, round.CheckButton9 };
        for (int i = 0; i < 9; i++)
        {
            GameObject cell = new GameObject("Cell " + (i + 1));
            images[i] = cell.AddComponent<Image>();
            cells[i] = cell.AddComponent<Button>();
            cells[i].onClick = taps[i];
        }
        // These are the same Image components as in images, so a sprite the manager sets on one
        // shows up in Print.
        round.imagem1 = images[0];
        round.imagem2 = images[1];
        round.imagem3 = images[2];
        round.imagem4 = images[3];
        round.imagem5 = images[4];
        round.imagem6 = images[5];
        round.imagem7 = images[6];
        round.imagem8 = images[7];
        round.imagem9 = images[8];
        // Each label sits on a root object of its own, holding only a Text.
        round.countText = Label("Score");
        round.lifeText = Label("Lives");
        round.finalScore = Label("FinalScore");
        round.highScoreText = Label("HighScore");
        round.ResetTimerText = Label("ShuffleTimer");
        round.EndEndGamerText = Label("RoundTimer");

        StartGameOverlay start = new GameObject("StartGameOverlay").AddComponent<StartGameOverlay>();
        start.Overlay = overlay;
        GameObject startButtonObject = new GameObject("StartButton");
        // With the overlay as its parent, the button is active in the hierarchy only while the
        // overlay is active.
        startButtonObject.transform.parent = overlay.transform;
        startButton = startButtonObject.AddComponent<Button>();
        startButton.onClick = start.Disable;

        // Both start hidden; Print reports their activeSelf.
        pauseUI.SetActive(false);
        PauseMenu pause = new GameObject("PauseMenu").AddComponent<PauseMenu>();
        pause.PauseUI = pauseUI;
        pause.Player = player;
        pause.StartGameOverlayCheck = overlay;

        restartButton.SetActive(false);
        RestartLevel restart = new GameObject("RestartLevel").AddComponent<RestartLevel>();
        restart.RestartButton = restartButton;
        restart.Player = player;
        // Only the GameObject is kept in a field, so Program finds this Button again with
        // GetComponent.
        restartButton.AddComponent<Button>().onClick = restart.RestartLevelButton;

        // Nothing refers to these objects; they take part only through the frame loop's messages.
        new GameObject("PlayerPrefsManager").AddComponent<PlayerPrefsManager>();
        new GameObject("MoneyManager").AddComponent<MoneyManagerNormalScript>();
        new GameObject("FPSDisplay").AddComponent<FPSDisplay>();
    }

    static Text Label(string name)
    {
        return new GameObject(name).AddComponent<Text>();
    }
}
