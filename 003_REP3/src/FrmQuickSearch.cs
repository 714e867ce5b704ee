/*
 * A TopMost dialog gathers find, replace and go-to input and passes it to its owner through
 * events. Each button handler first calls CloseForm, which copies the control values into private
 * fields. It then builds a FindEventArgs from those fields and raises FindFirst, Replace, FindNext
 * or Goto through the matching On method. PageMode and SetPage choose the tab and which buttons
 * are enabled or visible. SetPage and the Load handler read LockReplace, LockFindReplace and
 * HiddenReplace, so these are set before the form is shown. The caption of btnFind decides whether
 * a click raises FindFirst or Goto.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;					

namespace Dalvonor.Treasury.UI
{
	/// <summary>
	/// Summary description for FrmQuickSearch.
	/// </summary>
	public class FrmQuickSearch : System.Windows.Forms.Form
	{
		#region EventHandler

		/// <summary>
		/// FindGoto and NULL have no case in SetPage, so passing them leaves the form unchanged;
		/// the exit button sets NULL.
		/// </summary>
		public enum ActiveTabPage
		{
			Find = 0,
			Replace = 1,
			FindNext = 2,
			Goto = 3,
			FindGoto = 4,
			NULL = 5
		}
		/// <summary>
		/// All four delegates share the FindEventArgs payload, so one handler method can serve
		/// every event.
		/// </summary>
		public delegate void FindFirstEventHandler(object sender, FindEventArgs e);
		public delegate void ReplaceEventHandler(object sender , FindEventArgs e);
		public delegate void FindNextEventHandler(object sender, FindEventArgs e);
		public delegate void GotoEventHandler(object sender, FindEventArgs e);

		public event FindFirstEventHandler FindFirst;
		public event GotoEventHandler Goto;
		public event FindNextEventHandler FindNext;
		public event ReplaceEventHandler Replace;

		/// <summary>
		/// Each On method raises its event synchronously with this form as sender, and does nothing
		/// when there are no subscribers.
		/// </summary>
		protected virtual void OnFindFirst(FindEventArgs e)
		{
			if (FindFirst != null)
				FindFirst(this, e);
		}
		protected virtual void OnGoto(FindEventArgs e)
		{
			if (Goto != null)
				Goto(this, e);
		}
		protected virtual void OnFindNext(FindEventArgs e)
		{
			if (FindNext != null)
				FindNext(this, e);
		}
		protected virtual void OnReplace(FindEventArgs e)
		{
			if (Replace != null)
				Replace(this, e);
		}
		/// <summary>
		/// Public fields filled by the button handlers. Only btnFind_Click sets the Trans fields
		/// and typemove; the other handlers leave them at their defaults: null strings,
		/// DateTime.MinValue and BytransNo, the first GotoType value.
		/// </summary>
		public class FindEventArgs : EventArgs 
		{
			public string FindString;
			public string ReplaceString;
			public ActiveTabPage mode;
			public FrmQuickSearch.Direct direction;
			public bool wholetextSearch;
			public string DefaultSearchText;
			public string TransNo;
			public string TransRefNo;
			public DateTime TransDate;
			public FrmQuickSearch.GotoType typemove;
		}

		#endregion
		private System.Windows.Forms.TabPage tabReplace;
		private System.Windows.Forms.TabPage tabFind;
		private MGS.Infra.UI.Controls.Label lblFind;
		private MGS.Infra.UI.Controls.Label lblFind2;
		private MGS.Infra.UI.Controls.Label lblReplace;
		private MGS.Infra.UI.Controls.TextBox txtReplace;
		private MGS.Infra.UI.Controls.TabControl tabCtrlFind;
		private MGS.Infra.UI.Controls.GroupBox grpItems;
		private MGS.Infra.UI.Controls.RadioButton FindToUP;
		private MGS.Infra.UI.Controls.RadioButton FindToDown;
		private MGS.Infra.UI.Controls.Label lblDirect;
		private MGS.Infra.UI.Controls.CheckBox chkwholeTextFind;
		private System.Windows.Forms.Button btnFind;
		private System.Windows.Forms.Button btnReplace;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnFindNext;
		private System.Windows.Forms.TextBox txtFind1;
		private System.Windows.Forms.TextBox txtFind2;
		/// <summary>
		/// Null until CloseForm or btnExit_Click assigns them; the read-only properties below
		/// expose these values after the form closes.
		/// </summary>
		private string textForSearch;
		private string textForReplace;

		/// <summary>
		///  search direction UP & Down
		/// </summary>
		public enum Direct 
		{
			UP,
			Down
		}

		public enum GotoType 
		{
			BytransNo,
			BytransReferNo,
			BytransDate
		}
		/// <summary>
		/// Defaults to UP, the first Direct value, until CloseForm reads the radio buttons.
		/// </summary>
		private Direct directofSearch;
		private bool wholeTextSearch;
		private string defaultSearchText = "";
		/// <summary>
		/// Read by SetPage and the Load handler, so changing these after Load has no effect until
		/// SetPage runs again.
		/// </summary>
		private bool lockReplace;
		private bool lockFindReplace;
		private bool hiddenReplace;
		private ActiveTabPage pagemode = ActiveTabPage.Find;
		private System.Windows.Forms.TabPage tabGoto;
		private MGS.Infra.UI.Controls.DateTimePicker dtpDate;
		private MGS.Infra.UI.Controls.RadioButton rdTransNo;
		private MGS.Infra.UI.Controls.RadioButton rdRefNo;
		private MGS.Infra.UI.Controls.RadioButton rddate;
		private System.Windows.Forms.TextBox txtTransNo;
		private System.Windows.Forms.TextBox txtRefNo;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// TopMost keeps the dialog above the owner window while the user works in both.
		/// </summary>
		public FrmQuickSearch()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			TopMost = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			this.tabCtrlFind = new MGS.Infra.UI.Controls.TabControl();
			this.tabReplace = new System.Windows.Forms.TabPage();
			this.txtFind2 = new System.Windows.Forms.TextBox();
			this.lblFind2 = new MGS.Infra.UI.Controls.Label();
			this.lblReplace = new MGS.Infra.UI.Controls.Label();
			this.txtReplace = new MGS.Infra.UI.Controls.TextBox();
			this.tabFind = new System.Windows.Forms.TabPage();
			this.txtFind1 = new System.Windows.Forms.TextBox();
			this.lblFind = new MGS.Infra.UI.Controls.Label();
			this.tabGoto = new System.Windows.Forms.TabPage();
			this.txtTransNo = new System.Windows.Forms.TextBox();
			this.rddate = new MGS.Infra.UI.Controls.RadioButton();
			this.rdRefNo = new MGS.Infra.UI.Controls.RadioButton();
			this.rdTransNo = new MGS.Infra.UI.Controls.RadioButton();
			this.dtpDate = new MGS.Infra.UI.Controls.DateTimePicker();
			this.txtRefNo = new System.Windows.Forms.TextBox();
			this.grpItems = new MGS.Infra.UI.Controls.GroupBox();
			this.chkwholeTextFind = new MGS.Infra.UI.Controls.CheckBox();
			this.lblDirect = new MGS.Infra.UI.Controls.Label();
			this.FindToUP = new MGS.Infra.UI.Controls.RadioButton();
			this.FindToDown = new MGS.Infra.UI.Controls.RadioButton();
			this.btnFind = new System.Windows.Forms.Button();
			this.btnReplace = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnFindNext = new System.Windows.Forms.Button();
			this.tabCtrlFind.SuspendLayout();
			this.tabReplace.SuspendLayout();
			this.tabFind.SuspendLayout();
			this.tabGoto.SuspendLayout();
			this.grpItems.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabCtrlFind
			// 
			this.tabCtrlFind.Controls.Add(this.tabReplace);
			this.tabCtrlFind.Controls.Add(this.tabFind);
			this.tabCtrlFind.Controls.Add(this.tabGoto);
			this.tabCtrlFind.Location = new System.Drawing.Point(88, 0);
			this.tabCtrlFind.Mirrored = false;
			this.tabCtrlFind.Name = "tabCtrlFind";
			this.tabCtrlFind.SelectedIndex = 0;
			this.tabCtrlFind.Size = new System.Drawing.Size(400, 88);
			this.tabCtrlFind.TabIndex = 0;
			this.tabCtrlFind.SelectedIndexChanged += new System.EventHandler(this.tabCtrlFind_SelectedIndexChanged);
			// 
			// tabReplace
			// 
			this.tabReplace.Controls.Add(this.txtFind2);
			this.tabReplace.Controls.Add(this.lblFind2);
			this.tabReplace.Controls.Add(this.lblReplace);
			this.tabReplace.Controls.Add(this.txtReplace);
			this.tabReplace.Location = new System.Drawing.Point(4, 22);
			this.tabReplace.Name = "tabReplace";
			this.tabReplace.Size = new System.Drawing.Size(392, 62);
			this.tabReplace.TabIndex = 0;
			this.tabReplace.Text = "جايگزين";
			// 
			// txtFind2
			// 
			this.txtFind2.Location = new System.Drawing.Point(8, 8);
			this.txtFind2.Name = "txtFind2";
			this.txtFind2.Size = new System.Drawing.Size(296, 21);
			this.txtFind2.TabIndex = 4;
			// 
			// lblFind2
			// 
			this.lblFind2.DataMember = "";
			this.lblFind2.DefaultValue = "";
			this.lblFind2.FarsiName = "";
			this.lblFind2.Location = new System.Drawing.Point(304, 8);
			this.lblFind2.Name = "lblFind2";
			this.lblFind2.Resetable = false;
			this.lblFind2.Size = new System.Drawing.Size(88, 23);
			this.lblFind2.TabIndex = 3;
			this.lblFind2.Text = "جستجوي متن:";
			// 
			// lblReplace
			// 
			this.lblReplace.DataMember = "";
			this.lblReplace.DefaultValue = "";
			this.lblReplace.FarsiName = "";
			this.lblReplace.Location = new System.Drawing.Point(312, 32);
			this.lblReplace.Name = "lblReplace";
			this.lblReplace.Resetable = false;
			this.lblReplace.Size = new System.Drawing.Size(80, 23);
			this.lblReplace.TabIndex = 3;
			this.lblReplace.Text = "جايگزين با متن:";
			// 
			// txtReplace
			// 
			this.txtReplace.BackColor = System.Drawing.SystemColors.Control;
			this.txtReplace.DataFormat = null;
			this.txtReplace.DataMember = "";
			this.txtReplace.DefaultValue = "";
			this.txtReplace.FarsiName = "";
			this.txtReplace.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Never;
			this.txtReplace.Location = new System.Drawing.Point(8, 32);
			this.txtReplace.Name = "txtReplace";
			this.txtReplace.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtReplace.Size = new System.Drawing.Size(296, 21);
			this.txtReplace.TabIndex = 2;
			// 
			// tabFind
			// 
			this.tabFind.Controls.Add(this.txtFind1);
			this.tabFind.Controls.Add(this.lblFind);
			this.tabFind.Location = new System.Drawing.Point(4, 22);
			this.tabFind.Name = "tabFind";
			this.tabFind.Size = new System.Drawing.Size(392, 62);
			this.tabFind.TabIndex = 1;
			this.tabFind.Text = "جستجو";
			// 
			// txtFind1
			// 
			this.txtFind1.Location = new System.Drawing.Point(8, 8);
			this.txtFind1.Name = "txtFind1";
			this.txtFind1.Size = new System.Drawing.Size(288, 21);
			this.txtFind1.TabIndex = 2;
			this.txtFind1.TextChanged += new System.EventHandler(this.txtFind1_TextChanged);
			// 
			// lblFind
			// 
			this.lblFind.DataMember = "";
			this.lblFind.DefaultValue = "";
			this.lblFind.FarsiName = "";
			this.lblFind.Location = new System.Drawing.Point(312, 8);
			this.lblFind.Name = "lblFind";
			this.lblFind.Resetable = false;
			this.lblFind.Size = new System.Drawing.Size(80, 23);
			this.lblFind.TabIndex = 1;
			this.lblFind.Text = "جستجوي متن:";
			// 
			// tabGoto
			// 
			this.tabGoto.Controls.Add(this.txtTransNo);
			this.tabGoto.Controls.Add(this.rddate);
			this.tabGoto.Controls.Add(this.rdRefNo);
			this.tabGoto.Controls.Add(this.rdTransNo);
			this.tabGoto.Controls.Add(this.dtpDate);
			this.tabGoto.Controls.Add(this.txtRefNo);
			this.tabGoto.Location = new System.Drawing.Point(4, 22);
			this.tabGoto.Name = "tabGoto";
			this.tabGoto.Size = new System.Drawing.Size(392, 62);
			this.tabGoto.TabIndex = 3;
			this.tabGoto.Text = "رفتن به";
			// 
			// txtTransNo
			// 
			this.txtTransNo.Location = new System.Drawing.Point(200, 8);
			this.txtTransNo.Name = "txtTransNo";
			this.txtTransNo.Size = new System.Drawing.Size(100, 21);
			this.txtTransNo.TabIndex = 6;
			this.txtTransNo.TextChanged += new System.EventHandler(this.txtTransNo_TextChanged);
			// 
			// rddate
			// 
			this.rddate.Checked = true;
			this.rddate.Location = new System.Drawing.Point(304, 32);
			this.rddate.Name = "rddate";
			this.rddate.Size = new System.Drawing.Size(80, 24);
			this.rddate.TabIndex = 5;
			this.rddate.TabStop = true;
			this.rddate.Text = "تاريخ سند:";
			this.rddate.Value = "";
			this.rddate.CheckedChanged += new System.EventHandler(this.rddate_CheckedChanged);
			// 
			// rdRefNo
			// 
			this.rdRefNo.Location = new System.Drawing.Point(104, 8);
			this.rdRefNo.Name = "rdRefNo";
			this.rdRefNo.Size = new System.Drawing.Size(88, 24);
			this.rdRefNo.TabIndex = 4;
			this.rdRefNo.Text = "شماره عطف:";
			this.rdRefNo.Value = "";
			this.rdRefNo.CheckedChanged += new System.EventHandler(this.rdRefNo_CheckedChanged);
			// 
			// rdTransNo
			// 
			this.rdTransNo.Location = new System.Drawing.Point(296, 8);
			this.rdTransNo.Name = "rdTransNo";
			this.rdTransNo.Size = new System.Drawing.Size(88, 24);
			this.rdTransNo.TabIndex = 3;
			this.rdTransNo.Text = "شماره سند:";
			this.rdTransNo.Value = "";
			this.rdTransNo.CheckedChanged += new System.EventHandler(this.rdTransNo_CheckedChanged);
			// 
			// dtpDate
			// 
			this.dtpDate.AllowPromptAsInput = true;
			this.dtpDate.AsciiOnly = false;
			this.dtpDate.BackColor = System.Drawing.SystemColors.Control;
			this.dtpDate.BeepOnError = false;
			this.dtpDate.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
			this.dtpDate.DataMember = "";
			this.dtpDate.FarsiName = "";
			this.dtpDate.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Auto;
			this.dtpDate.HidePromptOnLeave = false;
			this.dtpDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			this.dtpDate.Location = new System.Drawing.Point(200, 32);
			this.dtpDate.Mask = "1000/00/00";
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.PromptChar = '_';
			this.dtpDate.RejectInputOnFirstFailure = false;
			this.dtpDate.Required = false;
			this.dtpDate.Resetable = true;
			this.dtpDate.ResetOnPrompt = true;
			this.dtpDate.ResetOnSpace = true;
			this.dtpDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.dtpDate.Size = new System.Drawing.Size(100, 21);
			this.dtpDate.SkipLiterals = true;
			this.dtpDate.SolarValue = true;
			this.dtpDate.TabIndex = 2;
			this.dtpDate.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
			this.dtpDate.TimeControlEnable = false;
			this.dtpDate.Changed += new System.EventHandler(this.dtpDate_Changed);
			// 
			// txtRefNo
			// 
			this.txtRefNo.Location = new System.Drawing.Point(8, 8);
			this.txtRefNo.Name = "txtRefNo";
			this.txtRefNo.Size = new System.Drawing.Size(100, 21);
			this.txtRefNo.TabIndex = 6;
			this.txtRefNo.TextChanged += new System.EventHandler(this.txtRefNo_TextChanged);
			// 
			// grpItems
			// 
			this.grpItems.Controls.Add(this.chkwholeTextFind);
			this.grpItems.Controls.Add(this.lblDirect);
			this.grpItems.Controls.Add(this.FindToUP);
			this.grpItems.Controls.Add(this.FindToDown);
			this.grpItems.DataMember = "";
			this.grpItems.DefaultValue = "";
			this.grpItems.FarsiName = "";
			this.grpItems.Location = new System.Drawing.Point(88, 88);
			this.grpItems.Name = "grpItems";
			this.grpItems.Resetable = false;
			this.grpItems.Size = new System.Drawing.Size(400, 72);
			this.grpItems.TabIndex = 1;
			this.grpItems.TabStop = false;
			// 
			// chkwholeTextFind
			// 
			this.chkwholeTextFind.Location = new System.Drawing.Point(256, 40);
			this.chkwholeTextFind.Name = "chkwholeTextFind";
			this.chkwholeTextFind.Size = new System.Drawing.Size(136, 24);
			this.chkwholeTextFind.TabIndex = 2;
			this.chkwholeTextFind.Text = "جستجوي عبارت کامل";
			// 
			// lblDirect
			// 
			this.lblDirect.DataMember = "";
			this.lblDirect.DefaultValue = "";
			this.lblDirect.FarsiName = "";
			this.lblDirect.Location = new System.Drawing.Point(288, 16);
			this.lblDirect.Name = "lblDirect";
			this.lblDirect.Resetable = false;
			this.lblDirect.Size = new System.Drawing.Size(100, 23);
			this.lblDirect.TabIndex = 1;
			this.lblDirect.Text = "جهت جستجو:";
			// 
			// FindToUP
			// 
			this.FindToUP.Location = new System.Drawing.Point(176, 16);
			this.FindToUP.Name = "FindToUP";
			this.FindToUP.Size = new System.Drawing.Size(104, 24);
			this.FindToUP.TabIndex = 0;
			this.FindToUP.Text = "به سمت بالا";
			this.FindToUP.Value = "";
			// 
			// FindToDown
			// 
			this.FindToDown.Checked = true;
			this.FindToDown.Location = new System.Drawing.Point(40, 16);
			this.FindToDown.Name = "FindToDown";
			this.FindToDown.Size = new System.Drawing.Size(104, 24);
			this.FindToDown.TabIndex = 0;
			this.FindToDown.TabStop = true;
			this.FindToDown.Text = "به سمت پايين";
			this.FindToDown.Value = "";
			// 
			// btnFind
			// 
			this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFind.Location = new System.Drawing.Point(8, 0);
			this.btnFind.Name = "btnFind";
			this.btnFind.Size = new System.Drawing.Size(75, 23);
			this.btnFind.TabIndex = 2;
			this.btnFind.Text = "جستجو";
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// btnReplace
			// 
			this.btnReplace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnReplace.Location = new System.Drawing.Point(8, 64);
			this.btnReplace.Name = "btnReplace";
			this.btnReplace.Size = new System.Drawing.Size(75, 23);
			this.btnReplace.TabIndex = 2;
			this.btnReplace.Text = "جايگزين";
			this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
			// 
			// btnExit
			// 
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(8, 96);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(75, 23);
			this.btnExit.TabIndex = 2;
			this.btnExit.Text = "خروج";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnFindNext
			// 
			this.btnFindNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFindNext.Location = new System.Drawing.Point(8, 32);
			this.btnFindNext.Name = "btnFindNext";
			this.btnFindNext.Size = new System.Drawing.Size(75, 23);
			this.btnFindNext.TabIndex = 3;
			this.btnFindNext.Text = "بعدي";
			this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
			// 
			// FrmQuickSearch
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(490, 160);
			this.Controls.Add(this.btnFindNext);
			this.Controls.Add(this.btnFind);
			this.Controls.Add(this.grpItems);
			this.Controls.Add(this.tabCtrlFind);
			this.Controls.Add(this.btnReplace);
			this.Controls.Add(this.btnExit);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "FrmQuickSearch";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " جستجو...";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmQuickSearch_KeyDown);
			this.Load += new System.EventHandler(this.FrmQuickSearch_Load);
			this.tabCtrlFind.ResumeLayout(false);
			this.tabReplace.ResumeLayout(false);
			this.tabReplace.PerformLayout();
			this.tabFind.ResumeLayout(false);
			this.tabFind.PerformLayout();
			this.tabGoto.ResumeLayout(false);
			this.tabGoto.PerformLayout();
			this.grpItems.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Setting txtFind1.Text raises txtFind1_TextChanged, which switches the form to Find mode
		/// unless pagemode is Replace.
		/// </summary>
		public string DefaultSearchText
		{
			set
			{
				defaultSearchText = value;
				this.txtFind1.Text = defaultSearchText;
				this.txtFind2.Text = defaultSearchText;
			}
			get
			{
				return defaultSearchText;
			}
		}

		/// <summary>
		/// The setter always calls SetPage, so it also moves focus and changes the buttons, and it
		/// may dispose tabReplace when HiddenReplace is set.
		/// </summary>
		public ActiveTabPage PageMode
		{
			get
			{
				return pagemode;
			}
			set
			{
				pagemode = value;
				SetPage(value);
			}
		}

		public string TextForSearch
		{
			get
			{
				return textForSearch;
			}
		}

		public string TextForReplace
		{
			get
			{
				return textForReplace;
			}
		}

		public FrmQuickSearch.Direct DirectOfSearch
		{
			get
			{
				return directofSearch;
			}
		}

		public bool WholeTextSearch
		{
			get
			{
				return wholeTextSearch;
			}
		}

		public bool LockReplace
		{
			get
			{
				return lockReplace;
			}

			set
			{
				lockReplace = value;
			}
		}

		public bool LockFindReplace
		{
			get
			{
				return lockFindReplace;
			}
			set
			{
				lockFindReplace = value;
			}
		}


		public bool HiddenReplace
		{
			get
			{
				return hiddenReplace;
			}
			set
			{
				hiddenReplace = value;
			}
		}

		/// <summary>
		/// Each case selects a tab, enables the buttons for that mode, sets AcceptButton for Enter,
		/// and moves btnExit so it does not leave a gap.
		/// </summary>
		public void SetPage(ActiveTabPage newmode)
		{
			switch (newmode)
			{
				case ActiveTabPage.Find:
					if (!hiddenReplace)
					{
						this.tabCtrlFind.SelectedTab = this.tabFind;
						this.btnFind.Enabled = true;
						this.btnFind.Text = "جستجو";
						btnReplace.Enabled = false;
						this.btnFindNext.Enabled = false;
						this.Text = "جستجو...";
						this.txtFind1.Focus();
						this.AcceptButton = this.btnFind;
						this.btnFindNext.Visible = true;
						if (!LockReplace)
						{
							btnReplace.Visible = true;
							btnExit.Left = 8;
							btnExit.Top = 96;
						}
					}
					else
					{
						this.tabCtrlFind.SelectedTab = this.tabFind;
						this.btnFind.Enabled = true;
						this.btnFind.Text = "جستجو";
						btnReplace.Enabled = false;
						btnReplace.Visible = false;
						// Disposing the page removes it from tabCtrlFind, so this step cannot be
						// undone for this form instance.
						tabReplace.Dispose();
						this.btnFindNext.Enabled = false;
						this.Text = "جستجو...";
						this.txtFind1.Focus();
						this.AcceptButton = this.btnFind;
						this.btnFindNext.Visible = true;
						if (!LockReplace)
						{
							btnReplace.Visible = true;
							btnExit.Left = 8;
							btnExit.Top = 96;
						}
					}
					break;
				case ActiveTabPage.Replace:
					// Index 0 is tabReplace, because InitializeComponent adds it first.
					this.tabCtrlFind.SelectedIndex = 0;
					this.btnFind.Enabled = false;
					btnReplace.Enabled = true;
					this.btnFindNext.Enabled = true;
					this.Text = "جايگزيني    " +
						"جايگزيني تنها در وضعيت ويرايش ثبت خواهد " +
						"شد.";
					this.txtReplace.Focus();
					this.AcceptButton = this.btnReplace;
					btnReplace.Visible = true;
					this.btnFindNext.Visible = true;
					btnExit.Left = 8;
					btnExit.Top = 96;
					break;
				case ActiveTabPage.FindNext:
					this.tabCtrlFind.SelectedTab = tabFind;
					this.btnFind.Enabled = true;
					this.btnFindNext.Enabled = true;
					this.Text = "جستجو...";
					this.AcceptButton = this.btnFindNext;
					this.btnFindNext.Visible = true;
					if (!LockReplace)
					{
						btnReplace.Visible = true;
						btnReplace.Enabled = false;
						btnExit.Left = 8;
						btnExit.Top = 96;
					}
					break;
				// Goto hides the search options and the find-next and replace buttons, then moves
				// btnExit up to 32, the slot below btnFind.
				case ActiveTabPage.Goto:
					this.tabCtrlFind.SelectedTab = this.tabGoto;
					this.btnFind.Enabled = true;
					this.btnFind.Text = "رفتن به";
					this.btnReplace.Enabled = false;
					this.btnFindNext.Enabled = false;
					this.btnReplace.Visible = false;
					this.btnFindNext.Visible = false;
					this.grpItems.Visible = false;
					btnExit.Left = 8;
					btnExit.Top = 32;
					this.Text = "جستجو...";
					this.txtTransNo.Focus();
					break;
			}


		}

		/// <summary>
		/// Clears the results and sets pagemode to NULL before closing. The Escape key in
		/// FrmQuickSearch_KeyDown closes the form without this reset.
		/// </summary>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			textForReplace = "";
			textForSearch = "";
			wholeTextSearch = false;
			pagemode = ActiveTabPage.NULL;
			this.Close();
		}
		/// <summary>
		/// Copies the control values into the result fields without closing the form. In Goto mode
		/// the two text fields keep their previous values. If neither direction radio is checked,
		/// directofSearch also keeps its previous value.
		/// </summary>
		private void CloseForm()
		{
			if ((pagemode == ActiveTabPage.Find) ||
				(pagemode == ActiveTabPage.FindNext))
			{
				textForSearch = txtFind1.Text;
				textForReplace = txtReplace.Text;
			}
			else if (pagemode == ActiveTabPage.Replace)
			{
				textForSearch = txtFind2.Text;
				textForReplace = txtReplace.Text;
			}
			if (this.chkwholeTextFind.Checked)
				wholeTextSearch = true;
			else
				wholeTextSearch = false;
			if (this.FindToUP.Checked)
				directofSearch = Direct.UP;
			else if (this.FindToDown.Checked)
				directofSearch = Direct.Down;
		}

		/// <summary>
		/// Maps the selected page to a mode. The replace page leads to Replace mode only when
		/// lockReplace is false.
		/// </summary>
		private void tabCtrlFind_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tabCtrlFind.SelectedTab == tabFind)
			{
				PageMode = ActiveTabPage.Find;
			}
			else if (tabCtrlFind.SelectedTab == tabGoto)
				PageMode = ActiveTabPage.Goto;
			else if (!lockReplace)
				PageMode = ActiveTabPage.Replace;
		}

		/// <summary>
		/// Builds one args object for both find and go-to. Any failed check shows a message and
		/// returns before an event is raised.
		/// </summary>
		private void btnFind_Click(object sender, System.EventArgs e)
		{
			CloseForm();
			FindEventArgs e1 = new FindEventArgs();
			e1.FindString = textForSearch;
			e1.ReplaceString = textForReplace;
			e1.direction = directofSearch;
			e1.mode = this.pagemode;
			e1.wholetextSearch = wholeTextSearch;
			e1.TransNo = txtTransNo.Text;
			e1.TransRefNo = txtRefNo.Text;
			// TransDate is filled whenever the picker holds a value, even if its radio is not
			// checked.
			if (dtpDate.Value != "")
				e1.TransDate = dtpDate.GregorianValue;
			// The number checks run under either caption, so a checked number radio with an empty
			// box also stops a plain find.
			if (rdTransNo.Checked)
			{
				if (txtTransNo.Text != "")
				{
					e1.typemove = GotoType.BytransNo;
					e1.TransNo = txtTransNo.Text;
				}
				else
				{
					MessageBox.Show("لطفا شماره سند را وارد کنيد.");
					return;
				}
			}
			if (rdRefNo.Checked)
			{
				if (txtRefNo.Text != "")
				{
					e1.typemove = GotoType.BytransReferNo;
					e1.TransRefNo = txtRefNo.Text;
				}
				else
				{
					MessageBox.Show("لطفا شماره عطف سند را وارد کنيد.");
					return;
				}
			}
			// The date is required only for go-to. Under the find caption a checked rddate is
			// ignored.
			if (rddate.Checked && btnFind.Text != "جستجو")
			{
				if (dtpDate.Value != "")
				{
					e1.typemove = GotoType.BytransDate;
					e1.TransDate = dtpDate.GregorianValue;
				}
				else
				{
					MessageBox.Show("لطفا تاريخ سند را وارد کنيد.");
					return;
				}
			}
			// The caption set by SetPage(Find) raises FindFirst, and any other caption raises
			// Goto.
			if (btnFind.Text == "جستجو")
				OnFindFirst(e1);
			else
				OnGoto(e1);
		}

		/// <summary>
		/// Replace and find-next send only the text, direction, mode and whole-word fields.
		/// </summary>
		private void btnReplace_Click(object sender, System.EventArgs e)
		{
			CloseForm();
			FindEventArgs e1 = new FindEventArgs();
			e1.FindString = textForSearch;
			e1.ReplaceString = textForReplace;
			e1.direction = directofSearch;
			e1.mode = this.pagemode;
			e1.wholetextSearch = wholeTextSearch;
			OnReplace(e1);
		}
		private void btnFindNext_Click(object sender, System.EventArgs e)
		{
			CloseForm();
			FindEventArgs e1 = new FindEventArgs();
			e1.FindString = textForSearch;
			e1.ReplaceString = textForReplace;
			e1.direction = directofSearch;
			e1.mode = this.pagemode;
			e1.wholetextSearch = wholeTextSearch;
			OnFindNext(e1);
		}
		/// <summary>
		/// Typing switches to Find mode, which enables btnFind. If the box is now empty, both
		/// search buttons are then disabled again. For example, deleting the last character leaves
		/// btnFind disabled.
		/// </summary>
		private void txtFind1_TextChanged(object sender, System.EventArgs e)
		{
			if (pagemode != ActiveTabPage.Replace)
				SetPage(ActiveTabPage.Find);
			if (txtFind1.Text == "")
			{
				this.btnFind.Enabled = false;
				this.btnFindNext.Enabled = false;
			}
		}

		/// <summary>
		/// LockReplace disposes both the replace and go-to pages and moves btnExit to btnReplace's
		/// top of 64. LockFindReplace keeps only the go-to page and enters Goto mode.
		/// </summary>
		private void FrmQuickSearch_Load(object sender, System.EventArgs e)
		{
			if (LockReplace)
			{
				btnReplace.Visible = false;
				tabReplace.Dispose();
				tabFind.TabIndex = 0;
				tabGoto.Dispose();
				btnExit.Top = btnReplace.Top;
			}
			if (LockFindReplace)
			{
				btnReplace.Visible = false;
				btnFindNext.Visible = false;
				grpItems.Visible = false;
				btnExit.Left = 8;
				btnExit.Top = 32;
				tabReplace.Dispose();
				tabFind.Dispose();
				tabGoto.TabIndex = 0;
				btnFind.Text = "رفتن به";
				PageMode = ActiveTabPage.Goto;
				this.AcceptButton = btnFind;
			}
		}

		/// <summary>
		/// This works because KeyPreview is true: the form sees Escape before the focused control.
		/// </summary>
		private void FrmQuickSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				Close();
		}

		/// <summary>
		/// Editing a go-to field checks its radio button, so btnFind_Click validates the field the
		/// user last touched.
		/// </summary>
		private void dtpDate_Changed(object sender, System.EventArgs e)
		{
			if (!this.rddate.Checked)
				rddate.Checked = true;
		}

		private void txtTransNo_TextChanged(object sender, System.EventArgs e)
		{
			if (!this.rdTransNo.Checked)
				rdTransNo.Checked = true;
		}

		private void txtRefNo_TextChanged(object sender, System.EventArgs e)
		{
			if (!this.rdRefNo.Checked)
				rdRefNo.Checked = true;
		}

		/// <summary>
		/// Checking this radio clears the reference-number box, so only one number is kept.
		/// </summary>
		private void rdTransNo_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdTransNo.Checked)
			{
				this.txtTransNo.Focus();
				this.txtRefNo.Text = "";
			}
		}

		/// <summary>
		/// This mirrors rdTransNo_CheckedChanged and clears the transaction-number box.
		/// </summary>
		private void rdRefNo_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdRefNo.Checked)
			{
				this.txtRefNo.Focus();
				this.txtTransNo.Text = "";
			}
		}

		private void rddate_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rddate.Checked)
				this.dtpDate.Focus();
		}
	}
}
