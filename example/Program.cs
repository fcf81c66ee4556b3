// The example: plays the engine's part for "Scene 2 - Game". It loads the scene, runs frames of
// 1/30 s as a phone does, and reads a player's commands, one a line, from standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// At 1/30 s a frame against the host's 0.02 s fixed step, frames run 1, 2, then 2
    /// FixedUpdates, which makes 5 steps every 0.1 s.
    /// </summary>
    const float FrameTime = 1 / 30f;
    const string Usage = "commands: tap N (1 to 9) | press KEY (Escape, R, ...) | wait SECONDS | start | restart | quit";
    static GameScene scene;
    /// <summary>
    /// Set when the scene has just been built, so Frames runs one more frame for the new objects'
    /// Awake and Start.
    /// </summary>
    static bool built;

    public static void Main()
    {
        // The host calls this once a load has emptied the scene. Only the game scene is rebuilt;
        // any other name is just reported.
        Host.onSceneLoad = name =>
        {
            if (name == GameScene.Name)
            {
                scene = new GameScene();
                built = true;
            }
            else
            {
                Console.WriteLine("scene loaded: " + name);
            }
        };
        SceneManager.LoadScene(GameScene.Name);
        Frames(1);
        Console.WriteLine(Usage);
        Print();
        // Reading stops on a quit request, at the end of input, or on a "quit" line, spaces around
        // it allowed.
        for (string line; !Application.quitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit";)
        {
            // An empty line splits into no words, matches no case, and prints the usage.
            if (Do(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
            {
                Print();
            }
            else
            {
                Console.WriteLine(Usage);
            }
        }
        // Unity saves the prefs when a game quits.
        PlayerPrefs.Save();
    }

    static bool Do(string[] words)
    {
        // The argument is null unless there are exactly two words.
        string argument = words.Length == 2 ? words[1] : null;
        int cell;
        float seconds;
        // More than two words switch on null and so match nothing.
        switch (words.Length > 2 ? null : words.FirstOrDefault())
        {
            case "tap" when int.TryParse(argument, out cell) && cell >= 1 && cell <= 9:
                scene.cells[cell - 1].Click();
                return Frames(1);
            // The name must match a KeyCode exactly, case included, which also keeps Enum.Parse
            // from throwing.
            case "press" when Enum.GetNames<KeyCode>().Contains(argument):
                Host.Press(Enum.Parse<KeyCode>(argument));
                return Frames(1);
            // The invariant culture makes "0.5" parse the same on any locale. For example, wait 1
            // gives 1 / (1/30) = 30 frames, and wait 0.01 rounds to 0 frames.
            case "wait" when float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) && seconds >= 0:
                return Frames((int)Math.Round(seconds / FrameTime));
            case "start" when argument == null:
                scene.startButton.Click();
                return Frames(1);
            case "restart" when argument == null:
                scene.restartButton.GetComponent<Button>().Click();
                return Frames(1);
        }
        return false;
    }

    /// <summary>
    /// Runs the frames, and one more after a load so that the new scene has started.
    /// </summary>
    static bool Frames(int count)
    {
        // Frames(1) at startup: in the first frame the load builds the scene and sets built, so a
        // second frame runs; then i = 2 and built is false, and the loop stops.
        for (int i = 0; (i < count || built) && !Application.quitRequested; i++)
        {
            built = false;
            Host.Frame(FrameTime);
            if (Application.openedURL != null)
            {
                Console.WriteLine("URL opened: " + Application.openedURL);
                // Cleared so that each request is printed once.
                Application.openedURL = null;
            }
        }
        if (Application.quitRequested)
        {
            Console.WriteLine("quit");
        }
        // Always true, so Do can return its result directly.
        return true;
    }

    static void Print()
    {
        SwapFacesManager1 round = scene.round;
        for (int row = 0; row < 9; row += 3)
        {
            // Each row shows the cell number, the sprite name padded to 5, and "(used)" when the
            // button is not interactable.
            Console.WriteLine(string.Concat(Enumerable.Range(row, 3).Select(i =>
                string.Format("{0} {1,-5} {2,-8}", i + 1, scene.images[i].sprite.name, scene.cells[i].interactable ? "" : "(used)"))));
        }
        Console.WriteLine("score {0} | lives {1} | high score {2} | shuffle in {3} | round {4} | coins {5}",
            round.countText.text, round.lifeText.text, round.highScoreText.text, round.ResetTimerText.text, round.EndEndGamerText.text, PlayerPrefsManager.moneyAmount);
        // GUI.drawn holds the text of the last label drawn, and is empty until one is.
        Console.WriteLine("pause shown: {0} | restart button shown: {1} | {2}",
            scene.pauseUI.activeSelf ? "yes" : "no", scene.restartButton.activeSelf ? "yes" : "no", GUI.drawn);
    }
}
