/// <summary>
/// A time paired with a CircleType; CircleSpawner's list holds these.
/// </summary>
public class Circle
{
    public float time;
    public CircleType type;

    public Circle(float time, CircleType type)
    {
        this.time = time;
        this.type = type;
    }
}
