/// <summary>
/// Cupboard door question: CocukKilidiTak is correct; KapagiAcikBirak and GerekYok are the wrong
/// options.
/// </summary>
public class InteractableManager_CupboardDoor : InteractableManager
{
    public InteractableManager_CupboardDoor()
        : base("Dolap Kapağı", "Deprem sırasında dolap kapağının açılıp içindekilerin düşmemesi için ne yapmalısın?",
            OptionEnum.CocukKilidiTak, OptionEnum.KapagiAcikBirak, OptionEnum.GerekYok)
    {
    }
}
