using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace MELDADEX.APP.Forms
{
    /// <summary>
    /// Window settings of the program's forms (position, size, state), kept per user in a file
    /// under the user's application data folder, one line per form: name=x;y;width;height;state.
    /// The settings are shared by the whole program: <see cref="Read"/> loads them at start,
    /// <see cref="Load"/> places a form and remembers it when it closes, <see cref="Write"/>
    /// keeps them at exit.
    /// </summary>
    public class FormIni
    {
        #region Fields
        private static readonly Dictionary<string, string> _settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        #endregion

        #region Storage
        /// <summary>
        /// The settings file of <paramref name="appName"/> for the current user.
        /// </summary>
        public static string GetFileName(string appName)
        {
            string l_Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), string.IsNullOrEmpty(appName) ? "POP" : appName);
            return Path.Combine(l_Folder, "FormIni.ini");
        }

        /// <summary>
        /// Reads the stored window settings of <paramref name="appName"/>; a missing file leaves
        /// none.
        /// </summary>
        public static void Read(string appName)
        {
            _settings.Clear();
            string l_File = GetFileName(appName);
            if (!File.Exists(l_File)) return;
            foreach (string l_Line in File.ReadAllLines(l_File))
            {
                int l_Pos = l_Line.IndexOf('=');
                if (l_Pos > 0) _settings[l_Line.Substring(0, l_Pos).Trim()] = l_Line.Substring(l_Pos + 1).Trim();
            }
        }

        /// <summary>
        /// Writes the window settings of <paramref name="appName"/>.
        /// </summary>
        public static void Write(string appName)
        {
            string l_File = GetFileName(appName);
            Directory.CreateDirectory(Path.GetDirectoryName(l_File));
            List<string> l_Lines = new List<string>();
            foreach (KeyValuePair<string, string> l_Pair in _settings)
                l_Lines.Add(l_Pair.Key + "=" + l_Pair.Value);
            l_Lines.Sort(StringComparer.OrdinalIgnoreCase);
            File.WriteAllLines(l_File, l_Lines.ToArray());
        }
        #endregion

        #region Forms
        /// <summary>
        /// Places <paramref name="form"/> where it was last closed (when that is still on a
        /// screen) and remembers its place again when it closes.
        /// </summary>
        public void Load(Form form)
        {
            if (form == null) return;
            string l_Value;
            if (_settings.TryGetValue(form.Name, out l_Value))
            {
                string[] l_Parts = l_Value.Split(';');
                int x, y, w, h, s;
                if (l_Parts.Length == 5
                    && int.TryParse(l_Parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out x)
                    && int.TryParse(l_Parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out y)
                    && int.TryParse(l_Parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out w)
                    && int.TryParse(l_Parts[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out h)
                    && int.TryParse(l_Parts[4], NumberStyles.Integer, CultureInfo.InvariantCulture, out s))
                {
                    Rectangle l_Bounds = new Rectangle(x, y, w, h);
                    if (w > 0 && h > 0 && IsOnScreen(l_Bounds))
                    {
                        form.StartPosition = FormStartPosition.Manual;
                        if (form.FormBorderStyle == FormBorderStyle.Sizable || form.FormBorderStyle == FormBorderStyle.SizableToolWindow)
                            form.Bounds = l_Bounds;
                        else
                            form.Location = l_Bounds.Location;
                    }
                    if ((FormWindowState)s == FormWindowState.Maximized) form.WindowState = FormWindowState.Maximized;
                }
            }
            form.FormClosing -= Form_FormClosing;
            form.FormClosing += Form_FormClosing;
        }

        /// <summary>
        /// Remembers the place of <paramref name="form"/>.
        /// </summary>
        public void Save(Form form)
        {
            if (form == null || string.IsNullOrEmpty(form.Name)) return;
            Rectangle l_Bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            FormWindowState l_State = form.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : form.WindowState;
            _settings[form.Name] = string.Join(";", new string[] {
                l_Bounds.X.ToString(CultureInfo.InvariantCulture), l_Bounds.Y.ToString(CultureInfo.InvariantCulture),
                l_Bounds.Width.ToString(CultureInfo.InvariantCulture), l_Bounds.Height.ToString(CultureInfo.InvariantCulture),
                ((int)l_State).ToString(CultureInfo.InvariantCulture) });
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            Save(sender as Form);
        }

        private static bool IsOnScreen(Rectangle bounds)
        {
            foreach (Screen l_Screen in Screen.AllScreens)
                if (l_Screen.WorkingArea.IntersectsWith(bounds)) return true;
            return false;
        }
        #endregion
    }
}
