/*
 * Checks the room's talk, item remarks, affection levels, newspaper and dream, seed growing and
 * the farewell on escape. Each test starts a save through Play.Start with the keys the scripts
 * read, runs handlers and waits, then compares typed text, visibility and saved ints. The
 * newspaper test reads the same Resources files as the game, so any line from them counts.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class RoomTests
{
    [Fact]
    public void TalkTypesTheNextLineOfTheShuffledOrderAndRaisesLikeAndHearts()
    {
        // strNorcount 3 with strNor3 5 selects the line from the saved order. The count then
        // advances to 4, which talkNum shows.
        Play.Start(("edasdsd0404", 404), ("strNorcount", 3), ("strNor3", 5), ("coin", 10));
        Play.Run("TextEvt.closeTitle", "TextEvt.ShowTalkText", "upgrade.talkBtn", "wait 2");
        Assert.Equal(" 창밖이 흐려.", Play.Text("talkTxt"));
        // A level-0 talk pays 2 hearts (10 to 12) and 1 like.
        Assert.Equal("12", Play.Text("heartNum"));
        Assert.Equal(1, Play.Saved("like"));
        Assert.Equal("4", Play.Text("talkNum"));
        Assert.Equal(4, Play.Saved("strNorcount"));
    }

    [Fact]
    public void TalkFileAndHeartsFollowTheSavedLevel()
    {
        // Level 4 and changeT 4 switch to another talk file. Here a talk pays 7 hearts (10 to 17).
        Play.Start(("edasdsd0404", 404), ("likelv", 4), ("changeT", 4), ("strXEXcount", 1), ("strXEX1", 1), ("coin", 10), ("flower", 10));
        Play.Run("TextEvt.ShowTalkText", "wait 2");
        Assert.Equal(" 오늘은 유난히 네가 보고 싶었어.", Play.Text("talkTxt"));
        Assert.Equal(17, Play.Saved("coin"));
    }

    [Fact]
    public void QuestionLabelsBothButtonsAndEachButtonTypesItsAnswer()
    {
        // strNor3 7 is a question, so both buttons are labelled and the talk button is hidden
        // until one is pressed.
        Play.Start(("edasdsd0404", 404), ("strNorcount", 3), ("strNor3", 7));
        Play.Run("TextEvt.ShowTalkText", "wait 2");
        Assert.Equal(" ..비 좋아해?", Play.Text("talkTxt"));
        Assert.Equal("좋아해", Play.Text("btnTxt1"));
        Assert.Equal("별로..", Play.Text("btnTxt2"));
        Assert.True(Play.Shown("btn1") && Play.Shown("btn2") && !Play.Shown("talkBtn"));
        // Each choice button types its own answer and brings back the talk button.
        Play.Run("TextEvt.choiceBtn1", "wait 2");
        Assert.Equal(" ..그렇구나. 나도 조금.", Play.Text("talkTxt"));
        Assert.True(!Play.Shown("btn1") && Play.Shown("talkBtn"));
        Play.Run("TextEvt.choiceBtn2", "wait 2");
        Assert.Equal(" ..그래. 그럴 수도 있지.", Play.Text("talkTxt"));
    }

    [Fact]
    public void AffectionLevelsUpOnlyOnceBookAndWindowAreHighEnough()
    {
        Play.Start(("like", 49), ("book", 1), ("window", 2), ("coin", 30), ("rain", 1000));
        // Like reaches 50, but the level stays 0 while the book is below its requirement.
        Play.Run("TextEvt.ShowTalkText", "wait 2");
        Assert.Equal(50, Play.Saved("like"));
        Assert.Equal(0, Play.Saved("likelv"));
        // Raising the book meets the requirement. The level rises to 1, like restarts at 0,
        // changeT and the face sprite move to 1, and the next condition is shown.
        Play.Run("upgrade.upBook");
        Assert.Equal(1, Play.Saved("likelv"));
        Assert.Equal(0, Play.Saved("like"));
        Assert.Equal(1, Play.Saved("changeT"));
        Assert.Equal("spr_face[1]", Play.Sprite("face"));
        Assert.Equal("[다음 호감도 조건]\n꾸준한 대화 및 창문,책 Lv.4이상", Play.Text("txt_likeLv"));
        Assert.True(Play.Shown("loveBtn"));
        Play.Run("TextEvt.lovePopup");
        Assert.False(Play.Shown("loveBtn"));
    }

    [Fact]
    public void ItemRemarksFollowEachItemsSavedLevel()
    {
        // Each item's saved level picks its remark. dalgona 14 unlocks the goldfish remark.
        Play.Start(("window", 3), ("book", 4), ("light", 1), ("wall", 1), ("clock", 2), ("draw", 3), ("dalgona", 14));
        (string handler, string line)[] remarks =
        {
            ("showItemWindow", " 커튼을 달았어. 아늑해."), ("showItemBook", " 낡은 책장을 들였어."),
            ("showItemLight", " 작은 전등을 켰어."), ("showItemWall", " 새로 칠했더니 환해졌어."),
            ("showItemClock", " 시계를 닦았어."), ("showItemPicture", " 빗방울을 그렸어."),
            ("showGoldFigh", "달고나 장수가 줬어. 자주 사 먹은 기념품이야. 물론 진짜 물고기는 아니야"),
        };
        foreach ((string handler, string line) in remarks)
        {
            Play.Run("TextEvt." + handler, "wait 2");
            Assert.Equal(line, Play.Text("talkTxt"));
        }
        // The turtle's remark is random among four, so any of them passes.
        Play.Run("TextEvt.showItemTurtle", "wait 2");
        Assert.Contains(Play.Text("talkTxt").Trim(), new[] { "거북이가 느릿느릿 걸어.", "거북이가 밥을 먹어.", "거북이가 등껍질 속에 숨었어.", "거북이가 나를 쳐다봐." });
        Assert.True(Play.Shown("goldfishBtn") && Play.Shown("clockBtn") && Play.Shown("talkBtn"));
    }

    [Fact]
    public void NewspaperShowsAHeadlineSetAndComicPairAndTheDreamGoesOnFromTheSavedCount()
    {
        // sleepcount 57 sets where the dream list continues, and each showDream moves one further.
        Play.Start(("sleepcount", 57));
        Play.Run("TextEvt.showNewspaper");
        string[] news = File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, "Resources", "newsTxt.txt"));
        string[] comics = File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, "Resources", "comicTxt.txt"));
        // The three headline texts, joined by '/', must form one line of newsTxt.txt. The two
        // comic texts must form one line of comicTxt.txt.
        Assert.Contains(Play.Text("newsBigTxt") + "/" + Play.Text("newsMidTxt") + "/" + Play.Text("newsSmlTxt"), news);
        Assert.Contains(Play.Text("newsWhTxt") + "/" + Play.Text("newsWhAndTxt"), comics);
        Play.Run("TextEvt.showDream");
        Assert.Equal("긴 꿈이었다. 깨어 보니 아침이었다.", Play.Text("sleepTxt"));
        Play.Run("TextEvt.showDream");
        Assert.Equal("하늘을 나는 꿈을 꿨다. 구름 위는 맑았다.", Play.Text("sleepTxt"));
    }

    [Fact]
    public void SeedWaterCostsTheLevelTimes1000ThenTheHumidityPanelShowsWhileItGrows()
    {
        // Seed level 2 asks for 2 × 1000 = 2000 water.
        Play.Start(("seed", 2), ("rain", 2500), ("like", 3));
        Play.Run("TextEvt.showItemSeed", "wait 2");
        Assert.Equal(" 작은 싹이 났어.", Play.Text("talkTxt"));
        Assert.Equal("물을 2000 줄까?", Play.Text("txt_seedW"));
        Assert.True(Play.Shown("seedTxt"));
        // Watering spends it (2500 to 500), grows the seed to 3 and adds 4 like (3 to 7).
        Play.Run("TextEvt.seedY");
        Assert.Equal(500, Play.Saved("rain"));
        Assert.Equal(3, Play.Saved("seed"));
        Assert.Equal(7, Play.Saved("like"));
        Assert.False(Play.Shown("seedTxt"));
        // While the seed grows, tapping it opens the humidity panel instead of asking for water.
        Play.Run("TextEvt.showItemSeed");
        Assert.True(Play.Shown("wetBtn"));
        Play.Run("TextEvt.closeWetBtn");
        Assert.False(Play.Shown("wetBtn"));
    }

    [Fact]
    public void SeedSaysWhenWaterIsShortAndFlowersAtNine()
    {
        // Level 3 needs 3000 water, more than the 2500 saved, so it is refused and the level stays
        // 3.
        Play.Start(("seed", 3), ("seedtime", 3), ("rain", 2500), ("saveSeed", Play.Ago(13 * 60)));
        Play.Run("TextEvt.showItemSeed", "wait 2", "TextEvt.seedY");
        Assert.Equal("물이 부족해..", Play.Text("txt_seedW"));
        Assert.Equal(3, Play.Saved("seed"));
        Play.Run("TextEvt.seedN");
        Assert.False(Play.Shown("seedTxt"));

        // At level 9, with the last watering 13 hours ago, the flower blooms and the flower count
        // is saved as 10.
        Play.Start(("seed", 9), ("saveSeed", Play.Ago(13 * 60)));
        Play.Run("TextEvt.showItemSeed", "wait 2");
        Assert.Equal(" 꽃이 피었어. 별빛 같은 꽃이야.", Play.Text("talkTxt"));
        Assert.True(Play.Shown("flowerImg"));
        Assert.Equal(10, Play.Saved("flower"));
    }

    [Fact]
    public void EveryTapOnTheSeedAsksForWater()
    {
        // At level 1, with no saved watering time, each of ten taps asks for water again.
        Play.Start(("seed", 1));
        for (int tap = 0; tap < 10; tap++)
        {
            Play.Run("TextEvt.showItemSeed", "wait 2");
            Assert.True(Play.Shown("seedTxt"));
            Play.Run("TextEvt.seedN");
        }
    }

    [Fact]
    public void EscapeTwiceSaysFarewellByLevelAndQuits()
    {
        Play.Start(("likelv", 3));
        // The first escape only asks. The second, within the game's window, toasts the level's
        // farewell, shows endImg and quits.
        Play.Run("key escape");
        Assert.Equal("가는 거야?\n(뒤로가기를 한번 더 누르면 종료됩니다)", Play.Text("talkTxt"));
        string shown = Play.Run("key escape", "wait 1");
        Assert.Contains("toast: 즐거웠어 잘가.", shown);
        Assert.True(Play.Shown("endImg"));
        Assert.True(Application.quitting);
    }

    [Fact]
    public void FarewellStyleTogglesAndIsKept()
    {
        Play.Start(("likelv", 3));
        // One toggle switches to the basic farewell and is saved, so it is still set after Restart
        // and escape toasts the plain message.
        Assert.Contains("toast: 기본인사로 변경되었습니다.", Play.Run("TextEvt.changeToastTxt"));
        Assert.Equal("종료메세지A", Play.Text("endTxt"));
        Play.Restart();
        Assert.Equal("종료메세지A", Play.Text("endTxt"));
        Assert.Contains("toast: 잘가" + System.Environment.NewLine, Play.Run("key escape", "key escape"));
        Play.Start();
        // Two toggles from a fresh save bring endck back to 1.
        Play.Run("TextEvt.changeToastTxt", "TextEvt.changeToastTxt");
        Assert.Equal(1, Play.Saved("endck"));
    }
}
