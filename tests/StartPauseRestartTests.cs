// Start, pause and restart (StartGameOverlay, PauseMenu, EnableOverlay, RestartLevel) in
// "Scene 2 - Game" as the example builds it.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class StartPauseRestartTests : SceneTest
{
    [Fact]
    public void StartHidesTheOverlayEscapeTogglesPauseAndRestartReloadsTheGame()
    {
        GameScene scene = new GameScene();
        Host.Frame(FrameTime);
        // Starting from a half-speed timeScale shows that the start button sets time back to 1
        // rather than keeping the earlier value.
        Time.timeScale = 0.5f;
        scene.startButton.Click();
        Assert.False(scene.overlay.activeSelf);
        Assert.Equal(1, Time.timeScale);

        Host.Press(KeyCode.Escape);
        Host.Frame(FrameTime);
        Assert.True(scene.pauseUI.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Host.Press(KeyCode.Escape);
        Host.Frame(FrameTime);
        Assert.False(scene.pauseUI.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.False(scene.restartButton.activeSelf);

        // Hiding the player is how these tests end a game; the restart button only appears after a
        // frame has run.
        scene.player.SetActive(false);
        Host.Frame(FrameTime);
        Assert.True(scene.restartButton.activeSelf);
        scene.restartButton.GetComponent<Button>().Click();
        Host.Frame(FrameTime);
        // A reload keeps the same scene name, so this only checks that the game scene is active
        // again afterwards.
        Assert.Equal(GameScene.Name, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void EscapeDoesNotPauseWhileTheStartOverlayShowsOrThePlayerIsHidden()
    {
        GameScene scene = new GameScene();
        // Escape is pressed while the start overlay is still up, before any start click.
        Host.Press(KeyCode.Escape);
        Host.Frame(FrameTime);
        Assert.False(scene.pauseUI.activeSelf);

        scene.startButton.Click();
        scene.player.SetActive(false);
        Host.Press(KeyCode.Escape);
        Host.Frame(FrameTime);
        Assert.False(scene.pauseUI.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RKeyReloadsTheEndedGameWithTimeFrozenAndEnableOverlayEscapeTogglesItsOverlay()
    {
        GameScene scene = new GameScene();
        EnableOverlay enable = Place<EnableOverlay>();
        Host.Frame(FrameTime);
        // Scans the nine cells, 0 to 8, and clicks at most three whose sprite is round.Face1;
        // after those clicks timeScale must be 0.
        foreach (int wrong in Enumerable.Range(0, 9).Where(i => scene.images[i].sprite == scene.round.Face1).Take(3))
        {
            scene.cells[wrong].Click();
        }
        Assert.Equal(0, Time.timeScale);
        // Both keys are pressed before a single frame, so R and Escape are handled in the same
        // update.
        Host.Press(KeyCode.R);
        Host.Press(KeyCode.Escape);
        Host.Frame(FrameTime);
        Assert.Equal(GameScene.Name, SceneManager.GetActiveScene().name);
        Assert.Null(GameObject.FindGameObjectWithTag("Player"));
        Assert.True(enable.Overlay.activeSelf);
    }
}
