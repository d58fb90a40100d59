/// <summary>
/// Library question: DuvaraSabitle is correct; UstuneAgirlikKoy and KaymazPedKoy are the wrong
/// options.
/// </summary>
public class InteractableManager_Library : InteractableManager
{
    public InteractableManager_Library()
        : base("Kitaplık", "Deprem sırasında kitaplığın devrilmemesi için ne yapmalısın?",
            OptionEnum.DuvaraSabitle, OptionEnum.UstuneAgirlikKoy, OptionEnum.KaymazPedKoy)
    {
    }
}
