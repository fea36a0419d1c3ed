using System;
using System.Text;

namespace MELDADEX.RMS.AddOn
{
    /// <summary>Turns errors into the text shown to the user, as the settings ask.</summary>
    public static class ExceptionMng
    {
        /// <summary>How errors are reported.</summary>
        public static ExceptionMode Mode { get; set; }

        /// <summary>The text of the error: its message, with its details in Detail mode.</summary>
        public static string GetText(Exception ex)
        {
            if (ex == null)
                return string.Empty;
            if (Mode != ExceptionMode.Detail)
                return ex.Message;
            StringBuilder l_Text = new StringBuilder();
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                if (l_Text.Length > 0)
                    l_Text.AppendLine().AppendLine("---");
                l_Text.Append(e.GetType().FullName).Append(": ").AppendLine(e.Message);
                l_Text.Append(e.StackTrace);
            }
            return l_Text.ToString();
        }
    }
}
