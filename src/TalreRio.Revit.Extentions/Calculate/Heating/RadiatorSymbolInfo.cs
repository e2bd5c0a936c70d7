/*
 * Holds a Revit family symbol together with a power and a length, and formats all three as a
 * semicolon-separated key=value string.
 */
namespace TalreRio.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public Autodesk.Revit.DB.FamilySymbol symbol;
        public double Power;
        public double Length;
        public RadiatorSymbolInfo(Autodesk.Revit.DB.FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }

        public override string ToString()
        {
            // Reads symbol.Id, so symbol must be non-null when this runs.
            return "symbolId="+symbol.Id.ToString()+";Power="+Power.ToString()+";Length="+Length.ToString();
        }
    }
}
