namespace LabelPrinting
{
    /// <summary>
    /// Preview of the packaging label.
    /// </summary>
    public class OP : Podglad
    {
        public OP(Printer.Dane d) : base("OP", "Nazwa handlowa", d.nazwaHandlowa, "Index", d.index, "Rok produkcji", d.rok,
            "Waga brutto", d.waga, "Nr fabryczny", d.sn)
        {
        }
    }
}
