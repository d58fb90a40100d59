/// <summary>
/// TV question: KayisIleBagla is correct; FisiniCek and GerekYok are wrong.
/// </summary>
public class InteractableManager_TV : InteractableManager
{
    public InteractableManager_TV()
        : base("Televizyon", "Deprem sırasında televizyonun devrilmemesi için ne yapmalısın?",
            OptionEnum.KayisIleBagla, OptionEnum.FisiniCek, OptionEnum.GerekYok)
    {
    }
}
