/*
 * Masked input for a financial account code, made of dash-separated level segments, with a "..."
 * button and the F7, F8 and F9 keys that open a FinAccSelectAcc lookup dialog. The mask comes from
 * App.finAccSysInfo for the level depth given by MaskType, where 0 means the full depth. Typed
 * text is reformatted to add dashes, and on leave each segment is zero-padded. A chosen code is
 * copied back into the box. A cached FinAccCodeInfo is kept in step with the box: a text change
 * that no longer matches the item drops it, and FinAccItem looks it up again from the database by
 * complete code when needed.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using MGS.Infra.UI;
using MGS.Infra.UI.Controls;


namespace Dalvonor.Treasury.UI.Controls
{
	/// <summary>
	/// Summary description for FinAccCodeMask.
	/// </summary>
	public class FinAccCodeMask : System.Windows.Forms.UserControl
	{
        private System.Windows.Forms.ToolTip toolTip;
        private MGS.Infra.UI.Controls.MaskedEditBox maskedEditBox;
        private System.Windows.Forms.Button btnShowFinAccCodes;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Cached account item for the text in the box. Null means the text has changed since the
        /// item was set, so the FinAccItem getter reloads it.
        /// </summary>
        private FinAccCodeInfo finAccItem;
        /// <summary>
        /// Level depth passed to GetMask and to the lookup dialog; 0 stands for the full level
        /// count.
        /// </summary>
        private int maskType = 0;
        private bool hasLastLevelSearchOption = true;

        /// <summary>
        /// Reused object whose CompleteCode is refreshed from the box each time Levels is read.
        /// </summary>
        private FinAccCodePartInfos levels = new FinAccCodePartInfos();

        bool _AutoTrim = true;

		public FinAccCodeMask()
		{
            InitializeComponent();
            // Runs after InitializeComponent because SetControlMask writes to maskedEditBox. If
            // the application info is not ready yet, the mask stays unset.
            MaskType = 0;
            finAccItem = new FinAccCodeInfo();
            // Only this first item is subscribed. Items later assigned from the dialog or the
            // FinAccItem setter are not hooked up by this code.
            finAccItem.FinAccChange += new FinAccCodeInfo.FinAccChangeHandler(finAccItem_FinAccChange);
            this.GotFocus += new EventHandler(FinAccCodeMask_GotFocus);
		}


        /// <summary>
        /// Passes keys typed in the inner box on to this control's KeyDown, so a host that handles
        /// KeyDown on this control also sees them.
        /// </summary>
        private void maskedEditBox_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.maskedEditBox = new MGS.Infra.UI.Controls.MaskedEditBox(this.components);
            this.btnShowFinAccCodes = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // maskedEditBox
            // 
            this.maskedEditBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.maskedEditBox.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.maskedEditBox.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.maskedEditBox.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.maskedEditBox.DataMember = "";
            this.maskedEditBox.DefaultValue = "";
            this.maskedEditBox.FarsiName = "";
            this.maskedEditBox.FocusStyle = MGS.Infra.UI.ControlFocusStyle.NoColor;
            this.maskedEditBox.Language = MGS.Infra.UI.KeyboardLanguages.English_European;
            this.maskedEditBox.Location = new System.Drawing.Point(25, 0);
            this.maskedEditBox.Name = "maskedEditBox";
            this.maskedEditBox.Resetable = true;
            this.maskedEditBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.maskedEditBox.Size = new System.Drawing.Size(66, 21);
            this.maskedEditBox.TabIndex = 0;
            this.maskedEditBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.maskedEditBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.maskedEditBox_KeyUp);
            this.maskedEditBox.Leave += new System.EventHandler(this.maskedEditBox_Leave);
            this.maskedEditBox.TextChanged += new System.EventHandler(this.maskedEditBox_TextChanged);
            this.maskedEditBox.KeyDown += new KeyEventHandler(maskedEditBox_KeyDown);
            // 
            // btnShowFinAccCodes
            // 
            this.btnShowFinAccCodes.Location = new System.Drawing.Point(0, 0);
            this.btnShowFinAccCodes.Name = "btnShowFinAccCodes";
            this.btnShowFinAccCodes.Size = new System.Drawing.Size(23, 21);
            this.btnShowFinAccCodes.TabIndex = 1;
            this.btnShowFinAccCodes.Text = "...";
            this.btnShowFinAccCodes.UseVisualStyleBackColor = true;
            this.btnShowFinAccCodes.Click += new System.EventHandler(this.btnShowFinAccCodes_Click);
            // 
            // FinAccCodeMask
            // 
            this.Controls.Add(this.btnShowFinAccCodes);
            this.Controls.Add(this.maskedEditBox);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
            this.Name = "FinAccCodeMask";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(91, 21);
            this.ResumeLayout(false);

        }
        #endregion

        #region Public Property
        #region MaskType
        /// <summary>
        /// Setting this rebuilds the mask at once, so the box follows a new depth right away.
        /// </summary>
        public int MaskType
        {
            get { return maskType; }
            set
            {
                maskType = value;
                SetControlMask();
            }

        }
        #endregion 

        #region HasLastLevelSearchOption
        public bool HasLastLevelSearchOption
        {
            get { return hasLastLevelSearchOption; }
            set
            {
                hasLastLevelSearchOption = value;
            }
        }
        #endregion 

        #region Levels
        /// <summary>
        /// Reading this always gives the code as it stands in the box at that moment, not a stored
        /// copy.
        /// </summary>
        public FinAccCodePartInfos Levels
        {
            get
            {
                levels.CompleteCode = TextWithMask;
                return levels;
            }
        }
        #endregion 

        #endregion
        #region Private functions
        /// <summary> SetControlMask
        /// 
        /// mask کنترل در این تابع بسته به نوع ،
        /// ست می شود
        /// </summary>
        private void SetControlMask()
        {
            //این خط باعث می شود زمانی که هنوز به کلاسنت وصل نشدیم کنترل نمایش داده نشود
            //در غیر اینصورت در همان ابتدای نمایش در سمت کلاسنت ارور صادر می شود
            if (App.finAccSysInfo == null) return;

            int iLevelType = 0;
            // For example, with a LevelCount of 4, a MaskType of 0 builds a four-level mask, while
            // a MaskType of 2 builds a two-level mask.
            if (maskType == 0)
                iLevelType = App.finAccSysInfo.LevelCount;
            else
                iLevelType = maskType;

            maskedEditBox.Mask = App.finAccSysInfo.GetMask(iLevelType, false);
        }

        #endregion

        #region Event Handlers
        private void btnShowFinAccCodes_Click(object sender, System.EventArgs e)
        {
            FinAccSelectAcc.PageName pageViewType = FinAccSelectAcc.PageName.TreeView;
            this.ShowDialog(pageViewType);
        }

        private void maskedEditBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            // Only these three keys open the dialog; any other key goes straight to the dash
            // reformatting below.
            if (((e.KeyCode == System.Windows.Forms.Keys.F7) ||
                (e.KeyCode == System.Windows.Forms.Keys.F8)) ||
                (e.KeyCode == System.Windows.Forms.Keys.F9))
            {
                FinAccSelectAcc.PageName pageViewType = FinAccSelectAcc.PageName.TreeView;
                switch (e.KeyCode)
                {
                    case (System.Windows.Forms.Keys.F9):
                        pageViewType = FinAccSelectAcc.PageName.SearchCode;
                        break;
                    case (System.Windows.Forms.Keys.F8):
                        // Padding segments first gives the description search and the tree a
                        // complete code to start from. F9 keeps the text as it was typed.
                        TrimText();
                        pageViewType = FinAccSelectAcc.PageName.SearchDesc;
                        break;
                    case (System.Windows.Forms.Keys.F7):
                        TrimText();
                        pageViewType = FinAccSelectAcc.PageName.TreeView;
                        break;

                }
                this.ShowDialog(pageViewType);
            }
            // If digits were typed or pasted without dashes but the mask has them, the text is run
            // through a MaskedTextProvider to put the literal dashes back. For example, with a
            // mask whose first segment holds two characters, the text 12345 comes out as 12-345.
            if (!this.maskedEditBox.Text.Contains("-") && this.maskedEditBox.Mask.Contains("-") && this.maskedEditBox.Text.Trim() != "")
            {
                string lang = maskedEditBox.Text;
                System.ComponentModel.MaskedTextProvider p = new System.ComponentModel.MaskedTextProvider(maskedEditBox.Mask);
                p.Set(lang);
                this.maskedEditBox.Text = p.ToString();
                // Puts the caret back near the start, since the assignment above does not keep it
                // where it was.
                this.maskedEditBox.SelectionStart = 1;  

            }


        }
        #endregion

        #region Public Functions

        /// <summary>
        /// بر اساس نوع ورودی ، پنجره مورد نظر را  
        /// باز نموده و در صورت انتخاب
        /// مقدار ورودی در قسمت مربوطه قرار می گیرد
        /// </summary>
        /// <param name="pageViewType"> نوع پنجره مورد نظر</param>
        private void ShowDialog(FinAccSelectAcc.PageName pageViewType)
        {
            // The dialog starts from the current depth, code and option, and opens on the
            // requested page.
            FinAccSelectAcc SearchPopUp = new FinAccSelectAcc();
            SearchPopUp.LevelType = maskType;
            SearchPopUp.CompleteCode = this.TextWithMask;
            SearchPopUp.ActivePage = pageViewType;
            SearchPopUp.HasLastLevelSearchOption = this.hasLastLevelSearchOption;

            //در صورت موفقیت آمیز بودن عملیات View Tree 
            if (SearchPopUp.ShowDialog() == DialogResult.OK)
            {
                //ReturnVal Completecode  در صورتی که پنجره بر میگرداند  Parameter
                //اختصاص می دهیم در غیر این صورت مقدار 
                //دلالت بر عدم تکمیل کد حسابداری و متغیر شدن 
                //طول آن بر می گردد
                finAccItem = SearchPopUp.returnCode;
                // The item is stored before the text is set. The TextChanged handler then keeps it
                // when the new text matches its CompleteCode, and drops it otherwise so it is
                // fetched again later.
                TextWithOutMask = SearchPopUp.returnCode.CompleteCode;
            }


        }
        #endregion

        #region Properties

        /// <summary>
        /// به همراه کد حسابداری طول این کد متغیر است
        /// </summary>
        public string TextWithMask
        {
            get
            {
                // Removes the spaces left by unfilled mask positions and collapses repeated
                // dashes. For example, "12- -" becomes "12--" and then "12-".
                string output = "";
                output = this.maskedEditBox.Text;
                output = output.Replace(" ", "");
                while (output.Contains("--"))
                    output = output.Replace("--", "-");
            
                return output;
            }
            set
            {
                if (this.IsValidCode(value))
                    this.maskedEditBox.Text = value;
            }
        }

        public string TextWithOutMask
        {
            get
            {
                // Only the dashes are removed here, so spaces from unfilled positions stay in the
                // result.
                string strAccItem = this.maskedEditBox.Text;
                strAccItem = strAccItem.Replace("-", "");
                return strAccItem;
            }
            set
            {
                // Without a mask there is no layout to format into, so the box is cleared instead.
                if (this.maskedEditBox.Mask == null || this.maskedEditBox.Mask == string.Empty)
                {
                    this.maskedEditBox.Text = string.Empty;
                    return;
                }

                if (this.IsValidCodeWithOutMask(value))
                {
                    // The provider fills the value into the mask's edit positions and adds the
                    // literal dashes.
                    System.ComponentModel.MaskedTextProvider p = new System.ComponentModel.MaskedTextProvider(this.maskedEditBox.Mask);
                    p.Set(value);                    
                    this.maskedEditBox.Text = p.ToString();
                }
            }
        }

        public FinAccCodeInfo FinAccItem
        {
            get
            {
                // Fetched lazily, only while the cache is empty and the box holds text; with an
                // empty box this returns null.
                if (finAccItem == null && this.maskedEditBox.Text.Trim() != "")
                    finAccItem = GetAccItemInfo(this.maskedEditBox.Text.Trim());

                return finAccItem;
            }
            set
            {
                finAccItem = value;
                UpdateUI();
            }
        }
        #endregion

        #region Validation
        public bool IsValidCode(string FinCode)
        {
            return true;
        }


        public bool IsValidCodeWithOutMask(string FinCode)
        {
            return true;
        }
        #endregion

        #region Anpdating UI
        public void UpdateUI()
        {

            // Null clears the box, which also keeps the box in step with an empty cache.
            if (finAccItem == null)
            {
                this.maskedEditBox.Text = string.Empty;

                return;
            }

            // This assignment raises TextChanged. If the box text then differs from CompleteCode
            // after trimming, the item just set is dropped from the cache.
            this.maskedEditBox.Text = finAccItem.CompleteCode;
        }

        private void finAccItem_FinAccChange(object sender, System.EventArgs e)
        {
            UpdateUI();
        }

        private void maskedEditBox_TextChanged(object sender, System.EventArgs e)
        {
            // Any edit that no longer matches the cached item's complete code drops the item, so
            // FinAccItem cannot return a stale account.
            if (finAccItem != null && this.maskedEditBox.Text.Trim() != finAccItem.CompleteCode.Trim())
            {
                finAccItem = null;
            }
        }
        #endregion

        private FinAccCodeInfo GetAccItemInfo(string strAccCompleteCode)
        {
            Dalvonor.Treasury.BizFacadeLayer.FinAccCodesBFL finCodesBFL = new Dalvonor.Treasury.BizFacadeLayer.FinAccCodesBFL();

            // The returned row becomes the new item's FinAccDataRow, whether or not a matching
            // account was found.
            System.Data.DataRow dtRows = finCodesBFL.GetFinAccInfoByCompleteCode(strAccCompleteCode);

            FinAccCodeInfo returnItem = new FinAccCodeInfo();
            returnItem.FinAccDataRow = dtRows;
            return returnItem;
        }

        private void FinAccCodeMask_GotFocus(object sender, EventArgs e)
        {
            // Forwards focus from the container to the edit box, so tabbing onto the control lands
            // in the text.
            this.maskedEditBox.Focus();
        }

        public void ShowSelection()
        {
            // Opens the tree view dialog in code, the same way the "..." button does.
            btnShowFinAccCodes_Click(btnShowFinAccCodes, EventArgs.Empty);
        }

        private void maskedEditBox_Leave(object sender, EventArgs e)
        {
            if (_AutoTrim)
                TrimText();
        }

        /// <summary>
        /// Left-pads each dash-separated segment with zeros up to the length of the matching mask
        /// segment. Text with nothing but dashes and spaces is left alone.
        /// </summary>
        private void TrimText()
        {
            if (this.maskedEditBox.Text.Replace("-", "").Trim() == "")
                return;
            string[] textMaskParts = this.maskedEditBox.Text.Split(new char[] { '-' });
            string[] maskParts = this.maskedEditBox.Mask.Split(new char[] { '-' });

            // For example, with mask segment lengths 2 and 3, the text "1-45" becomes "01-045".
            // The dashes taken off by Split are added back to every segment except the last.
            for (int i = 0; i < textMaskParts.Length; i++)
            {
                // This relies on the text having no more segments than the mask, because maskParts
                // is indexed with the same i.
                while (textMaskParts[i].Length < maskParts[i].Length)
                    textMaskParts[i] = "0" + textMaskParts[i];
                if (i < textMaskParts.Length - 1)
                    textMaskParts[i] += "-";
            }

            // The dashes were already added back to the segments, so they are joined with an empty
            // separator.
            this.maskedEditBox.Text = string.Join(string.Empty,textMaskParts);


        }

        public bool AutoTrim
        {
            get
            {
                return _AutoTrim;
            }
            set
            {
                _AutoTrim = value;
            }
        }
    }
}
