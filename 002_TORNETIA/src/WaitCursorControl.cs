/*
 * Swaps in the wait cursor and later puts back the earlier one: true saves and replaces the
 * current cursor, and false restores it only if a true came before.
 */
namespace TORNETIA
{
	public class WaitCursorControl
	{
		private System.Windows.Forms.Cursor oldCursor;
		private bool bCursorChange;

		public void WaitCursorSet(bool bSet)
		{
			if(bSet)
			{
				oldCursor = System.Windows.Forms.Cursor.Current;
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				bCursorChange = true;
			}
			else
			{
				if(bCursorChange)
				{
					System.Windows.Forms.Cursor.Current = oldCursor;
					bCursorChange = false;
				}
			}
		}
	}
}
