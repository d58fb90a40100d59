/// <summary>
/// Drawer question: CocukKilidiTak is correct; UstuneAgirlikKoy and GerekYok are the wrong options.
/// </summary>
public class InteractableManager_Drawer : InteractableManager
{
    public InteractableManager_Drawer()
        : base("Çekmece", "Deprem sırasında çekmecenin açılıp düşmemesi için ne yapmalısın?",
            OptionEnum.CocukKilidiTak, OptionEnum.UstuneAgirlikKoy, OptionEnum.GerekYok)
    {
    }
}
