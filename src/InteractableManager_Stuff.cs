/// <summary>
/// Heavy-object question: DolabaKaldir is correct; UstuneAgirlikKoy and GerekYok are the wrong
/// options offered.
/// </summary>
public class InteractableManager_Stuff : InteractableManager
{
    public InteractableManager_Stuff()
        : base("Ağır Eşya", "Deprem sırasında yüksekte duran ağır eşyanın düşüp birini yaralamaması için ne yapmalısın?",
            OptionEnum.DolabaKaldir, OptionEnum.UstuneAgirlikKoy, OptionEnum.GerekYok)
    {
    }
}
