/*
 * Shows the rating-plate fields on the shared preview as seven caption and value pairs, with the
 * decision and voltage taken from pozostale.
 */
namespace LabelPrinting
{
    /// <summary>
    /// Preview of the rating-plate label.
    /// </summary>
    public class TZ : Podglad
    {
        public TZ(Printer.Dane d) : base("TZ", "Nazwa fiskalna", d.nazwaFiskalna, "Nr decyzji", d.pozostale.decyzja,
            "Nr unikatowy", d.mf, "Rok prod", d.rok, "Napięcie, prąd", d.pozostale.napieciePrad, "ETH MAC", d.mac, "Nr fabryczny", d.sn)
        {
        }
    }
}
