/*
 * Checks scene start-up: the first scene opens the room with its title, and the Load scene picks
 * its next scene from the saved scene value.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void TheFirstSceneOpensTheRoomAfterHalfASecondWithItsTitle()
    {
        Play.Open("Loding");
        Assert.Equal("Main", PlayerLoop.scene);
        Assert.True(Play.Shown("titleBtn") && Play.Shown("titleAniImg"));
        Play.Run("TextEvt.closeTitle");
        Assert.False(Play.Shown("titleBtn") || Play.Shown("titleAniImg"));

        // Arriving with scene 1 saved skips the title and resets the saved scene to 0.
        Play.Start(("scene", 1));
        Assert.False(Play.Shown("titleBtn"));
        Assert.Equal(0, Play.Saved("scene"));
    }

    [Theory]
    [InlineData(0, "Park")]
    [InlineData(1, "Main")]
    [InlineData(2, "Main")]
    [InlineData(3, "City")]
    public void LoadOpensTheSceneTheSavedValueNamesFiftyFramesIn(int scene, string opened)
    {
        // Load stays the current scene at first and switches only after the 0.3 wait; both 1 and 2
        // lead to Main.
        Play.Open("Load", ("scene", scene));
        Assert.Equal("Load", PlayerLoop.scene);
        Play.Run("wait 0.3");
        Assert.Equal(opened, PlayerLoop.scene);
    }
}
