/// <summary>
/// What an answer button shows for an option.
/// </summary>
public class FixOption
{
    public string Description { get; private set; }
    public string SpriteName { get; private set; }

    public FixOption(string description, string spriteName)
    {
        Description = description;
        SpriteName = spriteName;
    }
}
