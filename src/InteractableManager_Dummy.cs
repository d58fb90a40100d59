/// <summary>
/// The question of the dummy objects: nothing needs doing, and they never count in the totals.
/// </summary>
public class InteractableManager_Dummy : InteractableManager
{
    public InteractableManager_Dummy()
        : base("Koltuk", "Deprem sırasında alçak ve ağır koltuk için ne yapmalısın?",
            OptionEnum.GerekYok, OptionEnum.DuvaraSabitle, OptionEnum.KayisIleBagla)
    {
    }
}
