/*
 * Concept kinds that pick expense type, creditor and flex fields.
 */
namespace Alpha.ProcesoFacturasJalvavia.DA
{
    public enum TipoConcepto
    {
        Gravamen,
        Honorarios,
        GastoCuentaYOrden
    }
}
