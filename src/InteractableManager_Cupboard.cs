/// <summary>
/// Cupboard question: DuvaraSabitle is correct; UstuneAgirlikKoy and GerekYok are wrong.
/// </summary>
public class InteractableManager_Cupboard : InteractableManager
{
    public InteractableManager_Cupboard()
        : base("Dolap", "Deprem sırasında dolabın devrilmemesi için ne yapmalısın?",
            OptionEnum.DuvaraSabitle, OptionEnum.UstuneAgirlikKoy, OptionEnum.GerekYok)
    {
    }
}
