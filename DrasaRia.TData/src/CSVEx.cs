using System;
using System.Data;
using System.IO;
using System.Text;

namespace DrasaRia.TData
{
	public static class CSVEx
	{
		public static void ToCsv(this DataTable table)
		{
			var result = new StringBuilder();
			DataColumn col;
			foreach (DataRow row in table.Rows)
			{
				for (var i = 0; i < table.Columns.Count; i++)
				{
					col = table.Columns[i];
					if (i != 0)
					{
						result.Append(",");
					}

					// Only string columns containing a comma, quote or line break are quoted; inner quotes are doubled,
					// so a"b,c becomes "a""b,c".
					if (col.DataType == typeof(string) && row[col].ToString().IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
					{
						result.Append("\"" + row[col].ToString().Replace("\"", "\"\"") + "\"");
					}
					else
					{
						result.Append(row[col].ToString());
					}
				}

				result.AppendLine();
			}

			// The file name is the table name plus .csv, relative to the current directory.
			File.WriteAllText(table.TableName + ".csv", result.ToString());
		}
	}
}
