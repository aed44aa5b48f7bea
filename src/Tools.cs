/*
 * Logs to a daily file and keeps image combo boxes in step with their preview pictures. Both
 * Journalize overloads append one line to a file named after today's date in the configured log
 * folder. They replace CR and LF with markers so that an entry never spans lines. On failure they
 * return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace Wochenplan
{
	public static class Tools
	{
		private static Configuration m_Configuration;
		static Tools()
		{
			m_Configuration = new Configuration();
		}

		public static bool Journalize(string Text)
		{
			try
			{
				File.AppendAllText(Path.Combine(m_Configuration.ProtokollPfad, DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
					DateTime.Now.ToString("dd.MM.yy HH:mm:ss.ffff") + ";" + Text.Replace("\n", "<LF>").Replace("\r", "<CR>") + "\r\n");
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static bool Journalize(this Exception Ex)
		{
			try
			{
				// Fields are joined with semicolons, with milliseconds to three digits where the
				// text overload uses four.
				string LogText = string.Format("{0};{1};{2};{3};{4};",
					DateTime.Now.ToString("dd.MM.yy HH:mm:ss.fff"),
					Ex.Source,
					Ex.Message,
					Ex.InnerException,
					Ex.StackTrace);
				File.AppendAllText(Path.Combine(m_Configuration.ProtokollPfad, DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
					LogText.Replace("\n", "<LF>").Replace("\r", "<CR>") + "\r\n");
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static void SelectKnownImage(ComboBox CBB, KnownImage Image)
		{
			// Items must be string/KnownImage pairs; an exact match wins, else the first item
			// valued 0 or None, else the selection stays.
			foreach (KeyValuePair<string, KnownImage> item in CBB.Items)
			{
				if (item.Value == Image)
				{
					CBB.SelectedItem = item;
					return;
				}
			}
			foreach (KeyValuePair<string, KnownImage> item in CBB.Items)
			{
				if (item.Value == 0 || item.Value == KnownImage.None)
				{
					CBB.SelectedItem = item;
					return;
				}
			}
		}

		public static void ImageChanged(object sender, Configuration Configuration)
		{
			try
			{
				// The combo box Tag must hold its PictureBox; the file is Imgfile of the selected
				// value under IconPath, and any error keeps the old picture.
				var alt = (((ComboBox)sender).Tag as PictureBox).Image;
				(((ComboBox)sender).Tag as PictureBox).Image =
				Image.FromFile(Path.Combine(Configuration.IconPath, Configuration.Imgfile[((KeyValuePair<string, KnownImage>)((ComboBox)sender).SelectedItem).Value]));
				// The old picture is released only once the new one is shown.
				alt?.Dispose();
			}
			catch
			{ }
		}
	}
}
