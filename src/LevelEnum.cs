/// <summary>
/// One value per room, in the order of GameController.Levels.
/// </summary>
public enum LevelEnum
{
    Mutfak,
    Salon,
    YatakOdasi
}
