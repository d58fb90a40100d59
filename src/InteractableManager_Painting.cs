/// <summary>
/// Painting question: KancayaAs is correct; KaymazPedKoy and GerekYok are wrong.
/// </summary>
public class InteractableManager_Painting : InteractableManager
{
    public InteractableManager_Painting()
        : base("Tablo", "Deprem sırasında tablonun duvardan düşmemesi için ne yapmalısın?",
            OptionEnum.KancayaAs, OptionEnum.KaymazPedKoy, OptionEnum.GerekYok)
    {
    }
}
