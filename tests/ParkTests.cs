/*
 * Checks the park scene, opened through Play.Open with chosen saved values. It covers talk, the
 * trash and the passing baque that pay on a tap, the cat and dalgona sales once a visit, and the
 * park's panels and the way back to the room. Moving objects are followed by waiting in steps and
 * reading the last place the host printed, until Play.InView says a tap can reach them.
 */
using UnityEngine;
using Xunit;

public class ParkTests
{
    [Fact]
    public void ParkTalkTypesItsLineAndAnswersTheQuestion()
    {
        // strNorcountpark 4 with strNor4 5 selects the question line. The talk pays 7 hearts (10
        // to 17) and 1 like.
        Play.Open("Park", ("edasdsd0404", 404), ("strNorcountpark", 4), ("strNor4", 5), ("coin", 10), ("likelv", 5));
        Play.Run("TextEvt_park.ShowTalkText", "wait 2");
        Assert.Equal(" 공원 좋아?", Play.Text("talkTxt"));
        Assert.Equal(("좋아!", "조금 추워"), (Play.Text("btnTxt1"), Play.Text("btnTxt2")));
        Assert.Equal((17, 1), (Play.Saved("coin"), Play.Saved("like")));
        // Each answer button types its own reply, and afterwards the talk button returns in place
        // of the choices.
        Play.Run("TextEvt_park.choiceBtn2", "wait 2");
        Assert.Equal(" 담요 가져올 걸 그랬다.", Play.Text("talkTxt"));
        Play.Run("TextEvt_park.choiceBtn1", "wait 2");
        Assert.Equal(" 나도. 나오길 잘했어.", Play.Text("talkTxt"));
        Assert.True(Play.Shown("talkBtn") && !Play.Shown("btn1"));
    }

    [Fact]
    public void TrashTypesARemarkAndPickingItUpPaysAndCounts()
    {
        Play.Open("Park", ("coin", 10), ("rain", 0), ("trashnum", 24));
        // The remark is typed during the wait, so output from opening and from the wait are joined
        // before the dropped trash is looked for.
        string shown = Play.output.ToString() + Play.Run("TextEvt_park.showItemTrash", "wait 2");
        // Resources/itemTrash.txt holds each remark after a /쓰레기/ label with its characters joined
        // by '/'. The typed text must match one of them.
        Assert.Contains("/쓰레기/" + string.Join("/", Play.Text("talkTxt").Trim().ToCharArray()), System.IO.File.ReadAllText(System.IO.Path.Combine(System.AppContext.BaseDirectory, "Resources", "itemTrash.txt")));
        (float x, float y)? dropped = Play.At(shown, "wepTouch");
        // Waits in one-second steps, up to 600, until the dropped trash prints a place inside the
        // view.
        for (int second = 0; second < 600 && !Play.InView(dropped); second++)
        {
            dropped = Play.At(Play.Run("wait 1"), "wepTouch");
        }
        // Trash lands in the bottom band of the view.
        Assert.InRange(dropped.Value.x, -7f, 7f);
        Assert.InRange(dropped.Value.y, -4.8f, -3f);
        int counted = Play.Saved("trashnum");
        // A tap sends the trash to (-8, -8), out of view, and pays 3 hearts and 25 water.
        Assert.Equal((-8f, -8f), Play.At(Play.Run("tap wepTouch", "wait 0.02"), "wepTouch"));
        Assert.Equal((13, 25), (Play.Saved("coin"), Play.Saved("rain")));
        // The trash is gone after the first tap, so a second tap finds nothing and pays nothing.
        Assert.Contains("nothing to tap: wepTouch", Play.Run("tap wepTouch", "wait 0.1"));
        Assert.Equal((13, 25), (Play.Saved("coin"), Play.Saved("rain")));
        // The count is read after the drop, so one pickup adds exactly one. The trash flag is set
        // once the count reaches 25.
        Assert.Equal(counted + 1, Play.Saved("trashnum"));
        Assert.Equal(counted + 1 >= 25 ? 1 : 0, Play.Saved("trash"));
    }

    [Fact]
    public void AHundredTrashPaysTwentyHeartsOnTheNextVisit()
    {
        // A count of 100 shows the fullest trash sprite, index 5.
        Play.Open("Park", ("coin", 10), ("trashnum", 100));
        Assert.Equal("spr_trash[5]", Play.Sprite("trashB"));
        // Opening the memo pays 20 hearts (10 to 30) and resets the count, so opening it again
        // pays nothing.
        Play.Run("Movebtn_park.memoTrashOpen");
        Assert.True(Play.Shown("memoTrash"));
        Assert.Equal((30, 0), (Play.Saved("coin"), Play.Saved("trashnum")));
        Play.Run("Movebtn_park.memoTrashOpen");
        Assert.Equal(30, Play.Saved("coin"));
    }

    [Fact]
    public void TheCatIsFedOnceAVisitAndLeavesAPawAtFourteen()
    {
        // catlike 13 is one short of the paw, and 120 hearts cover the 50-heart feed.
        Play.Open("Park", ("coin", 120), ("catlike", 13));
        Play.Run("TextEvt_park.showItemSeed", "wait 2");
        Assert.Equal("먹이를 줄까?\n(마음 50을 줍니다.)", Play.Text("txt_seedW"));
        Assert.True(Play.Shown("seedTxt"));
        // Feeding takes 50 hearts (120 to 70) and raises catlike to 14.
        Play.Run("TextEvt_park.seedY");
        Assert.Equal((70, 14), (Play.Saved("coin"), Play.Saved("catlike")));
        Assert.True(Play.Shown("catHeartImg") && !Play.Shown("seedTxt"));
        // At 14, the next tap on the cat toasts the paw message.
        Assert.Contains("toast: 고양이와 친해졌다.어딘가 발도장을 찍었다.", Play.Run("TextEvt_park.showItemSeed", "wait 2"));
        // A second feed in the same visit is refused without charge.
        Play.Run("TextEvt_park.seedY");
        Assert.Equal("배불러 보인다.", Play.Text("txt_seedW"));
        Assert.Equal(70, Play.Saved("coin"));
        Play.Run("TextEvt_park.seedN");
        Assert.False(Play.Shown("seedTxt"));

        // A new visit with 40 hearts is refused for lack of hearts.
        Play.Open("Park", ("coin", 40));
        Play.Run("TextEvt_park.showItemSeed", "wait 2", "TextEvt_park.seedY");
        Assert.Equal("마음이 부족해..", Play.Text("txt_seedW"));
    }

    [Fact]
    public void DalgonaIsSoldOnceAVisitForFiftyHearts()
    {
        Play.Open("Park", ("coin", 60), ("like", 1));
        Play.Run("TextEvt_park.showgoldTalkImg");
        Assert.True(Play.Shown("goldTalkImg"));
        // Dalgona takes 50 hearts (60 to 10), records one dalgona and adds 10 like.
        Play.Run("TextEvt_park.eatgoldTalkImg");
        Assert.Equal((10, 1, 11), (Play.Saved("coin"), Play.Saved("dalgona"), Play.Saved("like")));
        Assert.True(Play.Shown("charEatMotion") && !Play.Shown("goldTalkImg"));
        // The eating motion ends after about two seconds and the normal motion returns.
        Play.Run("wait 2.1");
        Assert.True(!Play.Shown("charEatMotion") && Play.Shown("charNomlMotion"));
        // A second purchase in the same visit is refused.
        Play.Run("TextEvt_park.showgoldTalkImg", "TextEvt_park.eatgoldTalkImg");
        Assert.Equal("이제 없단다.", Play.Text("txt_goldeatW"));

        Play.Open("Park", ("coin", 40));
        // Closing the talk leaves the heart sign up. With 40 hearts, the price is quoted and
        // eating is refused.
        Play.Run("TextEvt_park.showgoldTalkImg", "TextEvt_park.closegoldTalkImg");
        Assert.True(Play.Shown("goldHeartImg") && !Play.Shown("goldTalkImg"));
        Assert.Equal("...달고나 하나에\n      50이란다", Play.Text("txt_goldeatW"));
        Play.Run("TextEvt_park.eatgoldTalkImg");
        Assert.Equal("음 마음이 부족하구나.", Play.Text("txt_goldeatW"));
    }

    [Fact]
    public void TheBaquePassesByAndATapPaysMoreWhileTheLeafIsOut()
    {
        Play.Open("Park", ("coin", 10), ("rain", 0));
        // The script instance is read so the test can tell whether the leaf is out.
        wepMaker_park maker = (wepMaker_park)Game.Script("wepMaker_park");
        (float x, float y)? passing = null;
        // Waits in half-second steps, up to 2400, until the baque prints a place inside the view.
        for (int step = 0; step < 2400 && !Play.InView(passing); step++)
        {
            passing = Play.At(Play.Run("wait 0.5"), "baqueTouch");
        }
        // Half a second later it is further right, so it travels left to right.
        Assert.True(Play.At(Play.Run("wait 0.5"), "baqueTouch").Value.x > passing.Value.x);
        // The leaf counts as out if either the static flag or the instance's random pick is 1.
        bool leafOut = wepMaker_park.leafShow == 1 || maker.leafRnd == 1;
        passing = Play.At(Play.Run("tap baqueTouch", "wait 0.02"), "baqueTouch");
        // A tap sends the baque to (-14.5, 0), off to the left.
        Assert.Equal((-14.5f, 0f), passing);
        // Without the leaf, a tap pays 3 hearts and 25 water. With the leaf, it pays 50 water and
        // no hearts.
        Assert.Equal(leafOut ? (10, 50) : (13, 25), (Play.Saved("coin"), Play.Saved("rain")));
        for (int step = 0; step < 2400 && (wepMaker_park.leafShow != 1 || !Play.InView(passing)); step++)
        {
            // "??" keeps the last known place for half-seconds in which the baque printed none.
            passing = Play.At(Play.Run("wait 0.5"), "baqueTouch") ?? passing;
        }
        int coin = Play.Saved("coin");
        int rain = Play.Saved("rain");
        Play.Run("tap baqueTouch", "wait 0.1");
        // With the leaf out, the tap adds 50 water and leaves hearts unchanged.
        Assert.Equal((coin, rain + 50), (Play.Saved("coin"), Play.Saved("rain")));
    }

    [Fact]
    public void ParkPanelsHelpExitAndTheWayHome()
    {
        // Saved scene 0 becomes 1 on opening the park.
        Play.Open("Park", ("scene", 0));
        Assert.Equal(1, Play.Saved("scene"));
        Assert.True(Play.Shown("helpImgBtn"));
        // Help is up on arrival, and setActiveHelp closes it along with the close button.
        Play.Run("Movebtn_park.setActiveHelp");
        Assert.True(!Play.Shown("helpImgBtn") && !Play.Shown("btn_close"));
        Play.Run("Movebtn_park.menuOpen", "Movebtn_park.infoOpen");
        Assert.True(Play.Shown("btn_menu") && Play.Shown("info") && Play.Shown("btn_close"));
        // Park panels replace each other as the room's panels do.
        Play.Run("Movebtn_park.optionOpen");
        Assert.True(Play.Shown("option") && !Play.Shown("info"));
        Play.Run("Movebtn_park.parkShopOpen", "Movebtn_park.setActiveShopHelp");
        Assert.True(Play.Shown("parkShop") && Play.Shown("helpShopBtn") && !Play.Shown("option"));
        Play.Run("Movebtn_park.setActiveShopHelp", "Movebtn_park.tvOpen");
        Assert.True(Play.Shown("tvads") && !Play.Shown("parkShop") && !Play.Shown("helpShopBtn"));
        Play.Run("Movebtn_park.btnClose");
        Assert.True(!Play.Shown("tvads") && !Play.Shown("btn_close"));
        // Escape in the park offers the no-end popup.
        Play.Run("key escape");
        Assert.True(Play.Shown("noendBtn"));
        Play.Run("TextEvt_park.closeNoEnd", "TextEvt_park.lovePopup", "TextEvt_park.closeTitle", "TextEvt_park.closeWetBtn");
        Assert.True(!Play.Shown("noendBtn") && !Play.Shown("titleBtn"));
        // One farewell toggle from the default sets endck to 2.
        Assert.Contains("toast: 기본인사로 변경되었습니다.", Play.Run("TextEvt_park.changeToastTxt"));
        Assert.Equal(2, Play.Saved("endck"));
        // goRoomNo only dismisses the question, while goRoom loads Main after the wait.
        Play.Run("Movebtn_park.ausureGoRoom", "Movebtn_park.goRoomNo");
        Assert.False(Play.Shown("ausureReturnImg"));
        Play.Run("Movebtn_park.ausureGoRoom", "Movebtn_park.goRoom", "wait 2");
        Assert.Equal("Main", PlayerLoop.scene);
        Assert.False(Play.Shown("titleBtn"));
    }
}
