/*
 * Lets the user pick the print orientation and paper for a graph. The constructor fills the radio
 * buttons from the saved p_direction setting and fills the paper list from the printer. OK saves
 * the orientation to user settings, writes both choices into printDocument1's default page
 * settings, and closes with DialogResult.OK.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace RTR322monitor
{
    /// <summary>
    /// Page setup of a graph's print: orientation (saved in p_direction, true = portrait) and paper,
    /// kept in printDocument1's default page settings.
    /// </summary>
    public partial class Form_PageSet : Form
    {
        public Form_PageSet()
        {
            InitializeComponent();
            radioPortrait.Checked = Properties.Settings.Default.p_direction;
            radioLandscape.Checked = !Properties.Settings.Default.p_direction;
            foreach (PaperSize size in printDocument1.PrinterSettings.PaperSizes)
                comboPaper.Items.Add(new PaperItem(size));
            // When the printer lists no paper sizes, two fixed sizes are offered instead;
            // PaperSize takes width and height in hundredths of an inch.
            if (comboPaper.Items.Count == 0)
            {
                comboPaper.Items.Add(new PaperItem(new PaperSize("A4", 827, 1169)));
                comboPaper.Items.Add(new PaperItem(new PaperSize("Letter", 850, 1100)));
            }
            // The first listed paper is preselected every time the form opens, because only the
            // orientation is saved between runs.
            comboPaper.SelectedIndex = 0;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.p_direction = radioPortrait.Checked;
            Properties.Settings.Default.Save();
            printDocument1.PrinterSettings.DefaultPageSettings.PaperSize = ((PaperItem)comboPaper.SelectedItem).Size;
            printDocument1.PrinterSettings.DefaultPageSettings.Landscape = radioLandscape.Checked;
            DialogResult = DialogResult.OK;
        }

        private class PaperItem
        {
            public readonly PaperSize Size;

            public PaperItem(PaperSize size)
            {
                Size = size;
            }

            public override string ToString()
            {
                return Size.PaperName;
            }
        }
    }
}
