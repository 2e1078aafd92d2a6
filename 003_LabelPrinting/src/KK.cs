namespace LabelPrinting
{
    /// <summary>
    /// Preview of the registration-card label.
    /// </summary>
    public class KK : Podglad
    {
        public KK(Printer.Dane d) : base("KK", "Model/typ", d.nazwaFiskalna, "Numer fabryczny", d.sn,
            "Numer potwierdzenia", d.pozostale.decyzja, "Numer unikatowy", d.mf)
        {
        }
    }
}
