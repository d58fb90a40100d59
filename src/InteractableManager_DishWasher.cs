/// <summary>
/// Dishwasher question: KayisIleBagla is correct; FisiniCek and KapagiAcikBirak are the wrong
/// options.
/// </summary>
public class InteractableManager_DishWasher : InteractableManager
{
    public InteractableManager_DishWasher()
        : base("Bulaşık Makinesi", "Deprem sırasında bulaşık makinesinin yerinden kaymaması için ne yapmalısın?",
            OptionEnum.KayisIleBagla, OptionEnum.FisiniCek, OptionEnum.KapagiAcikBirak)
    {
    }
}
