/// <summary>
/// Shelf question: DestekKoy is correct; UstuneAgirlikKoy and GerekYok are wrong.
/// </summary>
public class InteractableManager_Shelf : InteractableManager
{
    public InteractableManager_Shelf()
        : base("Raf", "Deprem sırasında rafın çökmemesi için ne yapmalısın?",
            OptionEnum.DestekKoy, OptionEnum.UstuneAgirlikKoy, OptionEnum.GerekYok)
    {
    }
}
