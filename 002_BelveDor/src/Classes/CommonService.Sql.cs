using System.Text;

namespace BelveDor.Classes
{
    /// <summary>
    /// SQL fragments that the forms and reports build into their queries; they run on the data
    /// file through DMLService.
    /// </summary>
    public partial class CommonService
    {
        #region "SQL Fragments"

        // Encloses a date in SQL: #MM/dd/yyyy#.
        public string J_DateOperator()
        {
            return "#";
        }

        // DateFormatDDMMYYYY: the date column as dd/MM/yyyy text. NullCheck: the column, or '' when Null.
        public string J_SQLDBFormat(string column, J_SQLColFormat format)
        {
            return J_SQLDBFormat(column, J_ColumnType.String, format);
        }

        // NullCheck: the column, or the empty value of its type ('' for String and Date, 0 for
        // Integer) when Null. DateFormatDDMMYYYY: the date column as dd/MM/yyyy text.
        public string J_SQLDBFormat(string column, J_ColumnType columnType, J_SQLColFormat format)
        {
            if (format == J_SQLColFormat.DateFormatDDMMYYYY)
                return "strftime('%d/%m/%Y', " + column + ")";
            if (format == J_SQLColFormat.NullCheck)
                return "IFNULL(" + column + ", " + (columnType == J_ColumnType.Integer ? "0" : "''") + ")";
            return column;
        }

        // Case_End with the column in front of every condition: {"='W'", "T", "Woman", "T"} tests
        // column='W'.
        public string J_SQLDBFormat(string column, J_SQLColFormat format, string[,] caseMatrix)
        {
            return J_CaseEnd(column, caseMatrix, false);
        }

        /// <summary>
        /// Case_End: one CASE over the rows of the matrix, each {condition, flag, value, flag}. A
        /// value flagged "T" is text and is quoted; "F" is a column or expression. The conditions are
        /// tested in order; a row whose condition is "JAYA" is the ELSE part. With no ELSE part a
        /// value that meets no condition gives Null.
        /// </summary>
        public string J_SQLDBFormat(string[,] caseMatrix, J_SQLColFormat format)
        {
            return J_CaseEnd("", caseMatrix, false);
        }

        // J_ElsePart.YES: the last row is the ELSE part, whatever its condition.
        public string J_SQLDBFormat(string[,] caseMatrix, J_SQLColFormat format, J_ElsePart elsePart)
        {
            return J_CaseEnd("", caseMatrix, elsePart == J_ElsePart.YES);
        }

        private string J_CaseEnd(string column, string[,] caseMatrix, bool lastRowIsElse)
        {
            StringBuilder sb = new StringBuilder("CASE");
            int intLastRow = caseMatrix.GetUpperBound(0);
            for (int i = 0; i <= intLastRow; i++)
            {
                string strValue = caseMatrix[i, 3] == "T" ? "'" + J_ReplaceQuote(caseMatrix[i, 2]) + "'" : caseMatrix[i, 2];
                if (caseMatrix[i, 0] == "JAYA" || (lastRowIsElse && i == intLastRow))
                    sb.Append(" ELSE ").Append(strValue);
                else
                    sb.Append(" WHEN ").Append(column).Append(caseMatrix[i, 0]).Append(" THEN ").Append(strValue);
            }
            return sb.Append(" END").ToString();
        }

        #endregion
    }
}
