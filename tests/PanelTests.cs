/*
 * Checks the room's panels through Play. Each test starts a fresh save with chosen PlayerPrefs
 * values, runs handler names as typed commands, and reads back visibility, button state, text and
 * saved ints. Play.Restart checks that a value survives quitting. Play.Start with a time from
 * Play.Ago stands in for minutes that have passed.
 */
using UnityEngine;
using Xunit;

/// <summary>The room's panels, help, exchange, sleep, outings, memos, toggles, food gift and the bless creature.</summary>
public class PanelTests
{
    [Fact]
    public void MenuPanelsOpenOneAtATimeAndCloseTogether()
    {
        Play.Start();
        // Menu, info and face help can be open together, each adding the shared close button.
        Play.Run("Movebtn.menuOpen", "Movebtn.infoOpen", "Movebtn.showFaceHelpImg");
        Assert.True(Play.Shown("btn_menu") && Play.Shown("info") && Play.Shown("faceHelpImg") && Play.Shown("btn_close"));
        // Upgrades and outgoing goods replace info and face help, so opening a panel hides the
        // ones before it.
        Play.Run("Movebtn.upgradeOpen", "Movebtn.openOutGoods");
        Assert.True(Play.Shown("upgrades") && Play.Shown("outGoodsImg") && !Play.Shown("info") && !Play.Shown("faceHelpImg"));
        Play.Run("Movebtn.optionOpen");
        Assert.True(Play.Shown("option") && !Play.Shown("upgrades") && !Play.Shown("outGoodsImg"));
        Play.Run("Movebtn.tvOpen");
        Assert.True(Play.Shown("tvads") && !Play.Shown("option"));
        Play.Run("Movebtn.tvClose", "Movebtn.collectionOpen");
        Assert.True(Play.Shown("collection") && !Play.Shown("tvads"));
        // btnClose hides the open panel and the close button itself.
        Play.Run("Movebtn.btnClose");
        Assert.True(!Play.Shown("collection") && !Play.Shown("btn_close"));
        Play.Run("Movebtn.openSwitchInfo");
        Assert.True(Play.Shown("switchbtn"));
        // A second menuOpen closes the menu, so it toggles.
        Play.Run("Movebtn.closeSwitchInfo", "Movebtn.menuOpen");
        Assert.True(!Play.Shown("switchbtn") && !Play.Shown("btn_menu"));
    }

    [Fact]
    public void HelpPagesTurnAndCloseForGood()
    {
        Play.Start();
        Assert.True(Play.Shown("helpImgBtn"));
        // Three turns right land on sprite index 3, while the lit page marker is btn_helps[2], not
        // btn_helps[1].
        Play.Run("Movebtn.helpsRight", "Movebtn.helpsRight", "Movebtn.helpsRight");
        Assert.Equal("spr_helps[3]", Game.Find("helpImgBtn").GetComponent<UnityEngine.UI.Image>().sprite.name);
        Assert.True(Play.Shown("btn_helps[2]") && !Play.Shown("btn_helps[1]"));
        Play.Run("Movebtn.helpsLeft");
        Assert.Equal("spr_helps[2]", Game.Find("helpImgBtn").GetComponent<UnityEngine.UI.Image>().sprite.name);
        // Closing help is kept: after Restart, the help image stays hidden until setActiveHelp
        // asks for it.
        Play.Run("Movebtn.helpsClose");
        Assert.False(Play.Shown("helpImgBtn"));
        // setActiveShopHelp toggles: the first call shows the shop help and the second hides it.
        Play.Run("Movebtn.setActiveShopHelp");
        Assert.True(Play.Shown("helpShopBtn"));
        Play.Run("Movebtn.setActiveShopHelp");
        Assert.False(Play.Shown("helpShopBtn"));
        Play.Restart();
        Assert.False(Play.Shown("helpImgBtn"));
        Play.Run("Movebtn.setActiveHelp");
        Assert.True(Play.Shown("helpImgBtn"));
    }

    [Fact]
    public void WaterAndHeartsExchangeOnlyWhatThereIsEnoughOf()
    {
        // 30 hearts and 2500 water give room for one trade each way.
        Play.Start(("coin", 30), ("rain", 2500));
        Play.Run("Movebtn.changeOpen");
        Assert.Equal("2500", Play.Text("waterTxt"));
        // waterToheart picks the direction and setWaterToHeart confirms it. Water goes 2500 to 500
        // and hearts 30 to 40, so 2000 water buys 10 hearts.
        Play.Run("Movebtn.waterToheart", "Movebtn.setWaterToHeart");
        Assert.Equal("교환되었습니다.", Play.Text("changeTxt"));
        Assert.Equal(("500", "40"), (Play.Text("waterTxt"), Play.Text("heartTxt")));
        // The reverse trade takes 20 hearts for 1000 water: hearts 40 to 20, water 500 to 1500.
        Play.Run("Movebtn.finishChange", "Movebtn.heratTowater", "Movebtn.setWaterToHeart");
        Assert.Equal((1500, 20), (Play.Saved("rain"), Play.Saved("coin")));
        // 1500 water is short of the 2000 needed, so the trade is refused and nothing is spent.
        Play.Run("Movebtn.finishChange", "Movebtn.waterToheart", "Movebtn.setWaterToHeart");
        Assert.Equal("수량이 부족합니다.", Play.Text("changeTxt"));
        Assert.Equal(1500, Play.Saved("rain"));
        Play.Run("Movebtn.cancelChangeWH", "Movebtn.changeClose");
        Assert.True(!Play.Shown("auSureImg") && !Play.Shown("changeWHimg"));
    }

    [Fact]
    public void SleepIsNightForSixHoursOverARestartThenTheDiaryRewards()
    {
        Play.Start();
        // Sleep stays disabled until the saved game has sleep and a high enough light.
        Assert.False(Play.Enabled("sleepBtn"));
        Play.Start(("sleep", 1), ("light", 2));
        Assert.True(Play.Enabled("sleepBtn"));
        // sleepRealll opens the confirmation before sleepGo commits.
        Play.Run("Movebtn.sleepOpen", "Movebtn.sleepRealll");
        Assert.True(Play.Shown("sleep") && Play.Shown("sleepRealImg"));
        Play.Run("Movebtn.sleepGo", "Movebtn.sleepClose");
        Assert.True(Play.Shown("night") && Play.Shown("nightLight") && Play.Shown("charSleepMotion") && !Play.Shown("sleep"));
        // The six-hour countdown, read right after it starts, shows 05:59.
        Assert.Equal("05:59", Play.Text("txt_sleepAlram"));
        // Night is saved, so it is still night after quitting, with the alarm showing.
        Play.Restart();
        Assert.True(Play.Shown("night") && Play.Shown("alramImg"));

        // A sleepgo time seven hours ago is past the six hours, so night is over and the diary is
        // offered.
        Play.Start(("sleep", 1), ("sleepmotion", 1), ("sleepDiary", 1), ("sleepgo", Play.Ago(7 * 60)), ("coin", 3));
        Assert.True(!Play.Shown("night") && Play.Shown("sleepDiaryBtn"));
        Play.Run("Movebtn.showDiray", "Movebtn.sleepDiary");
        // The diary moves hearts from 3 to 30 and adds 400 water and 10 like.
        Assert.Equal((30, 400, 10), (Play.Saved("coin"), Play.Saved("rain"), Play.Saved("like")));
        Assert.True(Play.Shown("sleepDiaryImg") && !Play.Shown("sleepDiaryBtn"));
    }

    [Fact]
    public void GoingToTheParkCostsAHundredHeartsOnceTheUmbrellaIsDry()
    {
        // Level 5 and 150 hearts meet both outing conditions. No outtime is saved, so the umbrella
        // counts as dry.
        Play.Start(("likelv", 5), ("coin", 150));
        Play.Run("Movebtn.goOutOpen");
        Assert.True(Play.Shown("btn_goOut"));
        // The wait lets the scene load. The park takes its 100 hearts (150 to 50) as it leaves.
        Play.Run("Movebtn.goOutGo", "wait 2");
        Assert.Equal("Park", PlayerLoop.scene);
        Assert.Equal(50, Play.Saved("coin"));
    }

    [Fact]
    public void GoingToTheCityTakesTheHundredHeartsOnArrival()
    {
        Play.Start(("likelv", 5), ("coin", 150));
        Play.Run("Movebtn.goOutOpen", "Movebtn.cityOpen");
        Assert.True(Play.Shown("btn_goOutCity"));
        Play.Run("Movebtn.cityClose");
        Assert.False(Play.Shown("btn_goOutCity"));
        Play.Run("Movebtn.goOutGoCity", "wait 2");
        Assert.Equal("City", PlayerLoop.scene);
        // For the city, the heart display shows 50 once the City scene is reached.
        Assert.Equal("50", Play.Text("heartNum"));
        Assert.Equal(0, Play.Saved("gocitysuccess"));
    }

    [Theory]
    [InlineData(4, 30, 150, "별로 나가고 싶지 않은 것 같다.\n더 친해지면 나갈지도 모른다.")]
    [InlineData(5, 5, 150, "돌아온지 얼마 안되었다.\n우산이 마르면 가자.")]
    [InlineData(5, 30, 50, "마음이 부족하다.")]
    public void OutingsWaitForLevelFiveADryUmbrellaAndAHundredHearts(int likelv, int minutesBack, int coin, string said)
    {
        Play.Start(("likelv", likelv), ("outtime", Play.Ago(minutesBack)), ("coin", coin));
        Play.Run("Movebtn.goOutOpen");
        // If the go button appears anyway, trying both destinations must still leave the player in
        // Main.
        if (Play.Shown("btn_goOut"))
        {
            Play.Run("Movebtn.goOutGo", "Movebtn.goOutGoCity", "wait 2");
        }
        Assert.Equal("Main", PlayerLoop.scene);
        Assert.Equal(said, Play.Text("outTimeTxt"));
        // A refused outing spends no hearts.
        Assert.Equal(coin, Play.Saved("coin"));
        Play.Run("Movebtn.outTimeclose");
        Assert.False(Play.Shown("outTimeBtn"));
    }

    [Fact]
    public void MemosShowOneTextUnderItsTitle()
    {
        Play.Start();
        // With no clock or draw level, both memo buttons are disabled. Pressing one is only
        // reported by the host, and no title is set.
        Assert.False(Play.Enabled("clockMemoBtn") || Play.Enabled("drawMemoBtn"));
        Assert.Contains("button off: clockMemoBtn", Play.Run("Movebtn.showClockAllTxt"));
        Assert.Equal("", Play.Text("memoName"));
        // Clock 5 and draw 9 unlock the memos, and memo5 gets the clock's text.
        Play.Start(("clock", 5), ("draw", 9));
        Assert.Equal("얼룩진 벽을 칠하고 꽃무늬 벽지를 붙였다.", Play.Text("memo5"));
        // Handlers and titles are paired by index. The handler at index i shows only memo i+1, for
        // example showWallAllTxt at index 4 shows only memo5.
        string[] memos = { "showBookAllTxt", "showWindowAllTxt", "showSeedAllTxt", "showLightAllTxt", "showWallAllTxt", "showClockAllTxt", "showPictureAllTxt" };
        string[] titles = { "책에 대하여", "창문에 대하여", "씨앗에 대하여", "전등에 대하여", "벽지에 대하여", "시계에 대하여", "그림에 대하여" };
        for (int memo = 0; memo < memos.Length; memo++)
        {
            Play.Run("Movebtn." + memos[memo]);
            Assert.Equal(titles[memo], Play.Text("memoName"));
            for (int text = 1; text <= 7; text++)
            {
                Assert.Equal(text == memo + 1, Play.Shown("memo" + text));
            }
        }
        // Closing a memo leaves the shared close button up.
        Play.Run("Movebtn.closeMemo");
        Assert.True(!Play.Shown("memoImg") && Play.Shown("btn_close"));
    }

    [Fact]
    public void LightSwitchAndTogglesFlipAndAreKept()
    {
        Play.Start(("light", 5), ("sleep", 1), ("desk", 1), ("frame", 1));
        // Flipping the switch in the day turns the star and night light off and sets switch sprite
        // index 0.
        Play.Run("Movebtn.switchLight");
        Assert.True(!Play.Shown("nightStar") && !Play.Shown("nightLight"));
        Assert.Equal("switchImgs[0]", Game.Find("switchImg").GetComponent<UnityEngine.UI.Image>().sprite.name);
        // Going to sleep with the switch off keeps both lamps dark, and flipping it back lights
        // them.
        Play.Run("Movebtn.sleepGo");
        Assert.True(Play.Shown("night") && !Play.Shown("nightStar") && !Play.Shown("nightLight"));
        Play.Run("Movebtn.switchLight");
        Assert.True(Play.Shown("nightStar") && Play.Shown("nightLight"));
        // Each toggle hides its furniture, and the hidden state survives Restart, with the sleep
        // check sprite at index 0.
        Play.Run("Movebtn.sleepTrueFalse", "Movebtn.deskTrueFalse", "Movebtn.frameTrueFalse");
        Assert.True(!Play.Shown("bed") && !Play.Shown("desk") && !Play.Shown("frameImg"));
        Play.Restart();
        Assert.True(!Play.Shown("bed") && !Play.Shown("desk") && !Play.Shown("frameImg"));
        Assert.Equal("sleepCKbtnImg[0]", Game.Find("sleepckBtn").GetComponent<UnityEngine.UI.Image>().sprite.name);
        Play.Run("Movebtn.sleepTrueFalse");
        Assert.True(Play.Shown("bed"));
    }

    [Fact]
    public void FoodGiftSpendsHeartsForLikeThenLocksForAnHour()
    {
        Play.Start(("coin", 100), ("like", 2));
        // heartHelpOpen toggles, so the second call at the next step closes the help again.
        Play.Run("HeartPaper.heartpaperOpen", "HeartPaper.heartHelpOpen");
        Assert.True(Play.Shown("heartpaperImg") && Play.Shown("btn_heartHelp"));
        // food3 costs 60 hearts and gives 9 like (100 to 40, 2 to 11), then locks the gift button.
        Play.Run("HeartPaper.heartHelpOpen", "HeartPaper.food3", "HeartPaper.heartpaperChoiceOpen", "HeartPaper.heartpaperY");
        Assert.Equal((40, 11), (Play.Saved("coin"), Play.Saved("like")));
        Assert.True(Play.Shown("heartpaperEatBtn") && !Play.Shown("heartpaperChoice") && !Play.Shown("btn_heartHelp"));
        Assert.False(Play.Enabled("btn_paper"));
        // The lock is a one-hour countdown, shown as 00:59 just after it starts.
        Assert.Equal("00:59", Play.Text("txt_paper"));
        Play.Run("HeartPaper.heartpaperEat");
        Assert.False(Play.Shown("heartpaperImg") || Play.Shown("heartpaperEatBtn"));
        // With 40 hearts, food1 is refused with a message and no hearts are taken.
        Play.Run("HeartPaper.heartpaperOpen", "HeartPaper.food1", "HeartPaper.heartpaperChoiceOpen", "HeartPaper.heartpaperY");
        Assert.Equal("마음이 부족하다.", Play.Text("heartNotE"));
        Assert.Equal(40, Play.Saved("coin"));
        Play.Run("HeartPaper.heartpaperN", "HeartPaper.heartpaperClose");
        Assert.False(Play.Shown("heartpaperChoice") || Play.Shown("heartpaperImg"));

        // A gift saved 61 minutes ago has passed the hour, so the button is enabled again.
        Play.Start(("savePaper", Play.Ago(61)));
        Assert.True(Play.Enabled("btn_paper"));
    }

    [Fact]
    public void TheBlessCreatureWalksTurnsAndShowsItsBlessing()
    {
        Play.Start();
        // Play.At takes the last place printed during the wait: after 40 s the creature is at
        // (-2.4, 0).
        Assert.Equal((-2.4f, 0f), Play.At(Play.Run("wait 40"), "gobok"));
        // Within the next 44 s, the creature, its button and its blessing image all turn 180
        // together.
        string turned = Play.Run("wait 44");
        Assert.Contains("gobok turned 180", turned);
        Assert.Contains("btn_gobok turned 180", turned);
        Assert.Contains("img_bless turned 180", turned);
        // After turning, it has moved on to (-4.9, 0).
        Assert.Equal((-4.9f, 0f), Play.At(Play.Run("wait 1"), "gobok"));
        // blessOpen toggles the blessing image.
        Play.Run("gobokee.blessOpen");
        Assert.True(Play.Shown("img_bless"));
        Play.Run("gobokee.blessOpen");
        Assert.False(Play.Shown("img_bless"));
    }
}
