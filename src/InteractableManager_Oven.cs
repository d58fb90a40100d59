/// <summary>
/// Oven question: KayisIleBagla is correct; FisiniCek and KapagiAcikBirak are wrong.
/// </summary>
public class InteractableManager_Oven : InteractableManager
{
    public InteractableManager_Oven()
        : base("Fırın", "Deprem sırasında fırının yerinden kaymaması için ne yapmalısın?",
            OptionEnum.KayisIleBagla, OptionEnum.FisiniCek, OptionEnum.KapagiAcikBirak)
    {
    }
}
