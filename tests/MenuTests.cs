/*
 * Runs the menu scene through MenuHost with the console redirected into a buffer, so each test
 * reads what the host printed as the player's screen and asserts on it. The constructor resets the
 * engine statics, Start writes the prefs file and builds a fresh host, and Run returns only one
 * command's output. The tests check saved settings, level unlocking, links, popups and the ad
 * calls.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-ins keep the engine's state in statics, as Unity does, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the menu scene through the host program, each test with its own prefs file, screen and statics.</summary>
public class MenuTests : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();
    /// <summary>
    /// GetTempFileName creates an empty file, so each test instance has its own prefs file, and
    /// Dispose deletes it.
    /// </summary>
    readonly string prefs = Path.GetTempFileName();
    MenuHost host;

    public MenuTests()
    {
        Console.SetOut(output);
        Screen.width = 800;
        Screen.height = 480;
        // These statics outlive a host, so a value set by an earlier test would otherwise carry
        // over into this one.
        menu_all.isQuit = false;
        // One test switches to WindowsEditor, so the platform has to be set back here.
        Application.platform = RuntimePlatform.Android;
        Application.quitting = false;
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(prefs);
    }

    /// <summary>Starts the host with these lines in the prefs file.</summary>
    void Start(params string[] savedPrefs)
    {
        // With no arguments this writes an empty file, so the host starts with no saved values.
        File.WriteAllLines(prefs, savedPrefs);
        Restart();
    }

    /// <summary>Starts the host again, reading the prefs file as a new run does.</summary>
    void Restart()
    {
        // Setting Path drops the cached values, so the new host reads this file rather than values
        // left over from the last host.
        PlayerPrefs.Path = prefs;
        host = new MenuHost();
    }

    /// <summary>Runs one command and returns what it printed.</summary>
    string Run(string command)
    {
        // Clearing the buffer first means the returned text holds only this command's output,
        // including the two frames a click runs.
        output.GetStringBuilder().Clear();
        host.Run(command);
        return output.ToString();
    }

    /// <summary>
    /// This reads from whichever host is current, so after Restart it returns the new scene's menu.
    /// </summary>
    menu_all Menu => host.components.OfType<menu_all>().First();

    [Fact]
    public void Awake_mutes_only_what_is_saved_as_False_and_saves_True_otherwise()
    {
        Start("MusicOn=False", "SoundOn=False");
        Assert.False(Menu.music.enabled);
        Assert.Equal(0, AudioListener.volume);

        // The prefs file is now empty, so Awake finds no False and writes True for both keys.
        Start();
        Assert.True(Menu.music.enabled);
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(new[] { "MusicOn=True", "SoundOn=True" }, File.ReadAllLines(prefs).OrderBy(line => line));
    }

    [Fact]
    public void Settings_toggles_are_saved_and_close_goes_back_to_the_menu()
    {
        Start();
        Run("click 10 110");
        Run("click 450 300");
        Run("click 450 180");
        Assert.False(Menu.music.enabled);
        Assert.Equal(0, AudioListener.volume);
        Assert.Contains("button musicOffText", Run(""));

        // Restart reloads from disk, so the mute still being set here proves it was written by
        // Save and not just held in memory.
        Restart();
        Assert.False(Menu.music.enabled);
        Assert.Equal(0, AudioListener.volume);
        Run("click 10 110");
        Run("click 700 400");
        var menu = Run("");
        Assert.Contains("texture BG (0, 0, 800, 480)", menu);
        Assert.DoesNotContain("soundDialogue", menu);
    }

    [Fact]
    public void Play_opens_the_level_picker_whose_menu_button_loads_the_menu_again()
    {
        Start();
        Assert.Contains("texture levelbg", Run("click 10 50"));
        // Scene 0 makes the host rebuild the menu instead of ending.
        Assert.Contains("scene 0 is asked for", Run("click 700 50"));
        Assert.False(host.ended);
        Assert.DoesNotContain("levelbg", Run(""));

        Run("click 10 50");
        Assert.Contains("scene 1 is asked for", Run("click 150 200"));
        Assert.True(host.ended);
    }

    [Fact]
    public void Levels_2_to_5_stay_locked_until_the_level_before_is_cleared()
    {
        // Each level's button: where its lock is drawn, and a tap inside it.
        var buttons = new[] { ("312, 163.2", "400 200"), ("520, 163.2", "600 200"), ("112, 312", "200 350"), ("315.2, 312", "400 350") };
        for (var level = 2; level <= 5; level++)
        {
            var (corner, tap) = buttons[level - 2];
            var lockTexture = $"texture LockTex ({corner}, 176, 91.2)";
            // This saves every level before the one just below as cleared. For level 4 that writes
            // Level1 and Level2, so Level3 is missing and level 4 stays locked.
            Start(Enumerable.Range(1, level - 2).Select(cleared => $"Level{cleared}=1").ToArray());
            Run("click 10 50");
            var locked = Run("click " + tap);
            Assert.Contains(lockTexture, locked);
            Assert.DoesNotContain("is asked for", locked);

            // A single flag for the level just below is enough to unlock it.
            Start($"Level{level - 1}=1");
            Run("click 10 50");
            var unlocked = Run("click " + tap);
            Assert.DoesNotContain(lockTexture, unlocked);
            Assert.Contains($"scene {level} is asked for", unlocked);
        }

        // A saved page flag shows that level's own title image.
        Start("levelfour=1", "levelfive=1");
        var titles = Run("click 10 50");
        Assert.Contains("texture leveltex4", titles);
        Assert.Contains("texture leveltex5", titles);
        Assert.DoesNotContain("leveltex2", titles);
    }

    [Fact]
    public void More_games_opens_the_store_but_not_in_the_editor_and_share_opens_the_share_page()
    {
        Start();
        Assert.Contains("opens the page https://play.google.com/store/search", Run("click 10 180"));
        Assert.Contains("opens the page http://www.facebook.com/sharer.php", Run("click 10 250"));

        Application.platform = RuntimePlatform.WindowsEditor;
        // In the editor the same tap opens no page.
        Assert.DoesNotContain("opens the page", Run("click 10 180"));
    }

    [Fact]
    public void Help_shows_until_a_later_tap()
    {
        Start();
        Run("click 750 440");
        Assert.Contains("button [style 16]", Run(""));
        Run("click 400 20");
        Assert.DoesNotContain("[style 16]", Run(""));
    }

    [Fact]
    public void Back_key_opens_the_quit_popup_whose_texYes_closes_it_and_texNo_quits()
    {
        Start();
        Assert.Contains("texture texQuit", Run("key Escape"));
        Run("click 350 290");
        var menu = Run("");
        Assert.Contains("texture BG ", menu);
        Assert.DoesNotContain("texQuit", menu);

        Run("key Escape");
        Assert.Contains("the game quits", Run("click 350 180"));
        Assert.True(host.ended);
    }

    [Fact]
    public void AdMob_shows_its_interstitial_once()
    {
        Start();
        // The stub shows an ad only while one is loaded and then clears the flag, so the next
        // frame prints no AdMob line.
        Assert.Contains("AdMob interstitial shown", Run(""));
        Assert.DoesNotContain("AdMob", Run(""));
    }

    [Fact]
    public void Heyzap_starts_and_shows_an_interstitial()
    {
        Start();
        // This reads the whole buffer without clearing it, so it includes what HeyZap's Start
        // printed while the host was being built.
        Assert.Contains("Heyzap interstitial shown, publisher YOUR_HEYZAP_PUBLISHER_ID", output.ToString());
    }

    [Fact]
    public void A_Leadbolt_module_failure_shows_a_display_ad()
    {
        Start();
        // modulefailed calls the handler directly and runs no frame.
        Assert.Contains("Leadbolt ad shown: display ad for section YOUR_LEADBOLT_SECTION_ID", Run("modulefailed"));
    }
}
