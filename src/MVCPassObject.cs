public class MVCPassObject
{
    public System.Object owner;
    public string name;

    public MVCPassObject(System.Object owner, string name)
    {
        this.owner = owner;
        this.name = name;
    }
}
