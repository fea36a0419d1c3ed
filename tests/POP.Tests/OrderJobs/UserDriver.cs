using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace POP.Tests.OrderJobs
{
    /// <summary>
    /// Does what a user does on the program's windows: clicks toolbar tools by key and answers the
    /// modal dialogs (cards, message boxes) the program opens, from a timer that runs inside the
    /// dialog's own message loop.
    /// </summary>
    public sealed class UserDriver : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 50 };
        private readonly Queue<KeyValuePair<Type, Action<Form>>> _answers = new Queue<KeyValuePair<Type, Action<Form>>>();
        private DateTime _since = DateTime.Now;

        /// <summary>The texts of the message boxes the program showed.</summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>The first fault an answer raised.</summary>
        public Exception Fault { get; private set; }

        public UserDriver()
        {
            _timer.Tick += Tick;
            _timer.Start();
            Application.Idle += Tick;
        }

        /// <summary>Answers the next modal dialog of type T (a MessageBox: type Form with its answer).</summary>
        public void On<T>(Action<T> answer) where T : Form
        {
            _answers.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), f => answer((T)f)));
        }

        /// <summary>Answers the next message box with the given result.</summary>
        public void OnMessage(DialogResult result)
        {
            _answers.Enqueue(new KeyValuePair<Type, Action<Form>>(null, f => f.DialogResult = result));
        }

        private static bool IsMessageBox(Form form)
        {
            return form.GetType().Name == "MessageBoxForm";
        }

        private static string MessageText(Form form)
        {
            FieldInfo l_Field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return l_Field == null ? form.Text : Convert.ToString(l_Field.GetValue(form));
        }

        private void Tick(object sender, EventArgs e)
        {
            Form l_Top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
            if (l_Top == null)
            {
                _since = DateTime.Now;
                return;
            }
            try
            {
                bool l_Box = IsMessageBox(l_Top);
                if (l_Box && !Messages.Contains(MessageText(l_Top) + "#" + l_Top.GetHashCode()))
                {
                    Messages.Add(MessageText(l_Top));
                }
                if (_answers.Count > 0 && (l_Box ? _answers.Peek().Key == null : _answers.Peek().Key != null && _answers.Peek().Key.IsInstanceOfType(l_Top)))
                {
                    _since = DateTime.Now;
                    Action<Form> l_Answer = _answers.Dequeue().Value;
                    // Answered as a message of its own, so that the timer ticks on in the
                    // dialogs the answer opens.
                    l_Top.BeginInvoke((MethodInvoker)delegate
                    {
                        try
                        {
                            l_Answer(l_Top);
                        }
                        catch (Exception ex)
                        {
                            if (Fault == null) Fault = ex;
                            l_Top.DialogResult = DialogResult.Cancel;
                        }
                    });
                }
                else if (l_Box || (DateTime.Now - _since).TotalSeconds > 20)
                {
                    // A dialog nobody expected: closed the way Escape closes it.
                    l_Top.DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                if (Fault == null) Fault = ex;
                l_Top.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>Clicks the tool of the given key on the form's toolbars, ribbon or menus.</summary>
        public static void Click(Control form, string key)
        {
            ToolStripItem l_Item = Tool(form, key);
            if (!l_Item.Available) throw new InvalidOperationException("Tool " + key + " is hidden on " + form.Name);
            if (!l_Item.Enabled) throw new InvalidOperationException("Tool " + key + " is disabled on " + form.Name);
            // A user clicks where the tool (or the menu it is in) shows: not under another tool.
            ToolStripItem l_Shown = l_Item;
            while (l_Shown.OwnerItem != null) l_Shown = l_Shown.OwnerItem;
            if (l_Shown.Placement != ToolStripItemPlacement.Main || l_Shown.Owner.Items.Cast<ToolStripItem>().Any(i => i != l_Shown && i.Available && i.Placement == ToolStripItemPlacement.Main && i.Bounds.IntersectsWith(l_Shown.Bounds)))
                throw new InvalidOperationException("Tool " + key + " is out of sight on " + form.Name);
            l_Item.PerformClick();
            Application.DoEvents();
        }

        /// <summary>The tool of the given key as the form shows it.</summary>
        public static ToolStripItem Tool(Control form, string key)
        {
            ToolStripItem l_Item = Items(form).FirstOrDefault(i => i.Name == key);
            if (l_Item == null) throw new InvalidOperationException("No tool " + key + " on " + form.Name);
            return l_Item;
        }

        private static IEnumerable<ToolStripItem> Items(Control parent)
        {
            foreach (Control l_Child in parent.Controls)
            {
                ToolStrip l_Strip = l_Child as ToolStrip;
                if (l_Strip != null)
                    foreach (ToolStripItem l_Item in Flatten(l_Strip.Items)) yield return l_Item;
                foreach (ToolStripItem l_Item in Items(l_Child)) yield return l_Item;
            }
        }

        private static IEnumerable<ToolStripItem> Flatten(ToolStripItemCollection items)
        {
            foreach (ToolStripItem l_Item in items)
            {
                yield return l_Item;
                ToolStripDropDownItem l_Drop = l_Item as ToolStripDropDownItem;
                if (l_Drop != null)
                    foreach (ToolStripItem l_Inner in Flatten(l_Drop.DropDownItems)) yield return l_Inner;
            }
        }

        /// <summary>A new purchase order card, opened as the order list's Add opens it, with the supplier typed in.</summary>
        public static MELDADEX.POP.frmOrderCard NewOrderCard(string supplier)
        {
            var l_Card = new MELDADEX.POP.frmOrderCard(MELDADEX.APP.Core.Shared.Contracts.PurchaseOrderType.Purchase, null);
            if (!l_Card.OpenRecord(MELDADEX.RMSPOP.Forms.Base.CardFormAction.AddNew, 0)) throw new InvalidOperationException("The new order card did not open");
            l_Card.Show();
            Application.DoEvents();
            Enter(l_Card, "txtSupplier", supplier);
            return l_Card;
        }

        /// <summary>Types into a control of the form and leaves it, so its Validating handler runs.</summary>
        public static void Enter(Form form, string control, object value)
        {
            Control l_Box = form.Controls.Find(control, true)[0];
            l_Box.Focus();
            // The editor's own Value first (a currency editor's hides its base's).
            PropertyInfo l_Value = l_Box.GetType().GetProperty("Value", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) ?? l_Box.GetType().GetProperty("Value");
            if (l_Value != null && !(value is string)) l_Value.SetValue(l_Box, value, null);
            else l_Box.Text = Convert.ToString(value);
            MethodInfo l_Validate = typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic);
            var l_Args = new System.ComponentModel.CancelEventArgs();
            l_Validate.Invoke(l_Box, new object[] { l_Args });
            if (l_Args.Cancel) throw new InvalidOperationException(control + " refused " + value);
        }

        /// <summary>Presses a button of the form.</summary>
        public static void Press(Form form, string button)
        {
            Control l_Button = form.Controls.Find(button, true)[0];
            l_Button.GetType().GetMethod("PerformClick", Type.EmptyTypes).Invoke(l_Button, null);
            Application.DoEvents();
        }

        /// <summary>
        /// Clicks a cell of a grid with the left (or right) mouse button: the window messages of a
        /// click go through the grid's own handling (focus, Enter, mouse down and up).
        /// </summary>
        public static void ClickCell(Control grid, int row, string column, bool right = false)
        {
            DataGridView l_View = (DataGridView)grid;
            int l_Column = l_View.Columns[column].Index;
            System.Drawing.Rectangle l_Cell = l_View.GetCellDisplayRectangle(l_Column, row, false);
            ClickAt(grid, l_Cell.Left + l_Cell.Width / 2, l_Cell.Top + l_Cell.Height / 2, right);
        }

        /// <summary>Clicks a control at a point of its client area, as ClickCell clicks a cell.</summary>
        public static void ClickAt(Control control, int x, int y, bool right = false)
        {
            IntPtr l_At = (IntPtr)((y << 16) | x);
            Send(control, right ? 0x0204 : 0x0201, (IntPtr)(right ? 2 : 1), l_At);
            Send(control, right ? 0x0205 : 0x0202, IntPtr.Zero, l_At);
            Application.DoEvents();
        }

        /// <summary>Presses a key on the control that has the focus, as the message loop passes it.</summary>
        public static void Key(Control control, Keys key)
        {
            Message l_Key = Message.Create(control.Handle, 0x0100, (IntPtr)key, IntPtr.Zero);
            if (!control.PreProcessMessage(ref l_Key)) Send(control, 0x0100, (IntPtr)key, IntPtr.Zero);
            Application.DoEvents();
        }

        /// <summary>Types text into the grid's cell being edited and presses Tab.</summary>
        public static void TypeInCell(Control grid, string text)
        {
            Control l_Editor = ((DataGridView)grid).EditingControl;
            if (l_Editor == null) throw new InvalidOperationException("No cell is being edited on " + grid.Name);
            l_Editor.Text = text;
            Message l_Tab = Message.Create(l_Editor.Handle, 0x0100, (IntPtr)Keys.Tab, IntPtr.Zero);
            l_Editor.PreProcessMessage(ref l_Tab);
            Application.DoEvents();
        }

        private static void Send(Control control, int message, IntPtr wParam, IntPtr lParam)
        {
            Message l_Message = Message.Create(control.Handle, message, wParam, lParam);
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { l_Message });
        }

        public void Dispose()
        {
            Application.Idle -= Tick;
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
