/*
 * Extends the print preview so that pressing print first shows a printer selection dialog, and
 * with AutoClose the preview closes after printing. The replaced Document property keeps the print
 * handlers on exactly the current document, and closing the form detaches them.
 */
using System.Drawing.Printing;
using System.Windows.Forms;

namespace RTR322monitor
{
    /// <summary>
    /// Print preview whose print button first lets the user select the printer; with AutoClose the
    /// preview closes once the document has gone to the printer.
    /// </summary>
    public class SelectPrintPreviewDialog : PrintPreviewDialog
    {
        public bool AutoClose { get; set; }

        /// <summary>
        /// This hides the base property with new, so the handlers are attached only when the
        /// document is assigned through a reference of this type. The value must not be null, since
        /// its events are subscribed directly.
        /// </summary>
        public new PrintDocument Document
        {
            get { return base.Document; }
            set
            {
                // Detaching from the old document stops it from still prompting this dialog after
                // it has been replaced.
                if (base.Document != null)
                {
                    base.Document.BeginPrint -= Document_BeginPrint;
                    base.Document.EndPrint -= Document_EndPrint;
                }
                base.Document = value;
                value.BeginPrint += Document_BeginPrint;
                value.EndPrint += Document_EndPrint;
            }
        }

        private void Document_BeginPrint(object sender, PrintEventArgs e)
        {
            // Building the preview pages also raises BeginPrint with a preview action, so the
            // printer dialog appears only for real printing. Cancelling that dialog sets e.Cancel,
            // which stops the job.
            if (e.PrintAction != PrintAction.PrintToPrinter)
                return;
            using (PrintDialog select = new PrintDialog { Document = base.Document, UseEXDialog = true })
                e.Cancel = select.ShowDialog(this) != DialogResult.OK;
        }

        private void Document_EndPrint(object sender, PrintEventArgs e)
        {
            if (AutoClose && e.PrintAction == PrintAction.PrintToPrinter)
                BeginInvoke(new MethodInvoker(Close));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (base.Document != null)
            {
                base.Document.BeginPrint -= Document_BeginPrint;
                base.Document.EndPrint -= Document_EndPrint;
            }
            base.OnFormClosed(e);
        }
    }
}
