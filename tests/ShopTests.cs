/*
 * Drives the room through the Play harness: each test seeds saved values with Play.Start, fires
 * button handlers with Play.Run, then reads the shown text, sprites, visibility and saved values
 * back. Saved times come from Play.Ago, so the away-time rules for rain, talks, the glass and the
 * video reward can be checked with exact numbers. Together the tests cover the shop prices, the
 * timers, the daily gift, recolouring, keepsakes with the ending, and both kinds of ads.
 */
using System;
using System.Globalization;
using UnityEngine;
using Xunit;

/// <summary>The room's shop, timers, gifts, recolouring, keepsakes and ads.</summary>
public class ShopTests
{
    [Fact]
    public void UpgradesSpendBothPricesShowTheNextLevelAndRefuseWhenShort()
    {
        // Together the book and window upgrades take 20 coin and 1000 rain, which leaves 80 coin
        // and 2000 rain.
        Play.Start(("coin", 100), ("rain", 3000));
        Play.Run("upgrade.upBook", "upgrade.upWindow");
        Assert.Equal(new[] { "Lv.1", "책 한 권", "1000", "20" }, new[] { Play.Text("txt_book[0]"), Play.Text("txt_book[1]"), Play.Text("txt_book[2]"), Play.Text("txt_book[3]") });
        Assert.Equal("닦은 창문", Play.Text("txt_window[1]"));
        Assert.Equal(80, Play.Saved("coin"));
        Assert.Equal("2000", Play.Text("rainNum"));
        // With only 80 coin left, the wall upgrade is refused: the refusal popup shows and neither
        // the wall level nor the coin changes.
        Play.Run("upgrade.upWall");
        Assert.True(Play.Shown("btn_shopNo"));
        Assert.Equal(0, Play.Saved("wall"));
        Assert.Equal(80, Play.Saved("coin"));
        Play.Run("upgrade.closeShopNoBtn");
        Assert.False(Play.Shown("btn_shopNo"));
    }

    [Fact]
    public void OneTimeItemsAndTheLightToItsTopShowWhatTheyUnlock()
    {
        // The light starts at level 1, so one more upgrade reaches its top level and shows the
        // switch.
        Play.Start(("coin", 800), ("rain", 37000), ("light", 1));
        Assert.Equal(("Lv.0", "거북이", "8000", "250"), (Play.Text("txt_turtle[0]"), Play.Text("txt_turtle[1]"), Play.Text("txt_turtle[2]"), Play.Text("txt_turtle[3]")));
        Play.Run("upgrade.upTurtle", "upgrade.upSeed", "upgrade.upSleep", "upgrade.upGlass", "upgrade.uplight");
        Assert.True(Play.Shown("turtle") && Play.Shown("seedBtn") && Play.Shown("sleepckBtn"));
        Assert.Equal("Lv.MAX", Play.Text("txt_glass[0]"));
        Assert.Equal("Lv.MAX", Play.Text("txt_light[0]"));
        Assert.Equal("무드등", Play.Text("txt_light[1]"));
        Assert.True(Play.Shown("switchImg"));
        // Five purchases take coin: 800-250-100-290-15-80 leaves 65. Only four take rain:
        // 37000-8000-2000-19000-6000 leaves 2000.
        Assert.Equal(800 - 250 - 100 - 290 - 15 - 80, Play.Saved("coin"));
        Assert.Equal(37000 - 8000 - 2000 - 19000 - 6000, Play.Saved("rain"));
        // Buying the turtle again after it is owned does not bring up the refusal popup.
        Play.Run("upgrade.upTurtle");
        Assert.False(Play.Shown("btn_shopNo"));
    }

    /// <summary>
    /// Rain grows by 5 a minute from 100: 90 minutes gives 100+450=550. At 8000 minutes only 36000
    /// is added, giving 36100, and a warning shows. At 30000 minutes rain stays at 100 with a
    /// different warning. Without a saved coin, nothing is added.
    /// </summary>
    [Theory]
    [InlineData(90, true, 550, null)]
    [InlineData(8000, true, 36100, "장기간 방치로 인해 물탱크기능이 멈췄다.\n이제 작동한다.")]
    [InlineData(30000, true, 100, "빗물이 너무 모여 물탱크가 터져버렸다.\n겨우 수리했다.")]
    [InlineData(8000, false, 100, null)]
    public void RainGathersFiveAMinuteWhileAwayWithinTheTankCaps(int minutes, bool played, int rain, string warning)
    {
        Play.Start(played ? new (string, object)[] { ("rain", 100), ("coin", 0), ("Time", Play.Ago(minutes)) } : new (string, object)[] { ("rain", 100), ("Time", Play.Ago(minutes)) });
        Assert.Equal(rain.ToString(), Play.Text("rainNum"));
        Assert.Equal(warning != null, Play.Shown("warningBtn"));
        if (warning != null)
        {
            Assert.Equal(warning, Play.Text("warningTxt"));
            Play.Run("upgrade.closeWarning");
            Assert.False(Play.Shown("warningBtn"));
        }
    }

    [Fact]
    public void TimesSavedBeforeTheLanguageChangedStillLetTheRoomStart()
    {
        // The culture is process-wide, so it is saved here and put back in the finally block,
        // which keeps other tests from being affected.
        CultureInfo language = CultureInfo.CurrentCulture;
        try
        {
            CultureInfo.CurrentCulture = new CultureInfo("ko-KR");
            // The time is saved under the Korean culture and then read back under the US one; 90
            // minutes still adds 450 rain.
            Play.Start(("rain", 100), ("Time", Play.Ago(90)));
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            Play.Restart();
            Assert.DoesNotContain("error:", Play.output.ToString());
            Assert.Equal("550", Play.Text("rainNum"));
            // After the restart the saved time must parse under the current culture.
            Assert.True(DateTime.TryParse(PlayerPrefs.GetString("Time"), out DateTime _));
        }
        finally
        {
            CultureInfo.CurrentCulture = language;
        }
    }

    [Fact]
    public void TalksComeBackEveryFiveMinutesAndTheButtonRestsAtZero()
    {
        // With 11 minutes gone, two talks come back, one for each full five minutes.
        Play.Start(("talk", 0), ("SaveLastTime", Play.Ago(11)));
        Assert.Equal("2", Play.Text("talkNum"));
        // Using the last talk sets the button to its resting text, disables it, and saves 0 talks.
        Play.Start(("talk", 1), ("SaveLastTime", Play.Ago(1)));
        Play.Run("upgrade.talkBtn");
        Assert.Equal("쉬는중", Play.Text("txt_bntText"));
        Assert.False(Play.Enabled("talkBtn"));
        Assert.Equal(0, Play.Saved("talk"));
    }

    [Fact]
    public void DailyGiftGivesHeartsAndRainThenCountsDownTwelveHours()
    {
        // The gift adds 50 hearts (5 to 55) and 500 rain (10 to 510) and starts a countdown that
        // shows 11:59 right away.
        Play.Start(("coin", 5), ("rain", 10));
        Assert.True(Play.Enabled("btn_gudoc"));
        Play.Run("Movebtn.gudocOpen");
        Assert.True(Play.Shown("gudoc"));
        Assert.Equal("55", Play.Text("heartNum"));
        Assert.Equal("510", Play.Text("rainNum"));
        Assert.Equal("11:59", Play.Text("txt_gudoc"));
        Assert.False(Play.Enabled("btn_gudoc"));
        Play.Run("Movebtn.btnClose");
        // A second open is refused because the button is off, and the hearts and rain stay as they
        // were.
        Assert.Contains("button off: btn_gudoc", Play.Run("Movebtn.gudocOpen"));
        Assert.Equal(("55", "510"), (Play.Text("heartNum"), Play.Text("rainNum")));
    }

    [Fact]
    public void TopLevelItemsCycleTheirColours()
    {
        // Every item is at its top level. Offline rain and talk recovery are seeded too, and the
        // check at 115 shows they still work alongside the colour changes.
        Play.Start(("window", 8), ("wall", 2), ("light", 5), ("sleep", 4), ("clock", 5), ("draw", 9), ("frame", 5), ("book", 9), ("desk", 3), ("flower", 10), ("wallColor", 3),
            ("rain", 100), ("coin", 0), ("Time", Play.Ago(90)), ("talk", 0), ("SaveLastTime", Play.Ago(11)));
        Assert.Equal(("550", "2"), (Play.Text("rainNum"), Play.Text("talkNum")));
        Play.Run("upgrade.changeWindowColor", "upgrade.changeRoomColor", "upgrade.changeLightColor", "upgrade.changeSleepColor",
            "upgrade.changeClockColor", "upgrade.changeDrawColor", "upgrade.changeFrameColor", "upgrade.changeBookColor",
            "upgrade.changeDeskColor", "upgrade.changeSeedColor");
        Assert.Equal("spr_windowColorImg[1]", Play.Sprite("window"));
        // A saved wall colour of 3 steps around to sprite 0.
        Assert.Equal("spr_wallColorImg[0]", Play.Sprite("wall"));
        Assert.Equal("spr_light[4]", Play.Sprite("light"));
        Assert.Equal("spr_sleepColorImg[1]", Play.Sprite("bed"));
        Assert.Equal("spr_clockColorImg[1]", Play.Sprite("clockImg"));
        Assert.Equal("spr_draw[1]", Play.Sprite("drawImg"));
        Assert.Equal("spr_frameColorImg[1]", Play.Sprite("frameImg"));
        Assert.Equal("spr_bookColorImg[1]", Play.Sprite("book"));
        Assert.Equal("spr_deskColorImg[1]", Play.Sprite("desk"));
        Assert.Equal("spr_seedColorImg[1]", Play.Sprite("seed"));
        Assert.Equal(1, Play.Saved("windowColor"));
    }

    [Fact]
    public void AKeepsakeGoesOnTheDeskAndTheEndingPlaysAfterAnOutingAtLevelTwelve()
    {
        // The ending shows because the like level is 12 and an outing has just ended.
        Play.Start(("likelv", 12), ("outback", 1), ("ondesk", 0), ("coll0", 1), ("coll1", 1), ("coll2", 1), ("coll3", 1),
            ("coll4", 1), ("coll5", 1), ("coll6", 1), ("coll7", 1));
        Assert.True(Play.Shown("endingImg") && Play.Shown("txt_endingHint"));
        Play.Run("upgrade.collectNum3", "upgrade.collectCk");
        Assert.Equal("spr_today[3]", Play.Sprite("today"));
        Assert.True(Play.Shown("today"));
        Assert.True(Play.Shown("collections_btn[3]") && !Play.Shown("collections_btn[0]"));
        // Right, right, left moves from page 0 to 2 and back to page 1.
        Play.Run("upgrade.endingRight", "upgrade.endingRight", "upgrade.endingLeft");
        Assert.Equal("spr_ending[1]", Game.Find("endingImg").GetComponent<UnityEngine.UI.Image>().sprite.name);
        Play.Run("upgrade.endingRight", "upgrade.endingRight", "upgrade.endingRight", "upgrade.endingRight");
        Assert.True(Play.Shown("endingBtn3") && !Play.Shown("endingBtn2"));
        // Closing the ending saves keepsake 8 and puts it on the desk. It does not show again
        // after a restart.
        Play.Run("upgrade.endingClose");
        Assert.False(Play.Shown("endingImg"));
        Assert.Equal("spr_today[8]", Play.Sprite("today"));
        Assert.Equal(1, Play.Saved("coll8"));
        Play.Restart();
        Assert.False(Play.Shown("endingImg"));
    }

    [Fact]
    public void TheGlassFillsWithTimeAndPaysFiveRainAUnit()
    {
        // The glass holds 6 units. After 34 seconds it holds 7, and collecting pays 7×5=35 rain,
        // taking rain from 100 to 135 and emptying the glass.
        Play.Start(("glass", 1), ("water", 6), ("rain", 100));
        Play.Run("wait 34");
        Assert.Equal(7, Play.Saved("water"));
        Play.Run("Movebtn.getGlassWater");
        Assert.Equal("물을 35만큼 모았다.", Play.Text("txt_glassShow"));
        Assert.Equal("135", Play.Text("rainNum"));
        Assert.Equal(0, Play.Saved("water"));
        Play.Run("Movebtn.getGlassClose");
        Assert.False(Play.Shown("btn_glassShow"));
    }

    [Fact]
    public void VideoRewardWaitsFiveMinutesThenRefillsTalk()
    {
        // The video button stays disabled 2 minutes after the last video and is enabled after 6.
        // Watching one sets talks to 5.
        Play.Start(("talk", 1), ("nums", 1), ("Times", Play.Ago(2)), ("SaveLastTime", Play.Ago(0)));
        Assert.False(Play.Enabled("_BtnUnityAds"));
        Play.Start(("talk", 1), ("nums", 1), ("Times", Play.Ago(6)), ("SaveLastTime", Play.Ago(0)));
        Assert.True(Play.Enabled("_BtnUnityAds"));
        Assert.Contains("ad: video", Play.Run("AdsShow.OnBtnUnityAds"));
        Assert.Equal("5", Play.Text("talkNum"));
        Assert.True(Play.Shown("tvImg"));
        Play.Run("AdsShow.closeDelBtn");
        Assert.False(Play.Shown("delBtn"));
    }

    [Fact]
    public void TheFullScreenAdShowsOnTheTwentySecondCountedClick()
    {
        // A count of 20 only goes up to 21. The next click, at 21, shows the full-screen ad and
        // resets the count to 0, and the click after that counts 1.
        Play.Start(("ad", 20));
        Assert.DoesNotContain("ad: full screen", Play.Run("Admob.OnClickAdmobFullAds"));
        Assert.Equal(21, Play.Saved("ad"));
        Assert.Contains("ad: full screen", Play.Run("Admob.OnClickAdmobFullAds"));
        Assert.Equal(0, Play.Saved("ad"));
        Play.Run("Admob.OnClickAdmobFullAds");
        Assert.Equal(1, Play.Saved("ad"));
    }
}
