/*
 * Checks sound settings saved across a reload, the hover tooltip, menu scene changes and the reply
 * to unknown commands. Each test starts from a freshly loaded scene, and the sound test clears
 * PlayerPrefs only once, so its second load reads back what the first one saved.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SettingsTests
{
    [Fact]
    public void SoundSettingsAreSavedAndReadBackAtTheNextStart()
    {
        Play.Level();
        Play.Run("set PlaySounds false", "set PlayMusic false", "set MusicVolume 0.5");
        // This reload keeps PlayerPrefs, so the saved settings must come back from storage.
        Game.Load("BreweryLevel");
        Assert.False(SoundManager.Instance.PlaySounds);
        // With sounds off, clicks that printed sound lines before now print nothing.
        Assert.Equal("", Play.Run("click Water", "press MortarButton", "click Mortar"));
        var music = Play.Get<AudioSource>("SoundManager");
        Assert.True(music.mute);
        Assert.Equal(0.5f, music.volume);
        Play.Run("set PlayMusic true");
        Assert.False(music.mute);
    }

    [Fact]
    public void TheTooltipShowsWhileThePointerIsOverAnObject()
    {
        Play.Level();
        // The panel object exists only while the pointer is over something.
        Assert.Null(GameObject.Find("TooltipPanel"));
        Play.Run("hover Water");
        Assert.Equal(Play.Get<Tooltip>("Water").message, Play.Get<TMP_Text>("TooltipPanel").text);
        Play.Run("leave Water");
        Assert.Null(GameObject.Find("TooltipPanel"));
    }

    [Fact]
    public void MenuButtonsLoadTheirScenesAndQuitEndsTheGame()
    {
        Game.Load("MainMenu");
        Play.Run("press Credits");
        Assert.Equal("CreditsScene", SceneManager.GetActiveScene().name);
        Play.Run("press Back");
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
        Play.Run("press Start");
        // Start loads the brewery level, where a Yeast object exists.
        Assert.NotNull(GameObject.Find("Yeast"));
        Game.Load("MainMenu");
        Play.Run("press Quit");
        Assert.False(Game.Running);
    }

    [Fact]
    public void AnUnknownCommandOrNameSaysSoAndTheGameGoesOn()
    {
        Play.Level();
        // An unknown verb, an unknown object and an unknown setting each print exactly one line.
        Assert.Equal(3, Play.Run("brew", "click Nobody", "set Loudness 1").Split('\n').Length - 1);
        Assert.True(Game.Running);
    }
}
