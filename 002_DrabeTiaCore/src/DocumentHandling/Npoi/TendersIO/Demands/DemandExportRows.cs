/*
 * Top header at 0, header rows at 1 and 2, demands from 3.
 */
namespace DrabeTia.Core.DocumentHandling.Npoi.TendersIO.Demands;

internal enum DemandExportRows
{
    PTTopHeaderRow = 0,
    FirstHeaderRow = 1,
    SecondHeaderRow = 2,
    FirstDataRow = 3
}
