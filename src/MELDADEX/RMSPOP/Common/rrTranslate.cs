using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Translates forms: a caption that is a text key ("LBL_...", "COL_...", "TXT_...") is replaced
    /// by the text of that key; any other caption stays as the designer wrote it.
    /// </summary>
    public class rrTranslate
    {
        private readonly rrText _text;

        /// <summary>A translator over the session's texts.</summary>
        public rrTranslate(rrText text)
        {
            _text = text;
        }

        /// <summary>Translates the form's caption and all its controls.</summary>
        public void TranslateForm(Form form)
        {
            if (form == null)
                return;
            form.Text = TranslateText(form.Text);
            TranslateControls(form.Controls);
        }

        /// <summary>Translates the controls and their children.</summary>
        public void TranslateControls(Control.ControlCollection controls)
        {
            if (controls == null)
                return;
            foreach (Control l_Control in controls)
            {
                l_Control.Text = TranslateText(l_Control.Text);
                if (l_Control.HasChildren)
                    TranslateControls(l_Control.Controls);
            }
        }

        /// <summary>The text of a caption that is a text key; else the caption itself.</summary>
        public string TranslateText(string caption)
        {
            if (string.IsNullOrEmpty(caption) || caption.IndexOf(' ') >= 0 || caption.IndexOf('_') < 0)
                return caption;
            return _text.Contains(caption) ? _text[caption] : caption;
        }
    }
}
