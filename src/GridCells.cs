using System.Windows.Forms;

/// <summary>
/// Sets a grid cell's value only when it differs from the value the cell holds. Mono's
/// DataGridViewCell raises CellValueChanged and repaints the cell for an equal value held in
/// another object (a new string), where .NET compares with Equals; the grids that fill their cells
/// while painting each row (the contact list, the key lists and the message lists) would repaint
/// without end, and Application.DoEvents (RadioProgrammer.PumpMessages) would never return while
/// one is shown.
/// </summary>
internal static class GridCells
{
    public static void SetValue(DataGridViewCell cell, object value)
    {
        if (!Equals(cell.Value, value))
        {
            cell.Value = value;
        }
    }
}
