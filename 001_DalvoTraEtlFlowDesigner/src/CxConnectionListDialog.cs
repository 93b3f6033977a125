/*
 * Dialog that shows one CxConnectionList and lets the user create, edit, delete and validate its
 * connections. Each action is forwarded to the list, and the result is then mirrored in the list
 * box. Changes act on the definitions as they happen, so the dialog offers a Close button instead
 * of Cancel. DoOkActions saves the global options.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DalvoTra.EtlFlowDesigner
{
	public class CxConnectionListDialog : CxAbstractDialog
	{
		protected System.Windows.Forms.Panel pnList;
		protected System.Windows.Forms.Button btDelete;
		protected System.Windows.Forms.Button btEdit;
		protected System.Windows.Forms.Button btNew;
		protected System.Windows.Forms.ListBox lxConnections;
		protected System.Windows.Forms.Button btValidate;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CxConnectionListDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Hidden because every change is applied to the list immediately, which leaves nothing
			// to cancel.
			btCancel.Visible = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnList = new System.Windows.Forms.Panel();
			this.lxConnections = new System.Windows.Forms.ListBox();
			this.btDelete = new System.Windows.Forms.Button();
			this.btEdit = new System.Windows.Forms.Button();
			this.btNew = new System.Windows.Forms.Button();
			this.btValidate = new System.Windows.Forms.Button();
			this.pnBottom.SuspendLayout();
			this.pnMain.SuspendLayout();
			this.pnList.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnBottom
			// 
			this.pnBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.btValidate,
																				   this.btDelete,
																				   this.btEdit,
																				   this.btNew});
			this.pnBottom.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnBottom.Location = new System.Drawing.Point(262, 0);
			this.pnBottom.Size = new System.Drawing.Size(95, 258);
			this.pnBottom.Visible = true;
			// 
			// pnMain
			// 
			this.pnMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.pnList});
			this.pnMain.Size = new System.Drawing.Size(262, 258);
			this.pnMain.Visible = true;
			// 
			// btOk
			// 
			this.btOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btOk.Location = new System.Drawing.Point(10, 122);
			this.btOk.TabIndex = 4;
			this.btOk.Text = "Close";
			this.btOk.Visible = true;
			// 
			// btCancel
			// 
			this.btCancel.Location = new System.Drawing.Point(10, 240);
			this.btCancel.Visible = true;
			// 
			// pnList
			// 
			this.pnList.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.lxConnections});
			this.pnList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnList.Name = "pnList";
			this.pnList.Size = new System.Drawing.Size(262, 258);
			this.pnList.TabIndex = 0;
			// 
			// lxConnections
			// 
			this.lxConnections.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lxConnections.HorizontalScrollbar = true;
			this.lxConnections.Location = new System.Drawing.Point(10, 10);
			this.lxConnections.Name = "lxConnections";
			this.lxConnections.Size = new System.Drawing.Size(246, 238);
			this.lxConnections.Sorted = true;
			this.lxConnections.TabIndex = 0;
			this.lxConnections.DoubleClick += new System.EventHandler(this.btEdit_Click);
			// 
			// btDelete
			// 
			this.btDelete.Location = new System.Drawing.Point(10, 66);
			this.btDelete.Name = "btDelete";
			this.btDelete.TabIndex = 2;
			this.btDelete.Text = "Delete";
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btEdit
			// 
			this.btEdit.Location = new System.Drawing.Point(10, 38);
			this.btEdit.Name = "btEdit";
			this.btEdit.TabIndex = 1;
			this.btEdit.Text = "Edit...";
			this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
			// 
			// btNew
			// 
			this.btNew.Location = new System.Drawing.Point(10, 10);
			this.btNew.Name = "btNew";
			this.btNew.TabIndex = 0;
			this.btNew.Text = "New...";
			this.btNew.Click += new System.EventHandler(this.btNew_Click);
			// 
			// btValidate
			// 
			this.btValidate.Location = new System.Drawing.Point(10, 94);
			this.btValidate.Name = "btValidate";
			this.btValidate.TabIndex = 3;
			this.btValidate.Text = "Validate";
			this.btValidate.Click += new System.EventHandler(this.btValidate_Click);
			// 
			// CxConnectionListDialog
			// 
			this.AcceptButton = null;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btOk;
			this.ClientSize = new System.Drawing.Size(357, 258);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnMain,
																		  this.pnBottom});
			this.Name = "CxConnectionListDialog";
			this.Text = "CxConnectionDialog";
			this.Load += new System.EventHandler(this.CxConnectionListDialog_Load);
			this.pnBottom.ResumeLayout(false);
			this.pnMain.ResumeLayout(false);
			this.pnList.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Always reports success, whatever value is stored in m_Success.
		/// </summary>
		override public bool Success
		{
			get { return true; }
			set { m_Success = value; }
		}

		/// <summary>
		/// Null when nothing is selected. The button handlers pass it on unchecked, and each action
		/// then does nothing.
		/// </summary>
		protected CxAbstractConnectionDefinition CurrentConnection
		{
			get { return ( CxAbstractConnectionDefinition )lxConnections.SelectedItem; }
		}

		protected CxConnectionList ConnectionList
		{
			get { return ( CxConnectionList )m_Definition; }
		}

		protected override void ReadDataFromDefinition( IxDefinition definition )
		{
			base.ReadDataFromDefinition( definition );
			// The getter sorts the list and the list box sorts as well, so the display order
			// follows the items' own ordering.
			foreach ( CxAbstractConnectionDefinition connection in ConnectionList.ConnectionList )
				lxConnections.Items.Add( connection );
		}

		private void btNew_Click(object sender, System.EventArgs e)
		{
			AddNewConnection();
		}

		private void btEdit_Click(object sender, System.EventArgs e)
		{
			EditConnection( CurrentConnection );
		}

		private void btDelete_Click(object sender, System.EventArgs e)
		{
			DeleteConnection( CurrentConnection );
		}

		protected void AddNewConnection()
		{
			CxAbstractConnectionDefinition connection = ConnectionList.AddNewConnection();
			if ( connection != null ) 
			{
				lxConnections.Items.Add( connection );
				// The new item is selected so that Edit, Delete and Validate act on it straight
				// away.
				lxConnections.SelectedItem = connection;
			}
		}

		protected bool EditConnection( CxAbstractConnectionDefinition connection )
		{
			if ( ConnectionList.EditConnection( connection ) )
			{
				// Reassigning the selected slot makes the list box redraw the item's text after a
				// rename. This assumes the edited connection is the selected one, which holds for
				// both the button and the double-click paths.
				lxConnections.Items[ lxConnections.SelectedIndex ] = connection;
				lxConnections.Refresh();
				return true;
			}
			else return false;
		}

		protected void DeleteConnection( CxAbstractConnectionDefinition connection )
		{
			if ( connection == null ) return;
			// Remove throws if the connection is still in use, so the list box item is deleted
			// only after a successful removal.
			ConnectionList.Remove( connection );
			CxUtils.DeleteListBoxItem( lxConnections );
		}

		protected override void ChangeFormTitle()
		{
			string title = Definition.GetViewTitle() + " List";
			this.Text = title;
		}

		private void CxConnectionListDialog_Load(object sender, System.EventArgs e)
		{
			// Preselects the first item so that Edit, Delete and Validate have a target as soon as
			// the dialog opens.
			if ( lxConnections.Items.Count > 0 ) lxConnections.SelectedIndex = 0;
		}

		private void btValidate_Click(object sender, System.EventArgs e)
		{
			ValidateConnection( CurrentConnection );
		}

		protected void ValidateConnection( CxAbstractConnectionDefinition connection )
		{
			if ( connection == null ) return;
			using ( new CxBaseForm.CxWaitCursor() )
			{
				// If Validate throws, the success message below is not shown.
				connection.Validate();
			}
            CxAbstractConnectionDialog.ShowValidationOk();
		}

		protected override string GetFormTopic()
		{
			return "Using GS ETLFlowDesigner_4_2.htm";
		}

		protected override void DoOkActions()
		{
			base.DoOkActions ();
			// Server-level connections are kept in the global options, so closing the dialog saves
			// them.
			CxGlobalOptionsDefinition.GlobalOptions.Save();
		}

	}
}
