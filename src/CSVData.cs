using System;
using System.Collections.Generic;

/// <summary>
/// A separated-values sheet whose first line names the columns; the other lines are its rows.
/// </summary>
public class CSVData
{
    private readonly List<string> _columns;
    private readonly List<string[]> _rows = new List<string[]>();

    public CSVData(string text, char separator)
    {
        string[] lines = text.Replace("\r", string.Empty).Split('\n');
        _columns = new List<string>(lines[0].Split(separator));
        // A final line break does not start another row.
        int count = lines.Length > 1 && lines[lines.Length - 1] == string.Empty ? lines.Length - 1 : lines.Length;
        for (int i = 1; i < count; i++)
            _rows.Add(lines[i].Split(separator));
    }

    /// <summary>
    /// The number of rows, the header line not counted.
    /// </summary>
    public int Count
    {
        get { return _rows.Count; }
    }

    /// <summary>
    /// The cell of the row in the named column; empty, never null, when the cell or column is missing.
    /// </summary>
    public string GetString(int row, string column)
    {
        int index = _columns.IndexOf(column);
        string[] cells = _rows[row];
        return index >= 0 && index < cells.Length ? cells[index] : string.Empty;
    }
}
