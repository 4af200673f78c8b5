namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.FunctionalDemands;

internal enum FunctionalDemandExportRows
{
    PTTopHeaderRow = 0,
    FirstHeaderRow = 1,
    SecondHeaderRow = 2,
    /// <summary>
    /// This leaves room for the top header and the two header rows at indexes 0 to 2.
    /// </summary>
    FirstDataRow = 3 //row index where the first demands will be started to be written
}
