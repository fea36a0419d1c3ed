using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Translates forms: a caption that is a text key ("LBL_...", "COL_...", "TXT_...") is replaced
    /// by the text of that key; any other caption, and the text of edit boxes, stays as it is.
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
            string l_Text = TranslateText(form.Text);
            if (l_Text != form.Text)
                form.Text = l_Text;
            TranslateControls(form.Controls);
        }

        /// <summary>Translates the controls and their children.</summary>
        public void TranslateControls(Control.ControlCollection controls)
        {
            if (controls == null)
                return;
            foreach (Control l_Control in controls)
            {
                if (!(l_Control is TextBoxBase))
                {
                    string l_Text = TranslateText(l_Control.Text);
                    if (l_Text != l_Control.Text)
                        l_Control.Text = l_Text;
                }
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
