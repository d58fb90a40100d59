/// <summary>
/// Vase question: YapiskanIleSabitle is correct; UstuneAgirlikKoy and GerekYok are the wrong
/// options.
/// </summary>
public class InteractableManager_Stuff_Fix : InteractableManager
{
    public InteractableManager_Stuff_Fix()
        : base("Vazo", "Deprem sırasında vazonun devrilip kırılmaması için ne yapmalısın?",
            OptionEnum.YapiskanIleSabitle, OptionEnum.UstuneAgirlikKoy, OptionEnum.GerekYok)
    {
    }
}
