using System;
using System.Globalization;
using System.Windows.Forms;

namespace BelveDor.Classes
{
    /// <summary>
    /// Checks and conversions of the dd/MM/yyyy date boxes (mask "00/00/0000").
    /// </summary>
    public class DateService
    {
        private CommonService cmnService = new CommonService();

        // The date of the box as the database takes it between the date operators, MM/dd/yyyy.
        public string J_ConvertMMddyyyy(MaskedTextBox dateBox)
        {
            DateTime dtDate;
            if (!J_TryParse(dateBox.Text, out dtDate))
                return "";
            return dtDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        }

        // The date of the box as the data file stores it, the value of a date parameter (?).
        public string J_ConvertStoredDate(MaskedTextBox dateBox)
        {
            DateTime dtDate;
            if (!J_TryParse(dateBox.Text, out dtDate))
                return "";
            return dtDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        // "31/03/2011" gives 20110331; text that is not a dd/MM/yyyy date gives 0.
        public int J_ConvertToIntYYYYMMDD(string ddMMyyyy)
        {
            DateTime dtDate;
            if (!J_TryParse(ddMMyyyy, out dtDate))
                return 0;
            return dtDate.Year * 10000 + dtDate.Month * 100 + dtDate.Day;
        }

        // True when nothing is typed in the box.
        public bool J_IsBlankDateCheck(ref MaskedTextBox dateBox, J_ShowMessage showMessage)
        {
            if (dateBox.Text.Replace("/", "").Trim() != "")
                return false;
            if (showMessage == J_ShowMessage.YES)
            {
                cmnService.J_UserMessage("Date - Cannot be Blank");
                dateBox.Select();
            }
            return true;
        }

        public bool J_IsDateValid(MaskedTextBox dateBox)
        {
            DateTime dtDate;
            return J_TryParse(dateBox.Text, out dtDate);
        }

        // True when the to-date is on or after the from-date.
        public bool J_IsDateGreater(ref MaskedTextBox fromDate, ref MaskedTextBox toDate, J_ShowMessage showMessage)
        {
            if (J_ConvertToIntYYYYMMDD(toDate.Text) >= J_ConvertToIntYYYYMMDD(fromDate.Text))
                return true;
            if (showMessage == J_ShowMessage.YES)
            {
                cmnService.J_UserMessage("To Date must not be before From Date");
                toDate.Select();
            }
            return false;
        }

        private bool J_TryParse(string ddMMyyyy, out DateTime date)
        {
            return DateTime.TryParseExact((ddMMyyyy ?? "").Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }
    }
}
