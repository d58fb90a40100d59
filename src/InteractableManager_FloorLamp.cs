/// <summary>
/// Floor lamp question: KayisIleBagla is correct; FisiniCek and GerekYok are the wrong options.
/// </summary>
public class InteractableManager_FloorLamp : InteractableManager
{
    public InteractableManager_FloorLamp()
        : base("Ayaklı Lamba", "Deprem sırasında ayaklı lambanın devrilmemesi için ne yapmalısın?",
            OptionEnum.KayisIleBagla, OptionEnum.FisiniCek, OptionEnum.GerekYok)
    {
    }
}
