/*
 * Makes the DataGrid act row-wise unless disableBrowserStyleGrid is set: cell clicks, and cell
 * changes not made with the left button, reach the base grid as clicks OFFSET pixels from its left
 * edge on the same row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace DownloadOrganiser
{
	public class MyDataGrid : DataGrid
	{
		private const int OFFSET = 5;
		private const int WM_KEYDOWN = 0x100;

		public bool disableBrowserStyleGrid = false;
		
		protected override void OnMouseDown(MouseEventArgs e) 
        {
			HitTestInfo info = HitTest(e.X, e.Y);
			if(info.Type == HitTestType.Cell)
			{
				if(disableBrowserStyleGrid)
					base.OnMouseDown (e);
				else
				{
					// Keeps button and y, moving only x to OFFSET.
					MouseEventArgs m = new MouseEventArgs(e.Button, e.Clicks, OFFSET, e.Y, e.Delta);
					base.OnMouseDown (m);
				}
			}
            else
			    base.OnMouseDown (e);
		}

		protected override void OnCurrentCellChanged(EventArgs e) 
		{
			base.OnCurrentCellChanged (e);
			// Left-button changes already went through OnMouseDown; others, such as keyboard
			// moves, get a synthetic click here.
			if((Control.MouseButtons)!=MouseButtons.Left)
			{
				if(disableBrowserStyleGrid)
					return;
				Rectangle cellBounds = GetCellBounds(CurrentCell);
				MouseEventArgs m = new MouseEventArgs(MouseButtons.Left, 0, OFFSET, cellBounds.Y+OFFSET, 0);
				base.OnMouseDown (m);
			}
		}

		public override bool PreProcessMessage(ref Message msg) 
		{
			//Now work out which Key has been pressed that is in Keys
			Keys KeyPressed = (Keys)((int)msg.WParam & 0xFFFF);
			if(msg.Msg == WM_KEYDOWN && KeyPressed == Keys.Delete)
			{
				if(((DataView)this.DataSource).AllowDelete)
					return false;
			}
			return base.PreProcessMessage (ref msg);
		}
	}
}
