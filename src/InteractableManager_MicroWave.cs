/// <summary>
/// Microwave question: KaymazPedKoy is correct; FisiniCek and GerekYok are the wrong options, shown
/// after it.
/// </summary>
public class InteractableManager_MicroWave : InteractableManager
{
    public InteractableManager_MicroWave()
        : base("Mikrodalga Fırın", "Deprem sırasında mikrodalga fırının tezgahtan kayıp düşmemesi için ne yapmalısın?",
            OptionEnum.KaymazPedKoy, OptionEnum.FisiniCek, OptionEnum.GerekYok)
    {
    }
}
