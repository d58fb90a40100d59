/// <summary>
/// Fridge question: KayisIleBagla is correct; FisiniCek and KapagiAcikBirak are the wrong options.
/// </summary>
public class InteractableManager_Fridge : InteractableManager
{
    public InteractableManager_Fridge()
        : base("Buzdolabı", "Deprem sırasında buzdolabının devrilmemesi için ne yapmalısın?",
            OptionEnum.KayisIleBagla, OptionEnum.FisiniCek, OptionEnum.KapagiAcikBirak)
    {
    }
}
