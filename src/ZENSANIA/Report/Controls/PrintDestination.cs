/*
 * Lists the two targets a print can go to: a window or a printer.
 */
namespace ZENSANIA.Report.Controls
{
    /// <summary>
    /// 打印目标
    /// </summary>
    public enum PrintDestination
    {
        ToWindow,
        ToPrinter
    }
}
