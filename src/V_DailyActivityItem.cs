/// <summary>
/// Holds the label, button, sprite and panel references that Program.Build wires up for one
/// activity item.
/// </summary>
[System.Serializable]
public class V_DailyActivityItem : UnityEngine.MonoBehaviour
{
    public UIButton JoinClickEvent;
    public UILabel StatusDes;
    public UILabel NotInTime;
    public UILabel BtnText;
    public UILabel ActivityTimeDes;
    public UILabel RewardIntro;
    public UnityEngine.GameObject NotInTimeObj;
    public UISprite ItemBgIcon;
}
