using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms.DataVisualization.Charting;

namespace RTR322monitor
{
    public partial class Form_Open : System.Windows.Forms.Form
    {
        public string wkPath;

        /// <summary>
        /// Static, so the graphs outlive this dialog. The array length is the index the next new
        /// graph gets.
        /// </summary>
        public static Form_Graph[] form_g = new Form_Graph[0];	// Child form (only one)

        public Form_Open()
        {
            InitializeComponent();
        }

        /// <summary>
        /// List displays the file.
        /// </summary>
        /// <returns>false:File list display error</returns>
        private bool DispFileList(string r_name)
        {
            Define dfn = new Define();
            wkPath = dfn.RetDownloadDirectory(r_name);
	        if (!Directory.Exists(wkPath))
	        {
                // When there is no folder, it is ended by assuming that there is no file.
                return false;
			}

            // all files
            string[] files = Directory.GetFiles(wkPath);
            // With no files, or no folder, the list stays empty and false is returned.
            if (files.Count() == 0)
            {
                return false;
            }

            // Make it descending order.
            var lst = files.OrderByDescending(s => s);

            // Add in listBox.
            foreach (string fname in lst)
            {
                // Only Extensions. TRX Files.
                if (Path.GetExtension(fname) != ".trx") continue;

                listBox2.Items.Add(Path.GetFileName(fname));
            }

            return true;
        }

        /// <summary>
        /// Display dialog: Open File.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)	// "Open File" button
        {
            // Remote name operation.
            if (combo_rName.Text == "")
            {
                MessageBox.Show(Owner, "Select a Remote Unit name.");
                return;
            }

            subOpenFile(textBox1.Text);
        }

        /// <summary>
        /// Graph display New burrow
        /// </summary>
        /// <param name="gr">Graph index</param>
        /// <param name="filename">File Name</param>
        private void OpenNewGraph(int gr, string filename)
        {
            // Callers pass the current length, so this appends one slot and keeps the existing
            // graphs. A smaller gr would cut off graphs at the end.
            Array.Resize(ref form_g, gr + 1);
            form_g[gr] = new Form_Graph();

            // The file name is appended straight to wkPath, which must already end with a
            // separator.
            form_g[gr].fullFileName = wkPath + filename;

            if (combo_rName.Text == "")
            {
				// If there is no selected folder name, the 2nd hierarchy is set to.
				int index = wkPath.LastIndexOf("\\");
                string path = wkPath.Remove(index);
                int lenth = path.Length;
                index = path.LastIndexOf("\\");
                path = path.Substring(index + 1, lenth - index - 1);

				form_g[gr].RemoteName = path;
                form_g[gr].chart1.Titles[0].Text = path + " - File:" + filename;
			}
            else
            {
				form_g[gr].RemoteName = combo_rName.Text;
                form_g[gr].chart1.Titles[0].Text = combo_rName.Text + " - File:" + filename;
			}

			form_g[gr].chart1.Titles[0].Text = combo_rName.Text + " - File:" + filename;
            // Each graph raises this event back to this dialog.
            form_g[gr].myeventG += new Form_Graph.MyEventHandler(ReOpen_Graph);
            form_g[gr].Show();
        }

        /// <summary>
        /// Display dialog： Cancel
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)	// "Cancel" button
        {
            this.Close();
        }

        /// <summary>
        /// Remote Unit name: Changed by ComboBox selection item change
        /// </summary>
        private void change_select(object sender, EventArgs e)	// ComboBox remote
        {
            // An empty textBox1 makes Delete remove the whole unit folder. Clearing it here means
            // the next Delete targets the folder just selected.
            textBox1.Text = null;
            listBox2.Items.Clear();

            DispFileList(combo_rName.SelectedItem.ToString());
        }

        /// <summary>
        /// Switch color of chart1 to seashell.
        /// </summary>
        public void ReOpen_Graph() // part of EventHandler
        {
            foreach (Form_Graph f_graph in this.OwnedForms)
            {
                f_graph.chart1.BackColor = Color.SeaShell;
            }
        }

        /// <summary>
        /// Form_Closing event function
        /// </summary>
        private void Open_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears Form_First's reference to this dialog as it closes.
            Form_First.fm_open = null;
        }

		/// <summary>
		/// Delete the selected file
		/// </summary>
		private void buttonDelete_Click(object sender, EventArgs e)	// "Delete File" button
		{
			string s_tshow = null;

			if (textBox1.Text == "")
            {
				// Show confirmation message if nothing is selected.
				if (combo_rName.SelectedItem != null)
                {
					s_tshow = combo_rName.SelectedItem.ToString();

					if (DialogResult.Yes == MessageBox.Show(this, $"This will delete the folder \"{s_tshow}\".\rIs that OK?",
                            "log-EZ for Windows", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
						try
						{
							// Delete the specified directory.
							System.IO.Directory.Delete(wkPath, true);
						}
						catch (System.SystemException)
						{
							MessageBox.Show("Specified file cannot be found.");
							return;
						}

						combo_rName.Items.RemoveAt(combo_rName.SelectedIndex);
                        combo_rName.Text = null;
                        listBox2.Items.Clear();

                        if (combo_rName.Items.Count != 0)
                        {
                            // Selecting the first remaining unit fires change_select, which sets
                            // wkPath and refills the file list.
                            combo_rName.SelectedIndex = 0;
                        }
                    }
                }
            }
			else
			{
				// Show confirmation message if file is selected.
				s_tshow = combo_rName.SelectedItem.ToString();
				var s_fname = textBox1.Text;

				if (DialogResult.Yes == MessageBox.Show(this, $"This will delete the file \"{s_fname}\".\rIs that OK?",
						"log-EZ for Windows", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					try
					{
						File.Delete(this.wkPath + s_fname);
					}
					catch (System.SystemException)
					{
						MessageBox.Show("Specified file cannot be found.");
						return;
					}

					listBox2.Items.Remove(textBox1.Text);
				}
			}
		}

        /// <summary>
        /// TextBox1: Clear when the remote combo box is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            // Clicking the combo also clears the file choice, so Delete falls back to the folder.
            textBox1.Text = null;
        }

		/// <summary>
		/// Select file(TRX), From comboBox change or textBox change.
		/// </summary>
		private void select_file()
		{
			listBox1.Items.Clear();

			if(textBox1.Text == "") return;

			string full_name = wkPath + textBox1.Text;

			if (File.Exists(full_name) == false)
			{
				MessageBox.Show("Specified file cannot be found.");
				return;
			}

			int gr = 0;
			int requestCount = 0;
			DateTime startTime = default(DateTime);

			// requestCount and startTime are filled in by this call. Both stay at their initial
			// values unless it sets them.
			Form_Graph.TRXDataToBuf(full_name, gr, ref requestCount, ref startTime);

			listBox1.Items.Add("Date/Time Period of Recording :");
			if (Form_First.dateForm)
			{
				listBox1.Items.Add("      " + startTime.ToString("MMM/d/yyyy HH:mm:ss"));
				// The end time is start + 10 min × (readings − 1). For example, 7 readings
				// starting at 09:00 end at 10:00.
				listBox1.Items.Add("            ~ " + startTime.AddMinutes((10 * (requestCount - 1))).ToString("MMM/d/yyyy HH:mm:ss"));
			}
			else
			{
				listBox1.Items.Add("      " + startTime.ToString("d/MMM/yyyy HH:mm:ss"));
				listBox1.Items.Add("            ~ " + startTime.AddMinutes((10 * (requestCount - 1))).ToString("d/MMM/yyyy HH:mm:ss"));
			}
			listBox1.Items.Add("");
			listBox1.Items.Add("Recording Interval : 10 min.");
			listBox1.Items.Add("");
			listBox1.Items.Add("Number of Readings : " + requestCount);
		}

		/// <summary>
		/// ListBox: Open by double click.
		/// </summary>
		private void listBox2_DoubleClick(object sender, EventArgs e)
		{
			var lBox = (ListBox)sender;
			if (lBox.SelectedItem == null)
            {
				return;
			}

			var file_name = lBox.SelectedItem.ToString();

			// Remote name operation.
			if (file_name == "")
			{
				MessageBox.Show(Owner, "Select a Remote Unit name.");
				return;
			}

			subOpenFile(file_name);
		}

		/// <summary>
		/// ListBox: Get the name of the selected file from the listbox.
		/// </summary>
		private void listBox2_MouseDown(object sender, MouseEventArgs me)
		{
			var lBox = (ListBox)sender;
			if (lBox.SelectedItem == null)
			{
				return;
			}

			var file_name = lBox.SelectedItem.ToString();
			// textBox1 holds the file that Open and Delete act on.
			textBox1.Text = file_name;

			listBox1.Items.Clear();

			if (file_name == null) return;

			string full_name = wkPath + file_name;

			if (File.Exists(full_name) == false)
			{
				MessageBox.Show("Specified file cannot be found.");
				return;
			}

			int gr = 0;
			int requestCount = 0;
			DateTime startTime = default(DateTime);

			Form_Graph.TRXDataToBuf(full_name, gr, ref requestCount, ref startTime);

			listBox1.Items.Add("Date/Time Period of Recording :");
			if (Form_First.dateForm)
			{
				listBox1.Items.Add("      " + startTime.ToString("MMM/d/yyyy HH:mm:ss"));
				listBox1.Items.Add("            ~ " + startTime.AddMinutes((10 * (requestCount - 1))).ToString("MMM/d/yyyy HH:mm:ss"));
			}
			else
			{
				listBox1.Items.Add("      " + startTime.ToString("d/MMM/yyyy HH:mm:ss"));
				listBox1.Items.Add("            ~ " + startTime.AddMinutes((10 * (requestCount - 1))).ToString("d/MMM/yyyy HH:mm:ss"));
			}
			listBox1.Items.Add("");
			listBox1.Items.Add("Recording Interval : 10 min.");
			listBox1.Items.Add("");
			listBox1.Items.Add("Number of Readings : " + requestCount);
		}

		/// <summary>
		/// Data file open opreation.
		/// </summary>
		private void subOpenFile(string file_name)
		{
			// gr is both the graph count and the index a new graph takes.
			int gr = form_g.Count();
			bool same_graph = false;

			if (string.IsNullOrEmpty(file_name))
			{
				MessageBox.Show("Select a file name.");   // Select a file name.
				return;
			}

			// Check file
			if (File.Exists(this.wkPath + file_name) == false)
			{
				MessageBox.Show("Specified file cannot be found.");
				return;
			}

			if (gr == 0)
            {
                OpenNewGraph(gr, file_name);
                // Set so the final check does not open a second graph.
                same_graph = true;
            }
            else
            {
                for (int i = 0; i < gr; i++)
                {
                    // If the same remote is opened, "Do you want to display this data file in the same graph?"
                    if (form_g[i].RemoteName != null && combo_rName.Text == form_g[i].RemoteName)
                    {
						string str;
						try
						{
							str = form_g[i].chart1.Titles[0].Text;
						}
						catch (NullReferenceException)
						{
							// If the graph at i cannot give its title, it is dropped: later
							// entries shift down one slot and the array shrinks. For example, with
							// 3 graphs and i = 1, entry 2 moves to 1 and the length becomes 2. The
							// new graph then opens at the new length.
							if (i < gr)
							{
								for (int n = i + 1; n < gr; n++)
								{
									form_g[n - 1] = form_g[n];
								}
							}
							Array.Resize(ref form_g, gr - 1);
							gr = form_g.Length;
							break;
						}

						DialogResult dlg_res = MessageBox.Show(this, "Do you want to display this data file in the same graph?",
									  "Graph Display Confirmation", MessageBoxButtons.YesNo);
						if (dlg_res == DialogResult.Yes)
						{
							Title V1 = form_g[i].chart1.Titles[0];
							V1.Text = V1.Text + "+File:" + file_name;
							form_g[i].fullFileName = this.wkPath + file_name;
							form_g[i].Form_Graph_Add();
							same_graph = true;
							break;
						}
						// Only the first graph for the same remote is offered. Answering No falls
						// through to opening a new graph.
						break;
                    }
                }
            }

            if (!same_graph)
            {
                OpenNewGraph(gr, file_name);
            }
        }

	}
}
