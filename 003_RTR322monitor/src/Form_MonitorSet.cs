/*
 * Shows the saved monitor settings in controls, lets the user change them, and writes all of them
 * back at once only on OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using RTR322monitor.Properties;

namespace RTR322monitor
{
    /// <summary>
    /// Monitor settings: refresh interval (minutes), points kept on the chart (1 = latest only) and
    /// the chart's colours and hatch. OK saves them; the monitors follow them through myevent2.
    /// </summary>
    public partial class Form_MonitorSet : Form
    {
        public Form_MonitorSet()
        {
            InitializeComponent();
            // Saved values are clamped into each control's range, because NumericUpDown.Value
            // throws outside Minimum..Maximum. A stored interval of 0 shows as 1, and 200 points
            // shows as 144.
            numericInterval.Value = Math.Max(numericInterval.Minimum, Math.Min(numericInterval.Maximum, Settings.Default.monitor_interval));
            numericPoints.Value = Math.Max(numericPoints.Minimum, Math.Min(numericPoints.Maximum, Settings.Default.monitor_pt));
            buttonBackColor.BackColor = Settings.Default.Chart_BackColor;
            buttonForeColor.BackColor = Settings.Default.Chart_ForeColor;
            // The list holds every ChartHatchStyle value, and the saved style is selected after
            // the source is set, since selection needs the items present.
            comboHatch.DataSource = Enum.GetValues(typeof(ChartHatchStyle));
            comboHatch.SelectedItem = Settings.Default.Chart_BackHatchStyle;
        }

        /// <summary>
        /// Both colour buttons share this handler. Each button's BackColor holds its pending colour
        /// until OK reads it.
        /// </summary>
        private void buttonColor_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            using (ColorDialog dialog = new ColorDialog { Color = button.BackColor })
            {
                // Cancelling the colour dialog leaves the previous colour in place.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    button.BackColor = dialog.Color;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Settings.Default.monitor_interval = numericInterval.Value;
            Settings.Default.monitor_pt = numericPoints.Value;
            Settings.Default.Chart_BackColor = buttonBackColor.BackColor;
            Settings.Default.Chart_ForeColor = buttonForeColor.BackColor;
            Settings.Default.Chart_BackHatchStyle = (ChartHatchStyle)comboHatch.SelectedItem;
            // Save persists the values for later runs. Cancel skips this method entirely, so
            // nothing is stored.
            Settings.Default.Save();
            // Setting DialogResult closes the modal form, and the caller sees OK.
            DialogResult = DialogResult.OK;
        }
    }
}
