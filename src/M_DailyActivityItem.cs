/// <summary>
/// Drives one daily-activity row in the UI. SetInfo reads named fields from a dynamic record and
/// uses them to set the viewer's labels, button caption, visibility and icon, and it stores the
/// record's Id. Start registers on_click on the join button. A click posts an asynchronous
/// "main_on_event" notification through the default NotificationCenter, carrying that stored Id, so
/// SetInfo should run before any click.
/// </summary>
[System.Serializable]
public class M_DailyActivityItem : UnityEngine.MonoBehaviour
{
    public V_DailyActivityItem Viewer;
    public NotificationCenter Msger;
    string id;
    /// <summary>
    /// Holds the last record's Status; SetInfo only handles -1, 0 and 1, so any other value leaves
    /// visibility as it was.
    /// </summary>
    int status = 0;
    /// <summary>
    /// Zero means the icon's original size is not yet captured; the first SetInfo stores it so that
    /// later records can restore it.
    /// </summary>
    int iconWidth = 0;
    int iconHeight = 0;

    public M_DailyActivityItem()
    {
    }

    public virtual void AddEvent()
    {
        Viewer.JoinClickEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "JoinClick")));
    }

    public virtual void Start()
    {
        AddEvent();
    }

    public virtual void on_click(MVCPassObject v)
    {
        // Only the "JoinClick" name registered in AddEvent is handled.
        if("JoinClick" == v.name)
        {
            sendMessage(id, "Activity", "UIActivity", "Join");
        }
    }

    public virtual void SetInfo(System.Object param)
    {
        // Cleared first so that only status 0 leaves text in StatusDes.
        Viewer.StatusDes.text = string.Empty;
        status = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(param, "Status"));
        bool autoJoined = Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(param, "Auto"));
        // Statuses -1 and 1 hide the join button and show the not-in-time label with its own text,
        // while 0 shows the button.
        if(-1 == status)
        {
            Viewer.JoinClickEvent.gameObject.active = false;
            Viewer.NotInTimeObj.active = true;
            Viewer.NotInTime.text = "非活动时间";
        }
        else if(0 == status)
        {
            Viewer.JoinClickEvent.gameObject.active = true;
            Viewer.NotInTimeObj.active = false;
            if(autoJoined)
            {
                Viewer.StatusDes.text = "已自动参加";
            }
            else
            {
                Viewer.StatusDes.text = "正在进行中...";
            }
        }
        else if(1 == status)
        {
            Viewer.JoinClickEvent.gameObject.active = false;
            Viewer.NotInTimeObj.active = true;
            Viewer.NotInTime.text = "已结束";
        }

        int activityType = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(param, "Type"));
        // Type picks the button caption; any value other than 0, 1 or 2 keeps the previous
        // caption.
        switch(activityType)
        {
            case 0:
            {
                Viewer.BtnText.text = "挑战";
                break;
            }

            case 1:
            {
                Viewer.BtnText.text = "领取";
                break;
            }

            case 2:
            {
                Viewer.BtnText.text = "参加";
                break;
            }
        }
        // Adding an empty string turns the Head field into a string.
        string spriteName = Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.field(param, "Head"), string.Empty);
        // This one sprite is resized and turned 90 degrees; others get the first size back, unturned.
        if(0 == iconWidth)
        {
            iconWidth = Viewer.ItemBgIcon.width;
            iconHeight = Viewer.ItemBgIcon.height;
        }

        if(spriteName == "mei_0006_boss3")
        {
            Viewer.ItemBgIcon.SetDimensions(158, 584);
            Viewer.ItemBgIcon.transform.localEulerAngles = new UnityEngine.Vector3(0f, 0f, 90f);
        }
        else
        {
            Viewer.ItemBgIcon.SetDimensions(iconWidth, iconHeight);
            Viewer.ItemBgIcon.transform.localEulerAngles = new UnityEngine.Vector3(0f, 0f, 0f);
        }

        Viewer.ItemBgIcon.spriteName = spriteName;
        Viewer.ActivityTimeDes.text = AsString(Reflect.field(param, "Time"));
        Viewer.RewardIntro.text = AsString(Reflect.field(param, "RewardIntro"));
        id = AsString(Reflect.field(param, "Id"));
        // For these two Ids the time line is rebuilt as a prefix, then StartTime, "-" and EndTime,
        // so "12:00" and "14:00" give the prefix followed by "12:00-14:00"; every other Id shows
        // the Time field.
        if(id == "huodong:7" || id == "huodong:12")
        {
            Viewer.ActivityTimeDes.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("每天  ", Reflect.field(param, "StartTime")), "-"), Reflect.field(param, "EndTime"));
        }
        else
        {
            Viewer.ActivityTimeDes.text = AsString(Reflect.field(param, "Time"));
        }
    }

    /// <summary>
    /// Strings are returned unchanged, and other values are coerced to string by the Boo runtime.
    /// </summary>
    private static string AsString(System.Object value)
    {
        if(!(value is string))
        {
            value = Boo.Lang.Runtime.RuntimeServices.Coerce(value, typeof(string));
        }
        return (string)value;
    }

    private void sendMessage(System.Object param, string node, string from, string thingsName)
    {
        // Event type is always "click"; node, source and thing name come from the caller, and
        // EventParam carries the row's Id.
        haxe.lang.DynamicObject obj = new haxe.lang.DynamicObject();
        Reflect.setField(obj, "EventType", "click");
        Reflect.setField(obj, "EventNode", node);
        Reflect.setField(obj, "EventFrom", from);
        Reflect.setField(obj, "EventThingsName", thingsName);
        Reflect.setField(obj, "EventParam", param);
        NotificationCenter.DefaultCenter().AsynPostNotification(this, "main_on_event", obj);
    }
}
