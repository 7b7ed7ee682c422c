/*
 * Holds one exported row: a counterparty's short name, full name and role text.
 */
namespace Brivalin.Plugin.Quariro.Utilities.CounterParty
{
    class ExportData
    {
        public string ShortName { get; set; }
        public string Name { get; set; }
        public string Comment { get; set; }
    }
}
