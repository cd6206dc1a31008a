/*
 * Builds the whole window in code in the constructor: one flat start/stop button, plus label rows
 * laid out in a grid of bold captions and plain values. Its only state is the main form reference,
 * used solely to forward button clicks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalvaNix
{
    /// <summary>
    /// Small window that follows the running sequence: its start/stop button acts as the Sequence
    /// tab's, and the main form writes the current action and the times into its labels, found by
    /// name in Controls. Closing it only hides it, since the main form keeps writing to it.
    /// </summary>
    public class SequencerRemoteControl : Form
    {
        /// <summary>
        /// Set once in the constructor and never replaced.
        /// </summary>
        private AstroToolsForm form;

        public SequencerRemoteControl(AstroToolsForm form)
        {
            this.form = form;

            this.Text = "GalvaNix Sequence";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.Black;
            this.Font = new Font("Microsoft Sans Serif", 12F);
            this.ClientSize = new Size(500, 170);

            AJTButton button = new AJTButton();
            button.Name = "button_SEQRC_StartStop";
            button.Text = "Start";
            // Starts disabled, so clicks do nothing until other code enables it.
            button.Enabled = false;
            button.FlatStyle = FlatStyle.Flat;
            button.Cursor = Cursors.Hand;
            button.Location = new Point(12, 12);
            button.Size = new Size(148, 35);
            button.Click += new EventHandler(this.button_SEQRC_StartStop_Click);
            this.Controls.Add(button);

            // Rows at y 60, 85, 110 and 135 share value columns at x 170, 280 and 390. Renaming a
            // named label breaks the lookup by name.
            addLabel("", "Overall", 170, 60, false);
            addLabel("", "Elapsed", 280, 60, false);
            addLabel("", "Remaining", 390, 60, false);
            addLabel("", "Exposure:", 12, 85, true);
            addLabel("label_ActExpTime_Overall", "0h 0m 0s", 170, 85, false);
            addLabel("label_ActExpTime_Elapsed", "0h 0m 0s", 280, 85, false);
            addLabel("label_ActExpTime_Remaining", "0h 0m 0s", 390, 85, false);
            addLabel("", "Sequence (est.):", 12, 110, true);
            // The sequence row has only a Remaining value, so its Overall and Elapsed cells stay
            // empty.
            addLabel("label_SeqTime_Remaining", "0h 0m 0s", 390, 110, false);
            addLabel("", "Action:", 12, 135, true);
            addLabel("label_SeqAction", "None", 170, 135, false);
        }

        private void addLabel(string name, string text, int x, int y, bool caption)
        {
            AJTLabel label = new AJTLabel();
            // Captions all get the empty name, so only value labels have unique names.
            label.Name = name;
            label.Text = text;
            label.AutoSize = true;
            label.Location = new Point(x, y);
            if (caption)
                label.Font = new Font(this.Font, FontStyle.Bold);
            this.Controls.Add(label);
        }

        private void button_SEQRC_StartStop_Click(object sender, EventArgs e)
        {
            // Passes this button as sender, not the Sequence tab's button.
            form.button_SEQ_StartStop_Click(sender, e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a user close becomes a hide; closes for other reasons go through and close the
            // form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
