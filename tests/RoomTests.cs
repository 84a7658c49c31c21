using Xunit;

public class RoomTests
{
    [Fact]
    public void TalkTypesTheNextLineOfTheShuffledOrderAndRaisesLikeAndHearts()
    {
        Play.Start(("edasdsd0404", 404), ("strNorcount", 3), ("strNor3", 5), ("coin", 10));
        Play.Run("TextEvt.closeTitle", "TextEvt.ShowTalkText", "upgrade.talkBtn", "wait 2");
        Assert.Equal(" 창밖이 흐려.", Play.Text("talkTxt"));
        Assert.Equal("12", Play.Text("heartNum"));
        Assert.Equal(1, Play.Saved("like"));
        Assert.Equal("4", Play.Text("talkNum"));
        Assert.Equal(4, Play.Saved("strNorcount"));
    }
}
