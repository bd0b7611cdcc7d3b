// Stand-in for the NGUI widgets, which are not on these machines: only the members the scripts call.
public class UILabel : UnityEngine.MonoBehaviour { public string text; }

public class UISprite : UnityEngine.MonoBehaviour
{
    public string spriteName;
    public int width, height;
    public void SetDimensions(int w, int h) { width = w; height = h; }
}

public class UIButton : UnityEngine.MonoBehaviour
{
    public System.Collections.Generic.List<EventDelegate> onClick = new();
    public void OnClick() { foreach (EventDelegate d in onClick) d.Execute(); }
}

public class EventDelegate
{
    readonly System.Action run;
    public EventDelegate(object target, string methodName, object parameter) =>
        run = () => target.GetType().GetMethod(methodName).Invoke(target, new[] { parameter });
    public void Execute() => run();
}
