/*
 * Builds a form holding the given grid, docked to fill it and bound to a three-row table of file
 * names and sizes, and runs that form.
 */
using System.Data;
using System.Windows.Forms;

namespace DownloadOrganiser
{
	public static class Program
	{
		public static Form BuildForm(MyDataGrid grid)
		{
			DataTable table = new DataTable();
			table.Columns.Add("File");
			table.Columns.Add("Size");
			table.Rows.Add("setup.exe", "9 MB");
			table.Rows.Add("notes.txt", "2 KB");
			table.Rows.Add("song.mp3", "4 MB");
			grid.Dock = DockStyle.Fill;
			// The delete test casts DataSource back to DataView.
			grid.DataSource = table.DefaultView;
			Form form = new Form();
			form.Controls.Add(grid);
			return form;
		}

		[System.STAThread]
		public static void Main()
		{
			Application.Run(BuildForm(new MyDataGrid()));
		}
	}
}
