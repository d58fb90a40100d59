/// <summary>
/// Frame question: YapiskanIleSabitle is correct; UstuneAgirlikKoy and GerekYok are the wrong
/// options.
/// </summary>
public class InteractableManager_Frame : InteractableManager
{
    public InteractableManager_Frame()
        : base("Çerçeve", "Deprem sırasında raftaki fotoğraf çerçevesinin düşmemesi için ne yapmalısın?",
            OptionEnum.YapiskanIleSabitle, OptionEnum.UstuneAgirlikKoy, OptionEnum.GerekYok)
    {
    }
}
