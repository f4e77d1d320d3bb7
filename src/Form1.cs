/*
 * Main window of the program: a maximized MDI container whose SandBar menu bar drives tag editing.
 * File > New asks a NewDialog for a tag type and opens a TagEditor for it as a child window, Close
 * shuts the active child, and the Window menu arranges the children and lists them. The Edit
 * commands act on whatever TextBox is held in the public selectedControl field. On load the form
 * makes sure the tag folder under C:\halo2 exists.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Halo2Guerilla.Forms;

namespace Halo2Guerilla
{
	public class Form1 : System.Windows.Forms.Form
	{

		/// <summary>
		/// Target of the Edit menu commands. Each handler casts it straight to TextBox, so it must
		/// hold a TextBox or null, and null makes those commands do nothing. Within this class its
		/// only assignment is this null initializer.
		/// </summary>
		public Control selectedControl = null;
		
		private TD.SandBar.MenuBar menuBar1;
		private TD.SandBar.MenuBarItem menuBarItem1;
		private TD.SandBar.MenuBarItem menuBarItem2;
		private TD.SandBar.MenuBarItem menuBarItem4;
		private TD.SandBar.MenuBarItem menuBarItem5;
		private TD.SandBar.MenuButtonItem menuButtonItem1;
		private TD.SandBar.MenuButtonItem menuButtonItem2;
		private TD.SandBar.MenuButtonItem menuButtonItem3;
		private TD.SandBar.MenuButtonItem menuButtonItem4;
		private TD.SandBar.MenuButtonItem menuButtonItem5;
		private TD.SandBar.MenuButtonItem menuButtonItem6;
		private TD.SandBar.MenuButtonItem menuButtonItem7;
		private TD.SandBar.MenuButtonItem menuButtonItem8;
		private TD.SandBar.MenuButtonItem menuButtonItem10;
		private TD.SandBar.MenuButtonItem menuButtonItem11;
		private TD.SandBar.MenuButtonItem menuButtonItem12;
		private TD.SandBar.MenuButtonItem menuButtonItem13;
		private TD.SandBar.MenuButtonItem menuButtonItem15;
		private TD.SandBar.MenuButtonItem menuButtonItem16;
		private TD.SandBar.MenuButtonItem menuButtonItem17;
		private TD.SandBar.MenuButtonItem menuButtonItem18;
		private TD.SandBar.MenuButtonItem menuButtonItem9;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call, not during finalization, so the
			// designer components are released only then.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.menuBar1 = new TD.SandBar.MenuBar();
			this.menuBarItem1 = new TD.SandBar.MenuBarItem();
			this.menuButtonItem1 = new TD.SandBar.MenuButtonItem();
			this.menuButtonItem2 = new TD.SandBar.MenuButtonItem();
			this.menuButtonItem3 = new TD.SandBar.MenuButtonItem();
			this.menuButtonItem4 = new TD.SandBar.MenuButtonItem();
			this.menuButtonItem5 = new TD.SandBar.MenuButtonItem();
			this.menuButtonItem6 = new TD.SandBar.MenuButtonItem();
			this.menuButtonItem7 = new TD.SandBar.MenuButtonItem();
			this.menuBarItem2 = new TD.SandBar.MenuBarItem();
			this.menuButtonItem8 = new TD.SandBar.MenuButtonItem();
			this.menuButtonItem10 = new TD.SandBar.MenuButtonItem();
			this.menuButtonItem11 = new TD.SandBar.MenuButtonItem();
			this.menuButtonItem12 = new TD.SandBar.MenuButtonItem();
			this.menuButtonItem13 = new TD.SandBar.MenuButtonItem();
			this.menuBarItem4 = new TD.SandBar.MenuBarItem();
			this.menuButtonItem15 = new TD.SandBar.MenuButtonItem();
			this.menuButtonItem16 = new TD.SandBar.MenuButtonItem();
			this.menuButtonItem17 = new TD.SandBar.MenuButtonItem();
			this.menuBarItem5 = new TD.SandBar.MenuBarItem();
			this.menuButtonItem18 = new TD.SandBar.MenuButtonItem();
			this.menuButtonItem9 = new TD.SandBar.MenuButtonItem();
			this.SuspendLayout();
			// 
			// menuBar1
			// 
			((TD.SandBar.ToolBar)(this.menuBar1)).Guid = new System.Guid("712c76f5-4cf5-4445-9a47-5916a351b37f");
			((TD.SandBar.ToolBar)(this.menuBar1)).Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
																										 this.menuBarItem1,
																										 this.menuBarItem2,
																										 this.menuBarItem4,
																										 this.menuBarItem5});
			this.menuBar1.Location = new System.Drawing.Point(0, 0);
			((TD.SandBar.ToolBar)(this.menuBar1)).MenuAnimation = TD.SandBar.TopLevelMenuItemBase.MenuAnimation.Random;
			this.menuBar1.Name = "menuBar1";
			this.menuBar1.OwnerForm = this;
			this.menuBar1.Size = new System.Drawing.Size(892, 22);
			this.menuBar1.TabIndex = 0;
			this.menuBar1.Text = "menuBar1";
			// 
			// menuBarItem1
			// 
			((TD.SandBar.MenuItemBase)(this.menuBarItem1)).Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
																											   this.menuButtonItem1,
																											   this.menuButtonItem2,
																											   this.menuButtonItem3,
																											   this.menuButtonItem4,
																											   this.menuButtonItem5,
																											   this.menuButtonItem6,
																											   this.menuButtonItem9,
																											   this.menuButtonItem7});
			((TD.SandBar.ToolbarItemBase)(this.menuBarItem1)).Text = "File";
			// 
			// menuButtonItem1
			// 
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem1)).Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem1.Icon")));
			this.menuButtonItem1.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem1)).Text = "New";
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem1)).Activate += new System.EventHandler(this.menuButtonItem1_Activate);
			// 
			// menuButtonItem2
			// 
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem2)).Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem2.Icon")));
			this.menuButtonItem2.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem2)).Text = "Open";
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem2)).Activate += new System.EventHandler(this.menuButtonItem2_Activate);
			// 
			// menuButtonItem3
			// 
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem3)).Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem3.Icon")));
			this.menuButtonItem3.Shortcut = System.Windows.Forms.Shortcut.CtrlW;
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem3)).Text = "Close";
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem3)).Activate += new System.EventHandler(this.menuButtonItem3_Activate);
			// 
			// menuButtonItem4
			// 
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem4)).BeginGroup = true;
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem4)).Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem4.Icon")));
			this.menuButtonItem4.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem4)).Text = "Save";
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem4)).Activate += new System.EventHandler(this.menuButtonItem4_Activate);
			// 
			// menuButtonItem5
			// 
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem5)).Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem5.Icon")));
			this.menuButtonItem5.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftS;
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem5)).Text = "Save As...";
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem5)).Activate += new System.EventHandler(this.menuButtonItem5_Activate);
			// 
			// menuButtonItem6
			// 
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem6)).Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem6.Icon")));
			this.menuButtonItem6.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftA;
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem6)).Text = "Save All...";
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem6)).Activate += new System.EventHandler(this.menuButtonItem6_Activate);
			// 
			// menuButtonItem7
			// 
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem7)).BeginGroup = true;
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem7)).Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem7.Icon")));
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem7)).Text = "Exit";
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem7)).Activate += new System.EventHandler(this.menuButtonItem7_Activate);
			// 
			// menuBarItem2
			// 
			((TD.SandBar.MenuItemBase)(this.menuBarItem2)).Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
																											   this.menuButtonItem8,
																											   this.menuButtonItem10,
																											   this.menuButtonItem11,
																											   this.menuButtonItem12,
																											   this.menuButtonItem13});
			((TD.SandBar.ToolbarItemBase)(this.menuBarItem2)).Text = "Edit";
			// 
			// menuButtonItem8
			// 
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem8)).Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem8.Icon")));
			this.menuButtonItem8.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem8)).Text = "Undo";
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem8)).Activate += new System.EventHandler(this.menuButtonItem8_Activate);
			// 
			// menuButtonItem10
			// 
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem10)).BeginGroup = true;
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem10)).Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem10.Icon")));
			this.menuButtonItem10.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem10)).Text = "Cut";
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem10)).Activate += new System.EventHandler(this.menuButtonItem10_Activate);
			// 
			// menuButtonItem11
			// 
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem11)).Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem11.Icon")));
			this.menuButtonItem11.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem11)).Text = "Copy";
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem11)).Activate += new System.EventHandler(this.menuButtonItem11_Activate);
			// 
			// menuButtonItem12
			// 
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem12)).Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem12.Icon")));
			this.menuButtonItem12.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem12)).Text = "Paste";
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem12)).Activate += new System.EventHandler(this.menuButtonItem12_Activate);
			// 
			// menuButtonItem13
			// 
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem13)).Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem13.Icon")));
			this.menuButtonItem13.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem13)).Text = "Clear";
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem13)).Activate += new System.EventHandler(this.menuButtonItem13_Activate);
			// 
			// menuBarItem4
			// 
			((TD.SandBar.MenuItemBase)(this.menuBarItem4)).Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
																											   this.menuButtonItem15,
																											   this.menuButtonItem16,
																											   this.menuButtonItem17});
			this.menuBarItem4.MdiWindowList = true;
			this.menuBarItem4.ShowIconsOnMdiWindowList = true;
			((TD.SandBar.ToolbarItemBase)(this.menuBarItem4)).Text = "Window";
			// 
			// menuButtonItem15
			// 
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem15)).Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem15.Icon")));
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem15)).Text = "Tile Horizontally";
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem15)).Activate += new System.EventHandler(this.menuButtonItem15_Activate);
			// 
			// menuButtonItem16
			// 
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem16)).Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem16.Icon")));
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem16)).Text = "Tile Vertically";
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem16)).Activate += new System.EventHandler(this.menuButtonItem16_Activate);
			// 
			// menuButtonItem17
			// 
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem17)).Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem17.Icon")));
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem17)).Text = "Cascade";
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem17)).Activate += new System.EventHandler(this.menuButtonItem17_Activate);
			// 
			// menuBarItem5
			// 
			((TD.SandBar.MenuItemBase)(this.menuBarItem5)).Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
																											   this.menuButtonItem18});
			((TD.SandBar.ToolbarItemBase)(this.menuBarItem5)).Text = "Help";
			// 
			// menuButtonItem18
			// 
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem18)).Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem18.Icon")));
			this.menuButtonItem18.Shortcut = System.Windows.Forms.Shortcut.F1;
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem18)).Text = "About H2 Guerilla...";
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem18)).Activate += new System.EventHandler(this.menuButtonItem18_Activate);
			// 
			// menuButtonItem9
			// 
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem9)).BeginGroup = true;
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem9)).Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem9.Icon")));
			this.menuButtonItem9.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftX;
			((TD.SandBar.ToolbarItemBase)(this.menuButtonItem9)).Text = "XBox Sync";
			((TD.SandBar.ButtonItemBase)(this.menuButtonItem9)).Activate += new System.EventHandler(this.menuButtonItem9_Activate);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(892, 616);
			this.Controls.Add(this.menuBar1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Name = "Form1";
			this.Text = "H2 Guerilla";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void Form1_Load(object sender, System.EventArgs e)
		{
			this.WindowState = FormWindowState.Maximized;
			// CreateDirectory builds every missing level of the path, so a machine without
			// C:\halo2 gets both folders, and folders that already exist are left alone.
			if (!Directory.Exists(@"C:\halo2\tags"))
				Directory.CreateDirectory(@"C:\halo2\tags");
		}

		private void menuButtonItem1_Activate(object sender, System.EventArgs e)
		{
			// A form shown with ShowDialog is not disposed when it closes, so the using block
			// releases the dialog after selected_type has been read.
			using (NewDialog ND = new NewDialog())
			{
				if (ND.ShowDialog() == DialogResult.OK)
				{
					TagEditor te = new TagEditor(ND.selected_type);
					// Setting MdiParent before Show opens the editor inside this window, and the
					// Window menu lists it because that menu has MdiWindowList set.
					te.MdiParent = this;
					te.Show();
				}
			}
		}

		private void menuButtonItem2_Activate(object sender, System.EventArgs e)
		{
		}

		private void menuButtonItem3_Activate(object sender, System.EventArgs e)
		{
			try
			{
				// ActiveMdiChild is null when no child is open, so this call throws and the catch
				// reports it. Any other failure while closing shows the same message.
				this.ActiveMdiChild.Close();
			}
			catch 
            {
				MessageBox.Show("Error: no tags open.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void menuButtonItem4_Activate(object sender, System.EventArgs e)
		{
		}

		private void menuButtonItem5_Activate(object sender, System.EventArgs e)
		{
		}

		private void menuButtonItem6_Activate(object sender, System.EventArgs e)
		{
		}

		private void menuButtonItem7_Activate(object sender, System.EventArgs e)
		{
			// Application.Exit closes every open form, including any tag editors still open.
			Application.Exit();
		}

		private void menuButtonItem8_Activate(object sender, System.EventArgs e)
		{
			if (selectedControl != null)
			{
				TextBox tb = (TextBox)selectedControl;
				tb.Undo();
			}
		}

		private void menuButtonItem10_Activate(object sender, System.EventArgs e)
		{
			if (selectedControl != null)
			{
				TextBox tb = (TextBox)selectedControl;
				tb.Cut();
			}
		}

		private void menuButtonItem11_Activate(object sender, System.EventArgs e)
		{
			if (selectedControl != null)
			{
				TextBox tb = (TextBox)selectedControl;
				tb.Copy();
			}
		}

		private void menuButtonItem12_Activate(object sender, System.EventArgs e)
		{
			if (selectedControl != null)
			{
				TextBox tb = (TextBox)selectedControl;
				tb.Paste();
			}
		}

		private void menuButtonItem13_Activate(object sender, System.EventArgs e)
		{
			if (selectedControl != null)
			{
				TextBox tb = (TextBox)selectedControl;
				// Assigning Text empties the whole box rather than just the selected text.
				tb.Text = "";
			}
		}

		private void menuButtonItem15_Activate(object sender, System.EventArgs e)
		{
			// LayoutMdi arranges only this form's MDI children, so it has no visible effect when
			// none are open.
			LayoutMdi(MdiLayout.TileHorizontal);
		}

		private void menuButtonItem16_Activate(object sender, System.EventArgs e)
		{
			LayoutMdi(MdiLayout.TileVertical);
		}

		private void menuButtonItem17_Activate(object sender, System.EventArgs e)
		{
			LayoutMdi(MdiLayout.Cascade);
		}

		private void menuButtonItem18_Activate(object sender, System.EventArgs e)
		{
			using (About About = new About())
				About.ShowDialog();
		}

		private void menuButtonItem9_Activate(object sender, System.EventArgs e)
		{
			using (XBoxSyncer syncer = new XBoxSyncer())
				if (syncer.ShowDialog() == DialogResult.OK)
				{
				}
		}
	}
}
