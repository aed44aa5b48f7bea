/*
 * Prints the raw text of the current profile file, line by line in Arial 10, through a
 * PrintDocument. CreateDocument opens the reader that the PrintPage handler shares, and pd.Print
 * runs every page before the finally block closes it.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace Wochenplan
{
	public class Print
	{
		private Font printFont;
		private StreamReader streamToPrint;

		public void CreateDocument(JSONProfil Profile, JSONWochenplan Wochenplan, Configuration Configuration)
		{
			streamToPrint = new StreamReader(Path.Combine(Configuration.ProfilPfad, Configuration.LastUsedProfilFile));
			try
			{
				printFont = new Font("Arial", 10);
				PrintDocument pd = new PrintDocument();
				pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
				// Print the document.
				pd.Print();
			}
			finally
			{
				streamToPrint.Close();
			}
		}

		private void pd_PrintPage(object sender, PrintPageEventArgs ev)
		{
			float linesPerPage, yPos;

			int count = 0;
			float leftMargin = ev.MarginBounds.Left;
			float topMargin = ev.MarginBounds.Top;
			string line = null;

			// Print each line of the file.
			linesPerPage = ev.MarginBounds.Height / printFont.GetHeight(ev.Graphics);

			// Lines per page is margin height over line height, e.g. 1000 / 16 = 62.5, so counts 0
			// to 62 print 63 lines; count is tested before reading, so no line is lost at the
			// limit.
			while (count < linesPerPage &&
			   ((line = streamToPrint.ReadLine()) != null))
			{

				// Each page starts again at the top margin while the shared reader continues where
				// the last page stopped.
				yPos = topMargin + (count *
				   printFont.GetHeight(ev.Graphics));

				ev.Graphics.DrawString(line, printFont, Brushes.Black,
					leftMargin, yPos, new StringFormat());

				count ++;
			}


			// This property will determine whether
			// more pages are printed.
			if (line != null)
				ev.HasMorePages = true;
			else
				ev.HasMorePages = false;
		}
	}
}
