/*
 * Checks through xUnit how an activity item's view changes as SetInfo receives parsed key=value
 * activities, and how a join click reaches observers. Each test builds a fresh item with
 * Program.Build. Show feeds one activity and returns the same view, so repeated calls on one model
 * test what carries over between updates.
 */
using Xunit;

public class JobTests
{
    static V_DailyActivityItem Show(M_DailyActivityItem model, params string[] args)
    {
        model.SetInfo(Program.Activity(args));
        return model.Viewer;
    }

    [Fact]
    public void ShowsAnActivity()
    {
        M_DailyActivityItem model = Program.Build();
        UISprite icon = model.Viewer.ItemBgIcon;
        // The sprite starts at 584x158. The test expects the first activity to swap width and
        // height and turn the sprite 90 degrees, and the second activity, with another head, to
        // swap them back and reset the turn.
        icon.SetDimensions(584, 158);
        V_DailyActivityItem v = Show(model, "Status=0", "Auto=false", "Type=2", "Head=mei_0006_boss3", "Time=10:00",
            "RewardIntro=gold", "Id=huodong:7", "StartTime=12:00", "EndTime=14:00");
        Assert.Equal((true, false, "参加", "正在进行中...", "每天  12:00-14:00", "gold"),
            (v.JoinClickEvent.gameObject.active, v.NotInTimeObj.active, v.BtnText.text, v.StatusDes.text, v.ActivityTimeDes.text, v.RewardIntro.text));
        Assert.Equal(("mei_0006_boss3", 158, 584, 90f), (icon.spriteName, icon.width, icon.height, icon.transform.localEulerAngles.z));
        Show(model, "Head=mei_0001", "Id=huodong:3", "Time=10:00");
        Assert.Equal((584, 158, 0f, "10:00"), (icon.width, icon.height, icon.transform.localEulerAngles.z, v.ActivityTimeDes.text));
    }

    [Fact]
    public void JoinReachesObserversOnTheNextFrame()
    {
        M_DailyActivityItem model = Program.Build();
        EventPrinter observer = Program.Widget<EventPrinter>();
        NotificationCenter.DefaultCenter().AddObserver(observer, "main_on_event");
        model.Start();
        Show(model, "Status=0", "Id=huodong:3").JoinClickEvent.OnClick();
        // Nothing arrives yet because posting only queues; the Update on the next line delivers
        // it.
        Assert.Null(observer.received);
        NotificationCenter.DefaultCenter().Update();
        Assert.Equal("[EventType, click] [EventNode, Activity] [EventFrom, UIActivity] [EventThingsName, Join] [EventParam, huodong:3]",
            string.Join(" ", ((haxe.lang.DynamicObject)observer.received).fields));
    }

    [Theory]
    [InlineData("-1", "非活动时间")]
    [InlineData("1", "已结束")]
    public void OutOfHoursHidesTheButtonAndMissingHeadIsEmpty(string status, string text)
    {
        V_DailyActivityItem v = Show(Program.Build(), "Status=" + status);
        // ItemBgIcon's spriteName is expected to be empty, not null, when no Head key is given.
        Assert.Equal((false, true, text, ""), (v.JoinClickEvent.gameObject.active, v.NotInTimeObj.active, v.NotInTime.text, v.ItemBgIcon.spriteName));
    }

    [Fact]
    public void AutoJoinedThenOtherStatusKeepsTheButtonAndClearsTheText()
    {
        M_DailyActivityItem model = Program.Build();
        Assert.Equal("已自动参加", Show(model, "Status=0", "Auto=true").StatusDes.text);
        V_DailyActivityItem v = Show(model, "Status=2");
        Assert.Equal((true, false, ""), (v.JoinClickEvent.gameObject.active, v.NotInTimeObj.active, v.StatusDes.text));
    }

    [Fact]
    public void TypeLabelsAndUnknownTypeKeepsTheLast()
    {
        M_DailyActivityItem model = Program.Build();
        Assert.Equal("挑战", Show(model, "Type=0").BtnText.text);
        Assert.Equal("领取", Show(model, "Type=1").BtnText.text);
        // Type 7 has no label of its own, so the test expects the text left by Type 1.
        Assert.Equal("领取", Show(model, "Type=7").BtnText.text);
    }
}
