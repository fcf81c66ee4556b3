// The grid round (SwapFacesManager1), played through the cells' buttons as a player taps them.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Plays the grid round through its nine cell buttons and reads which cells show the right face
/// (Face2) from scene.images, where index r*3+c is row r, column c. Each test builds a GameScene
/// and runs one frame so the round lays out its grid. It then taps cells and advances time,
/// asserting on labels, sprites, clips played, the camera's position, the player object and saved
/// prefs. Immediate effects are checked right after a click, and the camera shake only after a
/// frame.
/// </summary>
public class GridRoundTests : SceneTest
{
    /// <summary>
    /// The index (0 to 2) of the one right face in each row, or in each column.
    /// </summary>
    static int[] RightFaces(GameScene scene, bool rows)
    {
        return Enumerable.Range(0, 3).Select(group =>
        {
            // For rows, group g covers indices g*3 to g*3+2; for columns, g, g+3 and g+6. For
            // example, if column 1 holds Face2 only at index 7, its entry is 2, since 7 = 1 + 2*3.
            int[] right = Enumerable.Range(0, 3).Where(i => scene.images[rows ? group * 3 + i : group + i * 3].sprite == scene.round.Face2).ToArray();
            // A group with no right face, or with several, yields -1, so any -1 means the layout
            // is not one right face per group.
            return right.Length == 1 ? right[0] : -1;
        }).ToArray();
    }

    [Fact]
    public void RightTapScoresWrongTapShakesAndTakesALifeAndTheLastLifeEndsTheRound()
    {
        GameScene scene = new GameScene();
        SwapFacesManager1 round = scene.round;
        AudioSource audio = round.GetComponent<AudioSource>();
        Host.Frame(FrameTime);
        // Which of the two orientations the round picked first is not checked, so either one
        // passes.
        Assert.True(!RightFaces(scene, true).Contains(-1) || !RightFaces(scene, false).Contains(-1));

        int right = Array.FindIndex(scene.images, image => image.sprite == round.Face2);
        // The same cell is tapped twice, yet the count must be 1 and exactly one clip played, so a
        // repeated tap on a scored cell must neither score nor play again.
        scene.cells[right].Click();
        scene.cells[right].Click();
        Assert.Equal("1", round.countText.text);
        Assert.Same(round.Tick, scene.images[right].sprite);
        Assert.Equal(new[] { round.Candy }, audio.played);

        // The rest position is taken before the wrong tap; the frame after the tap then shows
        // whether the camera moved.
        Vector3 rest = scene.camera.transform.localPosition;
        // Three wrong cells are needed: the first tap takes lives from 3 to 2, and the third
        // reaches 0.
        int[] wrong = Enumerable.Range(0, 9).Where(i => scene.images[i].sprite == round.Face1).ToArray();
        scene.cells[wrong[0]].Click();
        Host.Frame(FrameTime);
        Assert.Equal("2", round.lifeText.text);
        Assert.Same(round.Cross, scene.images[wrong[0]].sprite);
        Assert.Same(round.Monster, audio.played.Last());
        Assert.NotEqual(rest, scene.camera.transform.localPosition);
        Assert.True(scene.player.activeSelf);

        scene.cells[wrong[1]].Click();
        scene.cells[wrong[2]].Click();
        // At zero lives the round ends with one point. Prefs were cleared in the constructor, so
        // that 1 becomes both Score and HighScore.
        Assert.Equal("0", round.lifeText.text);
        Assert.False(scene.player.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("Score"));
        Assert.Equal(1, PlayerPrefs.GetInt("HighScore"));
    }

    [Fact]
    public void EveryShuffleMovesEachRightFaceAndReenablesTheCellsInBothLayouts()
    {
        GameScene scene = new GameScene();
        Host.Frame(FrameTime);
        int[] last = null;
        // Layouts 1 and 0 alternate and also repeat, so shuffles are checked both within one
        // layout and across a switch. Layout 1 is checked by rows and 0 by columns.
        foreach (int layout in new[] { 1, 1, 0, 0, 1, 0, 1, 0, 0, 1 })
        {
            scene.cells[Array.FindIndex(scene.images, image => image.sprite == scene.round.Face2)].Click();
            scene.round.ChangeGrid = layout;
            // The reset label cycles over three seconds in the clock test, so each pass runs one
            // cycle for the shuffle to happen.
            Run(3);
            int[] now = RightFaces(scene, layout == 1);
            Assert.DoesNotContain(-1, now);
            Assert.All(scene.cells, cell => Assert.True(cell.interactable));
            // The first pass has no previous layout, so no comparison is made. From then on, every
            // row or column must move its right face to a new position, even when the orientation
            // changed.
            for (int group = 0; last != null && group < 3; group++)
            {
                Assert.NotEqual(last[group], now[group]);
            }
            last = now;
        }
    }

    [Fact]
    public void LabelsCountEachSecondAndTheClockEndsTheRoundKeepingABetterHighScore()
    {
        // A stored 5 beats the round's single point, so the clock's end must keep 5.
        PlayerPrefs.SetInt("HighScore", 5);
        GameScene scene = new GameScene();
        SwapFacesManager1 round = scene.round;
        Host.Frame(FrameTime);
        Assert.Equal(("3", "59"), (round.ResetTimerText.text, round.EndEndGamerText.text));
        Run(1);
        Assert.Equal(("2", "58"), (round.ResetTimerText.text, round.EndEndGamerText.text));
        Run(2);
        // Run(1) is 30 frames. The reset label wraps from 2 back to 3 two seconds later, while the
        // game clock keeps falling to 56.
        Assert.Equal(("3", "56"), (round.ResetTimerText.text, round.EndEndGamerText.text));

        scene.cells[Array.FindIndex(scene.images, image => image.sprite == round.Face2)].Click();
        // With 56 left on the clock, 55.9 s stays just short of the end, and the next 0.1 s (three
        // frames) reaches it.
        Run(55.9f);
        Assert.True(scene.player.activeSelf);
        Run(0.1f);
        Assert.Equal("0", round.EndEndGamerText.text);
        Assert.False(scene.player.activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("HighScore"));
    }
}
