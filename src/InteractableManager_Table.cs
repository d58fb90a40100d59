/// <summary>
/// Wheeled table question: TekerlekleriKilitle is correct; UstuneAgirlikKoy and GerekYok are the
/// wrong options.
/// </summary>
public class InteractableManager_Table : InteractableManager
{
    public InteractableManager_Table()
        : base("Masa", "Deprem sırasında tekerlekli masanın yerinden kaymaması için ne yapmalısın?",
            OptionEnum.TekerlekleriKilitle, OptionEnum.UstuneAgirlikKoy, OptionEnum.GerekYok)
    {
    }
}
