/// <summary>
/// Wraps a single name string given at construction.
/// </summary>
public class MVCPassObject
{
    public string name;

    public MVCPassObject(System.Object owner, string name)
    {
        this.name = name;
    }
}
