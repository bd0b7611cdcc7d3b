// The start: does the engine's part for one item, as its prefab and one frame would.
using System;

/// <summary>
/// Observer whose method name matches the notification name, since SendMessage finds the method by
/// that name; it keeps the last payload.
/// </summary>
public class EventPrinter : UnityEngine.MonoBehaviour
{
    public Object received;

    public virtual void main_on_event(Object data)
    {
        received = data;
        // Printing a Dictionary through string.Join writes each entry as [key, value]; the cast
        // assumes the payload is a DynamicObject.
        Console.WriteLine("main_on_event " + string.Join(" ", ((haxe.lang.DynamicObject)data).fields));
    }
}

public static class Program
{
    /// <summary>
    /// Each widget gets its own GameObject, so each has a separate active flag and transform.
    /// </summary>
    public static T Widget<T>() where T : UnityEngine.Component, new() => new UnityEngine.GameObject().AddComponent<T>();

    public static M_DailyActivityItem Build()
    {
        M_DailyActivityItem model = Widget<M_DailyActivityItem>();
        V_DailyActivityItem view = model.Viewer = model.gameObject.AddComponent<V_DailyActivityItem>();
        view.JoinClickEvent = Widget<UIButton>();
        view.BtnText = Widget<UILabel>();
        view.StatusDes = Widget<UILabel>();
        view.NotInTime = Widget<UILabel>();
        // The panel object is the NotInTime label's own object.
        view.NotInTimeObj = view.NotInTime.gameObject;
        view.ItemBgIcon = Widget<UISprite>();
        view.ActivityTimeDes = Widget<UILabel>();
        view.RewardIntro = Widget<UILabel>();
        return model;
    }

    public static haxe.lang.DynamicObject Activity(params string[] args)
    {
        haxe.lang.DynamicObject param = new haxe.lang.DynamicObject();
        foreach(string arg in args)
        {
            // Splits at the first '=' only, so "Time=10:00" keeps its colon; an argument without
            // '=' makes pair[1] throw.
            string[] pair = arg.Split('=', 2);
            // A repeated key keeps the last value.
            Reflect.setField(param, pair[0], pair[1]);
        }
        return param;
    }

    public static void Main(string[] args)
    {
        M_DailyActivityItem model = Build();
        NotificationCenter.DefaultCenter().AddObserver(Widget<EventPrinter>(), "main_on_event");
        model.Start();
        model.SetInfo(Activity(args));
        V_DailyActivityItem v = model.Viewer;
        UISprite icon = v.ItemBgIcon;
        Console.WriteLine($"button shown={v.JoinClickEvent.gameObject.active} label={v.BtnText.text}\nstatus={v.StatusDes.text}\n"
            + $"panel shown={v.NotInTimeObj.active} text={v.NotInTime.text}\nsprite={icon.spriteName} size={icon.width}x{icon.height} "
            + $"turn={icon.transform.localEulerAngles.z}\ntime={v.ActivityTimeDes.text}\nreward={v.RewardIntro.text}");
        if(v.JoinClickEvent.gameObject.active)
        {
            v.JoinClickEvent.OnClick();
        }
        // Delivers the join notification queued by the click; registration only has to happen
        // before this call.
        NotificationCenter.DefaultCenter().Update();
    }
}
