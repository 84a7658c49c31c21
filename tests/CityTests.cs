/*
 * xUnit facts that open the City scene through Play with saved values, then send commands in the
 * host's form (Script.method, "wait", "tap", "key") and check the shown texts, sprites,
 * visibility, button state and saved values. Each test chains several steps, so a later check
 * depends on the state that the earlier steps left.
 */
using UnityEngine;
using Xunit;

public class CityTests
{
    [Fact]
    public void CityTalkTypesItsLineAndAnswersTheQuestion()
    {
        Play.Open("City", ("edasdsd0404", 404), ("strNorcountcity", 2), ("strNor2", 5), ("coin", 10), ("likelv", 5));
        // The two-second wait gives the line time to finish typing before its text is compared.
        Play.Run("TextEvt_city.ShowTalkText", "wait 2");
        Assert.Equal(" 뭐 먹을까?", Play.Text("talkTxt"));
        Assert.Equal(("분식!", "빵이 좋아"), (Play.Text("btnTxt1"), Play.Text("btnTxt2")));
        Assert.Equal("17", Play.Text("heartNum"));
        Play.Run("TextEvt_city.choiceBtn2", "wait 2");
        Assert.Equal(" 빵집 가 보자.", Play.Text("talkTxt"));
        Play.Run("TextEvt_city.choiceBtn1", "wait 2");
        Assert.Equal(" 떡볶이 먹자.", Play.Text("talkTxt"));
        // After an answer the choices are hidden and the talk button is back.
        Assert.True(Play.Shown("talkBtn") && !Play.Shown("btn1"));
    }

    [Fact]
    public void EatingChargesThePriceRaisesLikeAndTypesTheShopsLine()
    {
        Play.Open("City", ("coin", 300), ("like", 0), ("likelv", 8));
        Play.Run("Movebtn_city.bunsikOpen", "TextEvt_city.quesEatBunsik1");
        Assert.Equal("순대 가격은 80마음이란다.", Play.Text("eatTalk"));
        Play.Run("TextEvt_city.okEat", "wait 3");
        // The shown price is 80, so coin goes from 300 to 220 while like rises from 0 to 13.
        Assert.Equal((220, 13), (Play.Saved("coin"), Play.Saved("like")));
        // Only membership is checked: the typed line must appear in the resource text once its
        // slashes are removed.
        Assert.Contains(Play.Text("talkTxt").Trim(), System.IO.File.ReadAllText(System.IO.Path.Combine(System.AppContext.BaseDirectory, "Resources", "eatBunsick1.txt")).Replace("/", ""));
        // Sprite names follow the element naming of Scenes: spr_eats[i].
        Assert.Equal("spr_eats[0]", Play.Sprite("eatImg"));
        Assert.True(!Play.Shown("bunsik") && !Play.Shown("charEatMotion") && Play.Shown("talkBtn"));
        Play.Run("Movebtn_city.cafeOpen", "TextEvt_city.quesEatCafe4", "TextEvt_city.okEat", "wait 3");
        // The cafe item costs 100 (220 to 120) and adds 17 like (13 to 30).
        Assert.Equal((120, 30), (Play.Saved("coin"), Play.Saved("like")));
        Assert.Equal("spr_eats[6]", Play.Sprite("eatImg"));
        Play.Run("Movebtn_city.storeOpen", "TextEvt_city.quesEatBread4", "TextEvt_city.okEat");
        Assert.True(Play.Shown("ihavenomoeny"));
        // The bread item costs more than the 120 left, so the notice shows and coin does not move.
        Assert.Equal(120, Play.Saved("coin"));
        Play.Run("TextEvt_city.noEat");
        Assert.True(!Play.Shown("ihavenomoeny") && !Play.Shown("quesImg"));
        Play.Run("Movebtn_city.btnClose", "Movebtn_city.bunsikOpen", "TextEvt_city.quesEatBunsik1", "TextEvt_city.quesEatBunsik2", "TextEvt_city.quesEatBunsik3", "TextEvt_city.quesEatBunsik4");
        // Only the last item asked, bunsik4, is charged: 120 drops to 50, so it costs 70 and the
        // second try at 50 fails.
        Play.Run("TextEvt_city.okEat", "wait 3", "Movebtn_city.bunsikOpen", "TextEvt_city.quesEatBunsik4", "TextEvt_city.okEat");
        Assert.Equal("음 마음이 부족하구나.", Play.Text("eatTalk"));
        Assert.Equal(50, Play.Saved("coin"));
    }

    [Fact]
    public void CityShopRaisesBedLightAndDeskAndSellsEachKeepsakeOnce()
    {
        Play.Open("City", ("coin", 900), ("rain", 60000), ("sleep", 1), ("light", 2), ("coll3", 1));
        // Each keepsake uses four texts, with its sold mark at 4k+1, so the coll3 value in the
        // opening puts the mark at index 13.
        Assert.Equal("품절", Play.Text("txt_today[13]"));
        Assert.Equal(("유리 구슬", "20000", "250"), (Play.Text("txt_today[5]"), Play.Text("txt_today[6]"), Play.Text("txt_today[7]")));
        Play.Run("upgrade_city.upSleep", "upgrade_city.upLight", "upgrade_city.upDesk");
        Assert.Equal((2, 3, 1), (Play.Saved("sleep"), Play.Saved("light"), Play.Saved("desk")));
        Assert.Equal(("Lv.1", "폭신한 이불", "14000", "160"), (Play.Text("txt_sleep[0]"), Play.Text("txt_sleep[1]"), Play.Text("txt_sleep[2]"), Play.Text("txt_sleep[3]")));
        Assert.Equal("따뜻한 무드등", Play.Text("txt_light[1]"));
        Assert.Equal("작은 책상", Play.Text("txt_desk[1]"));
        Play.Run("upgrade_city.upToday", "upgrade_city.upToday3");
        Assert.Equal(("품절", 1, 0), (Play.Text("txt_today[1]"), Play.Saved("coll0"), Play.Saved("ondesk")));
        // The three upgrades and one keepsake together cost 540 coin and 45000 rain.
        Assert.Equal((360, 15000), (Play.Saved("coin"), Play.Saved("rain")));
        Play.Run("upgrade_city.upToday1");
        Assert.True(Play.Shown("btn_shopNo"));
        // upToday1 costs 20000 rain, more than the 15000 left, so the refusal shows and nothing is
        // bought.
        Assert.Equal(0, Play.Saved("coll1"));
        Play.Run("upgrade_city.closeShopNoBtn", "upgrade_city.talkBtn");
        Assert.Equal("4", Play.Text("talkNum"));

        Play.Open("City", ("talk", 0), ("SaveLastTime", Play.Ago(11)));
        Assert.Equal("2", Play.Text("talkNum"));
        Assert.True(Play.Enabled("talkBtn"));
        Play.Open("City", ("talk", 1), ("SaveLastTime", Play.Ago(1)));
        Play.Run("upgrade_city.talkBtn");
        Assert.False(Play.Enabled("talkBtn"));

        Play.Open("City", ("coin", 900), ("rain", 60000));
        Play.Run("upgrade_city.upSleep");
        Assert.True(Play.Shown("btn_shopMaxNo"));
        Play.Run("upgrade_city.closeShopMaxNoBtn", "upgrade_city.upLight");
        Assert.True(Play.Shown("btn_shopMaxNo"));
        Assert.Equal(900, Play.Saved("coin"));
    }

    [Fact]
    public void CityPanelsDoorExitAndTheWayHomeWithTheRain()
    {
        Play.Open("City", ("coin", 600), ("rain", 16000), ("gocitysuccess", 1));
        // Opening with gocitysuccess set takes 100 coin at once and saves scene as 2.
        Assert.Equal((500, 2), (Play.Saved("coin"), Play.Saved("scene")));
        Play.Run("Movebtn_city.setActiveHelp");
        Assert.True(!Play.Shown("helpImgBtn") && !Play.Shown("btn_close"));
        Play.Run("Movebtn_city.menuOpen", "Movebtn_city.infoOpen");
        Assert.True(Play.Shown("btn_menu") && Play.Shown("info"));
        Play.Run("Movebtn_city.optionOpen", "Movebtn_city.openToday");
        Assert.True(Play.Shown("option") && Play.Shown("opentodayImg") && !Play.Shown("info"));
        Play.Run("Movebtn_city.tvOpen", "Movebtn_city.setActiveShopHelp");
        Assert.True(Play.Shown("tvads") && Play.Shown("helpShopBtn") && !Play.Shown("option"));
        Play.Run("Movebtn_city.setActiveShopHelp", "Movebtn_city.btnClose");
        Assert.True(!Play.Shown("tvads") && !Play.Shown("btn_close"));
        Play.Run("Movebtn_city.storeOpen");
        Assert.True(Play.Shown("store") && Play.Shown("autodoorAni") && !Play.Shown("autodoorBtn"));
        // 1.6 seconds is 96 frames, which is enough for the door animation to hand over to the
        // door button.
        Play.Run("wait 1.6");
        Assert.True(!Play.Shown("autodoorAni") && Play.Shown("autodoorBtn"));
        Play.Run("Movebtn_city.storeOpen");
        // A second storeOpen closes the store.
        Assert.False(Play.Shown("store"));
        Play.Run("key escape");
        Assert.True(Play.Shown("noendBtn"));
        Play.Run("TextEvt_city.closeNoEnd", "Movebtn_city.ausureGoRoom", "Movebtn_city.goRoomNo");
        Assert.True(!Play.Shown("noendBtn") && !Play.Shown("ausureReturnImg"));
        Play.Run("upgrade_city.upToday3", "Movebtn_city.ausureGoRoom", "Movebtn_city.goRoom", "wait 2");
        // The last wait gives the requested load its frame, so Main's texts are checked.
        Assert.Equal("Main", PlayerLoop.scene);
        Assert.Equal(("1000", "280"), (Play.Text("rainNum"), Play.Text("heartNum")));
    }

    [Fact]
    public void TheTwoFiguresWalkAcrossAndTheLeafFalls()
    {
        Play.Open("City", ("coin", 0), ("rain", 0));
        string opened = Play.output.ToString();
        (float x, float y)? first = Play.At(opened, "silhouette1");
        (float x, float y)? second = Play.At(opened, "silhouette2");
        string walked = Play.Run("wait 1");
        // The two figures walk in opposite directions during one second.
        Assert.True(Play.At(walked, "silhouette1").Value.x > first.Value.x && Play.At(walked, "silhouette2").Value.x < second.Value.x);
        Assert.InRange(Play.At(walked, "silhouette1").Value.y, -4.6f, -4.4f);
        (float x, float y)? leaf = Play.At(walked, "bagTouch") ?? Play.At(opened, "bagTouch");
        // This waits up to 600 single seconds for the leaf to come into view.
        for (int wait = 0; wait < 600 && !Play.InView(leaf); wait++)
        {
            leaf = Play.At(Play.Run("wait 1"), "bagTouch");
        }
        Assert.InRange(leaf.Value.x, -7f, 7f);
        Play.Run("tap bagTouch", "wait 0.1");
        // Tapping the leaf gives 3 coin and 25 rain from the starting zeros.
        Assert.Equal((3, 25), (Play.Saved("coin"), Play.Saved("rain")));
    }
}
