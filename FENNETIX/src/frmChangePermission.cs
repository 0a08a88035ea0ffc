/*
 * Lets the user view and edit which permissions belong to each user level, using two list boxes:
 * unassigned permissions on the left and assigned ones on the right. Choosing a level in the combo
 * box fills the left list from the Permissions table and the right list from PermsnUlvl_Sec for
 * that level. It then removes from the left list every name that also appears on the right. The
 * arrow buttons insert or delete PermsnUlvl_Sec rows one permission at a time through the Common
 * helpers and rebuild both lists after each change. Level names map to numeric codes, Operator 0
 * and Admin 1, and each handler catches its own exceptions and shows a generic warning whose title
 * carries a distinct code.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace FENNETIX
{
    public partial class frmChangePermission
	{
		public frmChangePermission()
		{
			// This call is required by the designer.
			InitializeComponent();
		}

		private void frmChangePermission_Load(object sender, EventArgs e)
		{
			try {
				// Starts the form empty, with no level chosen and all move buttons disabled.
				ClearFields();
			} catch (Exception ex) {
				MessageBox.Show("Please contact system administrator.", "FENNETIX [10046]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void ClearFields()
		{
			try {
				lstallpermissions.Items.Clear();
				lstassignpermissions.Items.Clear();

				// All four move buttons stay disabled until a level is picked; the combo handler
				// enables the move-all buttons, and a list selection enables the matching
				// single-move button.
				btnRightAllPerm.Enabled = false;
				btnUserRightPerm.Enabled = false;
				btnUserLeftPerm.Enabled = false;
				btnLeftAllPerm.Enabled = false;

				// Index 0 is the placeholder entry. If the index was something else, this raises
				// cboxUserLvl_SelectedIndexChanged, which sees 0 and calls back here. The second
				// assignment does not change the index, so no further event fires.
				cboxUserLvl.SelectedIndex = 0;
				cboxUserLvl.Focus();
			} catch (Exception ex) {
				MessageBox.Show("Please contact system administrator.", "FENNETIX [10047]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void cboxUserLvl_SelectedIndexChanged(object sender, EventArgs e)
		{
			try {
				// Any real level reloads both lists; choosing the placeholder again resets the
				// form.
				if (cboxUserLvl.SelectedIndex != 0) {
					// The order of these calls matters. The left list must hold every permission
					// before ListClearing can remove the ones that the right list shows as
					// assigned.
					LoadAllPermissions();

					LoadPermissions_UserLevel(cboxUserLvl.SelectedItem.ToString().Trim());
					ListClearing(lstallpermissions, lstassignpermissions);

					btnRightAllPerm.Enabled = true;
					btnLeftAllPerm.Enabled = true;
				} else {
					ClearFields();
				}
			} catch (Exception ex) {
				MessageBox.Show("Please contact system administrator.", "FENNETIX [10048]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void LoadPermissions_UserLevel(string UserLevel)
		{
			try {
				// Any name other than "Admin" leaves the code at 0, so "Operator" and unknown
				// names both query level 0.
				int UlvlID = 0;

				if (UserLevel == "Operator") {
					UlvlID = 0;
				}

				if (UserLevel == "Admin") {
					UlvlID = 1;
				}

				// LOAD ASSIGNED PERMISSIONS

				DataTable dt = Common.SelectMultipleString("SELECT PermsnID FROM PermsnUlvl_Sec WHERE (UserLevel = " + UlvlID + ") ORDER BY PermsnID");

				lstassignpermissions.Items.Clear();

				// Each assigned PermsnID needs its own name lookup, so a level with 12 assigned
				// permissions makes 13 queries. The right list here is ordered by PermsnID.
				if (dt.Rows.Count > 0) {
					for (int i = 0; i < dt.Rows.Count; i++) {
						string permnametoadd = Common.SelectSingleString("SELECT PermsnName FROM Permissions WHERE PermsnID IN(" + dt.Rows[i][0] + ")");

						lstassignpermissions.Items.Add(permnametoadd.Trim());
					}
				}
			} catch (Exception ex) {
				MessageBox.Show("Please contact system administrator.", "FENNETIX [10049]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Removes from firstlist every item whose trimmed text equals the trimmed text of an item
		/// in secondlist. For example, left {A, B, C} with right {B} leaves left {A, C}.
		/// </summary>
		private void ListClearing(ListBox firstlist, ListBox secondlist)
		{
			try {
				var removelst = new object[301];
				int h = 0;

				// Matches are collected first and removed afterwards, because removing items from
				// a ListBox collection while a foreach walks it throws InvalidOperationException.
				foreach (object s in firstlist.Items) {
					foreach (object s2 in secondlist.Items) {
						if (s.ToString().Trim() == s2.ToString().Trim()) {
							removelst[h] = s;
							h += 1;
						}
					}
				}

				for (int i = 0; i <= removelst.Length - 1; i++) {
					firstlist.Items.Remove(removelst[i]);
				}
			} catch (Exception ex) {
				MessageBox.Show("Please contact system administrator.", "FENNETIX [10050]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		//LOAD PERMISSIONS IN THE LEFT LIST BOX
		private void LoadAllPermissions()
		{
			try {
				// ALL PERMISSIONS
				DataTable dt = Common.SelectMultipleString("SELECT PermsnName FROM Permissions ORDER BY PermsnID");

				// The list is cleared only when the query returns rows, so an empty result leaves
				// the previous items in place.
				if (dt.Rows.Count > 0) {
					lstallpermissions.Items.Clear();
					for (int i = 0; i < dt.Rows.Count; i++) {
						//NOW ADD PERMISSIONS IN THE PERMISSION LIST BOX
						lstallpermissions.Items.Add(dt.Rows[i][0].ToString());
					}
				}
			} catch (Exception ex) {
				MessageBox.Show("Please contact system administrator.", "FENNETIX [10051]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void lstallpermissions_SelectedIndexChanged(object sender, EventArgs e)
		{
			try {
				// Selecting on one side clears the selection on the other, so only one single-move
				// button is enabled at a time.
				if (lstallpermissions.SelectedIndex != -1) {
					btnUserRightPerm.Enabled = true;
					btnUserLeftPerm.Enabled = false;

					// This raises the other list's SelectedIndexChanged, but its -1 guard stops it
					// from clearing this list in turn.
					lstassignpermissions.SelectedIndex = -1;
				}
			} catch (Exception ex) {
				MessageBox.Show("Please contact system administrator.", "FENNETIX [10052]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void lstassignpermissions_SelectedIndexChanged(object sender, EventArgs e)
		{
			try {
				if (lstassignpermissions.SelectedIndex != -1) {
					btnUserLeftPerm.Enabled = true;
					btnUserRightPerm.Enabled = false;

					lstallpermissions.SelectedIndex = -1;
				}
			} catch (Exception ex) {
				MessageBox.Show("Please contact system administrator.", "FENNETIX [10053]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void btnRightAllPerm_Click(object sender, EventArgs e)
		{
			try {
				if (cboxUserLvl.Items.Count == 0) {
					return;
				}

				// The names are copied into a table first because each LoadAssignedPermissions
				// call below runs ListClearing, which removes items from lstallpermissions while
				// the loop is still going.
				var dt = new DataTable();
				dt.Columns.Add("user", typeof(string));
				for (int i = 0; i < lstallpermissions.Items.Count; i++) {
					dt.Rows.Add(lstallpermissions.Items[i].ToString());
				}

				// Each permission is inserted and the lists are rebuilt one at a time, so after
				// the loop the left list is empty and the right list holds every permission.
				for (int i = 0; i < dt.Rows.Count; i++) {
					AddPermtoUlvl(dt.Rows[i][0].ToString(), cboxUserLvl.SelectedItem.ToString());
					LoadAssignedPermissions(cboxUserLvl.SelectedItem.ToString());
					btnUserRightPerm.Enabled = false;
				}
			} catch (Exception ex) {
				MessageBox.Show("Please contact system administrator.", "FENNETIX [10054]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Looks up the permission ID from its display name, then inserts the link row. It returns
		/// 1 on success and 0 on failure, and on failure it has already shown a warning.
		/// </summary>
		public int AddPermtoUlvl(string permsnname, string ulvlname)
		{
			int result = 0;
			int permid = 0;
			int ULid = 0;

			try {
				if (ulvlname == "Operator") {
					ULid = 0;
				}

				if (ulvlname == "Admin") {
					ULid = 1;
				}

				// Single quotes in the name are doubled so that a name such as O'Neil stays a
				// valid SQL string literal.
				permid = Common.SelectSingleInteger("SELECT [PermsnID] FROM [Permissions] WHERE [PermsnName] ='" + (permsnname ?? string.Empty).Replace("'", "''") + "'");

				// Add permission to the database to the User level
				result = AddPermtoUL(permid, ULid);
				if (result == 0) {
					MessageBox.Show("Please contact system administrator.", "FENNETIX [10055]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			} catch (Exception ex) {
				MessageBox.Show("Please contact system administrator.", "FENNETIX [10055]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return result;
		}

		public int AddPermtoUL(int pid, int ulid)
		{
			try {
				// The new key is one more than the current highest, so an existing maximum of 7
				// gives 8.
				int Tempid = Common.SelectSingleInteger("(select (MAX(PermsnUlvlID) + 1) from PermsnUlvl_Sec)");

				Common.ExecuteStatement("INSERT INTO [PermsnUlvl_Sec] (PermsnUlvlID,PermsnID,UserLevel) VALUES (" + Tempid + "," + pid + "," + ulid + ")");
				// Returns 1 when the insert completes and 0 on any exception, which AddPermtoUlvl
				// reports to the user.
				return 1;
			} catch {
				return 0;
			}
		}

		private void LoadAssignedPermissions(string ulvlname)
		{
			try {
				string permname = string.Empty;

				// ASSIGNED PERMISSIONS
				lstassignpermissions.Items.Clear();

				// The right list here follows PermsnUlvlID order, which is the order the
				// permissions were assigned. This differs from the PermsnID order used when a
				// level is first chosen.
				DataTable dt = LoadUlvlAssignedPermissions(ulvlname);
				if (dt.Rows.Count > 0) {
					for (int i = 0; i < dt.Rows.Count; i++) {
						permname = Common.SelectSingleString("SELECT PermsnName FROM Permissions WHERE PermsnID =" + dt.Rows[i][0]);
						lstassignpermissions.Items.Add(permname);
					}
				}
				// Prunes the newly assigned names from the left list so that each name appears in
				// only one list.
				ListClearing(lstallpermissions, lstassignpermissions);
			} catch (Exception ex) {
				MessageBox.Show("Please contact system administrator.", "FENNETIX [10056]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		// For Load UlvlAssignedPermissions
		public DataTable LoadUlvlAssignedPermissions(string ulname)
		{
			var dt = new DataTable();
			int ulid = 0;

			try {
				if (ulname == "Operator") {
					ulid = 0;
				}

				if (ulname == "Admin") {
					ulid = 1;
				}

				dt = Common.SelectMultipleString("SELECT PermsnID FROM PermsnUlvl_Sec WHERE UserLevel =" + ulid + " ORDER BY PermsnUlvlID");
			} catch (Exception ex) {
				MessageBox.Show("Please contact system administrator.", "FENNETIX [10057]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			return dt;
		}

		private void btnUserRightPerm_Click(object sender, EventArgs e)
		{
			try {
				if (lstallpermissions.SelectedItem == null & cboxUserLvl.SelectedItem == null) {
					MessageBox.Show("You need to select a permission to assign.", "FENNETIX [10058]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				// gets the group of Id's selected
				var selecteditems = new DataTable();
				selecteditems.Columns.Add("user", typeof(string));
				for (int i = 0; i < lstallpermissions.SelectedItems.Count; i++) {
					selecteditems.Rows.Add(lstallpermissions.SelectedItems[i].ToString());
				}

				// Add permission to the database to the User level
				for (int i = 0; i < selecteditems.Rows.Count; i++) {
					AddPermtoUlvl(selecteditems.Rows[i][0].ToString(), cboxUserLvl.SelectedItem.ToString());

					//Update the list box
					LoadAssignedPermissions(cboxUserLvl.SelectedItem.ToString());

					btnUserRightPerm.Enabled = false;
				}
			} catch (Exception ex) {
				MessageBox.Show("Please contact system administrator.", "FENNETIX [10059]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		private void btnLeftAllPerm_Click(object sender, EventArgs e)
		{
			try {
				if (cboxUserLvl.Items.Count == 0) {
					return;
				}

				if (lstassignpermissions.Items.Count == 0) {
					return;
				}

				// Snapshot of every assigned name, taken because each pass below clears and
				// refills lstassignpermissions.
				var dt = new DataTable();
				dt.Columns.Add("user", typeof(string));
				for (int i = 0; i < lstassignpermissions.Items.Count; i++) {
					dt.Rows.Add(lstassignpermissions.Items[i].ToString());
				}

				// Remove permission to the database to the User level
				for (int i = 0; i < dt.Rows.Count; i++) {
					RemovePermfromUlvl(dt.Rows[i][0].ToString(), cboxUserLvl.SelectedItem.ToString());
					// The left list is refilled with every permission before the right list is
					// reloaded. ListClearing then removes only the names still assigned, so the
					// removed permission reappears on the left.
					LoadAllPermissions();

					// Update the list box
					LoadAssignedPermissions(cboxUserLvl.SelectedItem.ToString());

					btnUserLeftPerm.Enabled = false;
				}
			} catch (Exception ex) {
				MessageBox.Show("Please contact system administrator.", "FENNETIX [10060]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Same name-to-ID lookup as AddPermtoUlvl, followed by a delete. It returns 1 on success
		/// and 0 on failure after showing a warning.
		/// </summary>
		public int RemovePermfromUlvl(string permsnname, string ulvlname)
		{
			int result = 0;
			int permid = 0;
			int ULid = 0;

			try {
				permid = Common.SelectSingleInteger("SELECT [PermsnID] FROM [Permissions] WHERE [PermsnName] ='" + (permsnname ?? string.Empty).Replace("'", "''") + "'");
				if (ulvlname == "Operator") {
					ULid = 0;
				}

				if (ulvlname == "Admin") {
					ULid = 1;
				}
				// Remove permission from the User level in the database
				result = RemovePermfromUL(permid, ULid);
				if (result == 0) {
					MessageBox.Show("Please contact system administrator.", "FENNETIX [10061]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			} catch (Exception ex) {
				MessageBox.Show("Please contact system administrator.", "FENNETIX [10061]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return result;
		}

		public int RemovePermfromUL(int pid, int ulid)
		{
			try {
				// Deletes every row for this permission and level pair, so duplicate link rows are
				// all removed together.
				Common.ExecuteStatement("DELETE FROM PermsnUlvl_Sec WHERE PermsnID =" + pid + " AND UserLevel=" + ulid);
				return 1;
			} catch {
				return 0;
			}
		}

		private void btnUserLeftPerm_Click(object sender, EventArgs e)
		{
			try {
				if (cboxUserLvl.Items.Count == 0) {
					return;
				}

				if (lstassignpermissions.Items.Count == 0) {
					return;
				}

				// Copies the selection first, because each rebuild below clears
				// lstassignpermissions and with it the selection.
				var selecteditems = new DataTable();
				selecteditems.Columns.Add("permission", typeof(string));
				for (int i = 0; i < lstassignpermissions.SelectedItems.Count; i++) {
					selecteditems.Rows.Add(lstassignpermissions.SelectedItems[i].ToString());
				}

				// Remove permission to the database to the User level
				for (int i = 0; i < selecteditems.Rows.Count; i++) {
					RemovePermfromUlvl(selecteditems.Rows[i][0].ToString(), cboxUserLvl.SelectedItem.ToString());
					LoadAllPermissions();

					//Update the list box
					LoadAssignedPermissions(cboxUserLvl.SelectedItem.ToString());

					btnUserLeftPerm.Enabled = false;
				}
			} catch (Exception ex) {
				MessageBox.Show("Please contact system administrator.", "FENNETIX [10062]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
    }
}
