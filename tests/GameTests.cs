/*
 * Checks the game through its Player: each test starts with stats saved with currentMap 3 and a
 * fresh scene. It then drives frames with Frame, which sets the touch and key input and sends
 * Update to the player's object, and Playing reads whether a named sound's source has been played.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
public class GameTests
{
    private Player player;
    private GameManager gameManager;

    public GameTests()
    {
        FileManager.SaveStatsToFile(new Stats { currentMap = 3 });
        player = Program.Scene();
        gameManager = Object.FindObjectOfType<GameManager>();
    }

    private void Frame(bool tap = false, params KeyCode[] keys)
    {
        Input.touches = tap ? new[] { new Touch { phase = TouchPhase.Began } } : new Touch[0];
        Input.keys = keys;
        player.gameObject.SendMessage("Update");
    }

    private static bool Playing(string name) => Object.FindObjectOfType<AudioManager>().sounds.Single(sound => sound.clip.name == name).isPlaying;

    [Fact]
    public void TapsFollowTheSavedMapsRoute()
    {
        gameManager.StartGame();
        Vector3[] route = new MapGeneration().Generation(3);
        for (int step = 1; step <= 5; step++)
        {
            Frame(true);
            // The facing after a step is the sum of the route up to that step; route[0] is zero,
            // so after one tap it is route[1].z.
            Assert.Equal(route.Take(step + 1).Sum(turn => turn.z), player.transform.eulerAngles.z);
            Assert.Equal(step == 5, Playing("jump"));
        }
        Assert.True(Playing("turn"));
        Assert.Equal(new[] { "jump" }, player.GetComponent<Animator>().triggers);
    }

    [Fact]
    public void KeysStepAndTheRunAndCameraFollowTheFacing()
    {
        gameManager.StartGame();
        Frame(false, KeyCode.A);
        Assert.Equal(new[] { "jump" }, player.GetComponent<Animator>().triggers);
        // Space takes step 1, a turn by -90, so the run goes on along x.
        Frame(false, KeyCode.Space);
        Assert.Equal(0.05f, player.transform.position.x, 3);
        Assert.Equal(0.05f, player.transform.position.y, 3);
        for (int frame = 1; frame <= 7; frame++)
        {
            // -15 is CameraGeneration's tenfold -900 times the stub's 1/60 deltaTime. The check
            // comes before each Frame, so frame 7 sees seven frames of turning, capped at six,
            // giving -90.
            Assert.Equal(-15f * System.Math.Min(frame, 6), player.cameraObject.transform.eulerAngles.z, 3);
            Frame();
        }
    }

    [Fact]
    public void LeavingThePlatformEndsTheRunUnlessJumping()
    {
        File.Delete("stats.xml");
        Frame();
        Assert.Equal(0f, player.transform.position.y);
        gameManager.StartGame();
        // y 5.5 lies above the box's top at 5, so the player is off the platform.
        player.transform.localPosition = new Vector3(0f, 5.5f, 0f);
        player.isJump = true;
        Frame();
        Assert.True(gameManager.isStarted);
        player.isJump = false;
        Frame();
        Assert.False(gameManager.isStarted || gameManager.isTimeStarted);
        Assert.Equal(0f, player.speed);
        Assert.Equal(new[] { "death" }, player.GetComponent<Animator>().triggers);
        Assert.True(Playing("death"));
        // The count can be read straight away because the stub's StartCoroutine runs a routine to
        // its end without waiting.
        Assert.Equal(1, FileManager.GetStatsFromFile().deathCount);
    }

    [Fact]
    public void EachMapKeepsItsOwnRoute()
    {
        Vector3[] route = new MapGeneration().Generation(1);
        Assert.NotEqual(route, new MapGeneration().Generation(2));
        // Element 0 is the starting facing, which Generation leaves zero, so it is skipped.
        Assert.All(route.Skip(1), step => Assert.Contains(step.z, new[] { 90f, -90f, 0f }));
    }
}
