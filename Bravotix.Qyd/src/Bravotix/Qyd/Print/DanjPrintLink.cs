/*
 * Wraps a PrintDocument and lets its paper size be given in millimetres, converted to the
 * hundredths of an inch that PaperSize expects.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace Bravotix.Qyd.Print
{
    public class DanjPrintLink
    {
        private const float INCH100_PER_MM = 3.937F;
        private PrintDocument printDocument;
        private SizeF sizefPaper;
        public DanjPrintLink(PrintDocument printdocument)
        {
            printDocument = printdocument;
            // The PrintPage handler is attached once, when the instance is constructed.
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
        }
        public SizeF PaperSize
        {
            get
            {
                return sizefPaper;
            }
            set
            {
                sizefPaper = value;
                // The int cast truncates the values: 210 x 297 mm becomes 826 x 1169.
                PaperSize papersize = new PaperSize("税票", (int)(sizefPaper.Width * INCH100_PER_MM), (int)(sizefPaper.Height * INCH100_PER_MM));
                printDocument.DefaultPageSettings.PaperSize = papersize;
            }
        }
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
        }
    }
}
