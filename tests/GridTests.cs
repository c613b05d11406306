/*
 * Shows real grid forms and checks two things: clicking a row or moving the current cell selects
 * that row only when disableBrowserStyleGrid is false, and a Delete keydown is consumed only while
 * deletion is disallowed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace DownloadOrganiser
{
	class TestGrid : MyDataGrid
	{
		public TestGrid(bool disable)
		{
			disableBrowserStyleGrid = disable;
			Program.BuildForm(this).Show();
		}

		public void Press(int row)
		{
			CurrentCell = new DataGridCell(row, 1);
			// Clearing the row first means any selection seen afterwards must come from the
			// mouse-down.
			UnSelect(row);
			Rectangle cell = GetCellBounds(row, 1);
			// Clicks 5 pixels inside the cell's corner so the hit lands within it.
			OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0));
		}
	}

	public class GridTests
	{
		[Fact]
		public void ClickSelectsRow()
		{
			TestGrid grid = new TestGrid(false);
			TestGrid plain = new TestGrid(true);
			grid.Press(1);
			plain.Press(1);
			Assert.True(grid.IsSelected(1));
			Assert.False(plain.IsSelected(1));
		}

		[Fact]
		public void MoveSelectsRow()
		{
			TestGrid grid = new TestGrid(false);
			TestGrid plain = new TestGrid(true);
			grid.CurrentCell = new DataGridCell(2, 1);
			plain.CurrentCell = new DataGridCell(2, 1);
			Assert.True(grid.IsSelected(2));
			Assert.False(plain.IsSelected(2));
		}

		[Fact]
		public void DeleteIsNormalKeyIfAllowed()
		{
			TestGrid grid = new TestGrid(false);
			DataView view = (DataView)grid.DataSource;
			// 0x100 is WM_KEYDOWN. A true result from PreProcessMessage means the grid consumed
			// the key.
			Message msg = Message.Create(grid.Handle, 0x100, (IntPtr)Keys.Delete, IntPtr.Zero);
			grid.Press(0);
			view.AllowDelete = false;
			Assert.True(grid.PreProcessMessage(ref msg));
			view.AllowDelete = true;
			Assert.False(grid.PreProcessMessage(ref msg));
		}
	}
}
