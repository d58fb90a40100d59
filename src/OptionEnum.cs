/// <summary>
/// The fix options a question offers; GameController.OptionsDict holds each one's text and sprite.
/// </summary>
public enum OptionEnum
{
    DuvaraSabitle,
    KayisIleBagla,
    CocukKilidiTak,
    KaymazPedKoy,
    KancayaAs,
    YapiskanIleSabitle,
    DestekKoy,
    DolabaKaldir,
    TekerlekleriKilitle,
    FisiniCek,
    UstuneAgirlikKoy,
    KapagiAcikBirak,
    GerekYok
}
