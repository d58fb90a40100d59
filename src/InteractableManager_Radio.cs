/// <summary>
/// Radio question: YapiskanIleSabitle is correct; FisiniCek and GerekYok are the wrong options.
/// </summary>
public class InteractableManager_Radio : InteractableManager
{
    public InteractableManager_Radio()
        : base("Radyo", "Deprem sırasında radyonun raftan düşüp parçalanmaması için ne yapmalısın?",
            OptionEnum.YapiskanIleSabitle, OptionEnum.FisiniCek, OptionEnum.GerekYok)
    {
    }
}
