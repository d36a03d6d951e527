// Stand-in helper shared by the host stand-ins (Office, AutoCAD, Inventor): writes the plainest PDF, one page per
// entry, each page holding lines of text in the standard Helvetica font. Not part of the product.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace StandIns.Common
{
	/// <summary>
	/// Writes a PDF whose pages carry plain text lines.
	/// </summary>
	public static class PlainPdf
	{
		/// <summary>
		/// One page: its size in points and its text lines.
		/// </summary>
		public class Page
		{
			public double Width { get; set; } = 595;
			public double Height { get; set; } = 842;
			public List<string> Lines { get; set; } = new List<string>();
		}

		public static void Write(string fullFileName, IList<Page> pages)
		{
			var objects = new List<string>();
			var kids = new StringBuilder();
			// 1 catalog, 2 pages, 3 font, then page and content pairs
			for (int i = 0; i < pages.Count; i++)
			{
				kids.AppendFormat("{0} 0 R ", 4 + 2 * i);
			}
			objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
			objects.Add(string.Format("<< /Type /Pages /Kids [{0}] /Count {1} >>", kids.ToString().Trim(), pages.Count));
			objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
			for (int i = 0; i < pages.Count; i++)
			{
				var p = pages[i];
				var content = new StringBuilder("BT /F1 11 Tf 14 TL ");
				content.AppendFormat(CultureInfo.InvariantCulture, "36 {0:0.##} Td ", p.Height - 48);
				foreach (var line in p.Lines)
				{
					content.Append('(').Append(Escape(line)).Append(") ' ");
				}
				content.Append("ET");
				objects.Add(string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>", p.Width, p.Height, 5 + 2 * i));
				var bytes = Encoding.GetEncoding(1252).GetBytes(content.ToString());
				objects.Add(string.Format("<< /Length {0} >>\nstream\n{1}\nendstream", bytes.Length, content));
			}

			var enc = Encoding.GetEncoding(1252);
			using (var ms = new MemoryStream())
			{
				var offsets = new List<long>();
				void Put(string s) { var b = enc.GetBytes(s); ms.Write(b, 0, b.Length); }
				Put("%PDF-1.4\n");
				for (int i = 0; i < objects.Count; i++)
				{
					offsets.Add(ms.Position);
					Put(string.Format("{0} 0 obj\n{1}\nendobj\n", i + 1, objects[i]));
				}
				long xref = ms.Position;
				Put(string.Format("xref\n0 {0}\n0000000000 65535 f \n", objects.Count + 1));
				foreach (var o in offsets)
				{
					Put(o.ToString("0000000000") + " 00000 n \n");
				}
				Put(string.Format("trailer\n<< /Size {0} /Root 1 0 R >>\nstartxref\n{1}\n%%EOF\n", objects.Count + 1, xref));
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fullFileName)));
				File.WriteAllBytes(fullFileName, ms.ToArray());
			}
		}

		static string Escape(string s)
		{
			return (s ?? string.Empty).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\r", " ").Replace("\n", " ");
		}
	}
}
