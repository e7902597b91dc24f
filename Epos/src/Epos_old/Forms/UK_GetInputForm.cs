/*
 * Shows a modal dialog that collects a UK address, or a phone number depending on the constructor
 * type, and hands the result back through the static TempInputBean and DialogResult. A postcode
 * search checks the text against a regex and inserts a space before the inward code. It then looks
 * the postcode up locally, falling back to WaitForm, and fills postcodeGrid from the returned
 * table. Clicking a grid row copies that row's HouseNumber and Street into the text boxes. Each
 * successful search also starts an asynchronous distance lookup, and BtnSubmitClick collects its
 * result. Mouse down, move and up share _isClick and _y to drag-scroll the grid.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
 
using Epos_Resource;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos.DAL.Dao;
 
 
 
namespace Epos_old.Forms
{
	public partial class UK_GetInputForm : Form
	{
		private readonly int _typeNum;
		/// <summary>
		/// Holds the table from the last successful search, so a grid row index maps straight to a
		/// row here because the grid allows no new rows.
		/// </summary>
		private DataTable _postCode;
		private bool _isClick;
		private int _y;
		decimal _distance;
		/// <summary>
		/// Pending distance call and its handle, set in GetDistanceValue and ended in
		/// BtnSubmitClick; a null handle means no call is outstanding.
		/// </summary>
		private GetDistanceSync _distanceCall;
		private IAsyncResult _distanceResult;
		public UK_GetInputForm(int type,string s)
		{
			InitializeComponent();
			// Cleared here so that only btnPostVer_Click can report a switch to non-postcode
			// entry.
			Common.PostVerChange = false;
			if (Common.IsUseUkPostcode == 2)
			{
				if (type == 3 || type == 4)
				{
					btnPostVer.Text = "Non Postcode";
					btnPostVer.Visible = true;
				}
			}
			btnSubmit.Text = GetResource.GetNamebyKey("OK");
			btnClose.Text = GetResource.GetNamebyKey("Close");
			// The caller's text pre-fills the street box.
			tbstreet.Text = s;
			_typeNum = type;
			switch (_typeNum)
			{
			    case 1:// 手机号
			    case 2:
			        {
			            label1.Text = GetResource.GetNamebyKey("Inputphone");
			        }
			        break;
			    case 3:
			        {
			            label1.Text = GetResource.GetNamebyKey("Inputaddress");
			        }
			        break;
			    case 4:
			        {
			            label1.Text = GetResource.GetNamebyKey("Inputaddress");
			        }
			        break;
			    case 5:
			        {
			            label1.Text = GetResource.GetNamebyKey("Inputphone");
			        }
			        break;
                case 6:
                    {
                        label1.Text = "Type in the mobile phone number and hit ok, the system will remove it from the contact list";
                        lbTitle.Text = "SMS Blocker";
                        label2.Visible = true;
                        label2.Text = "E.g. 0812345678 (10 digits only, must starting with '08')";
                        // Type 6 sets its own label texts, then continues as type 2.
                        _typeNum = 2;
                    }
                    break;
			}
		}
		public UK_GetInputForm(string referenceNum,DataTable dt){
			InitializeComponent();
			label1.Text = GetResource.GetNamebyKey("JustEatReferenceInformation");
			btnSubmit.Text = GetResource.GetNamebyKey("OK");
			btnClose.Text = GetResource.GetNamebyKey("Close");
			AutoCompleteStringCollection autoReferenceNumDataSource=new AutoCompleteStringCollection();
			// Reads the trimmed ReferenceNum of each row, so dt must have that column.
			for(int i=0;i<dt.Rows.Count;i++){
				autoReferenceNumDataSource.Add(dt.Rows[i]["ReferenceNum"].ToString().Trim());
			}
			
		}
		
		#region //子窗体mothod
		void BtnSubmitClick(object sender, EventArgs e)
		{
			    // Joins the two parts with ", " only when both are non-empty, e.g. "12" and "High
			    // St" give "12, High St", while only "High St" gives "High St".
			    TempInputBean.TempInputStr = tbstreetNo.Text.Trim() != "" && tbstreet.Text.Trim() != "" ? tbstreetNo.Text.Trim() + ", " + tbstreet.Text.Trim() : tbstreetNo.Text.Trim() + tbstreet.Text.Trim();
			if(tbPostcode.Text.Trim().Length>0){
				TempInputBean.TempInputStr+=", "+tbPostcode.Text.Trim();
				// EndInvoke blocks until the lookup finishes, and a failed lookup counts as 0.
				// Clearing the handle keeps the same call from being ended twice; if no search
				// ran, the last _distance (initially 0) is used.
				if (_distanceResult != null)
				{
					try
					{
						_distance = _distanceCall.EndInvoke(_distanceResult);
					}
					catch (Exception ex)
					{
						_distance = 0;
						Console.WriteLine(ex.Message);
					}
					_distanceResult = null;
				}
				TempInputBean.TempDistance = _distance;
			}
          
			// The street is stored whether or not a postcode was entered.
			CustomerDao.InsertStreet(tbstreet.Text);
			this.DialogResult=DialogResult.OK;
		}
		
		void BtnCloseClick(object sender, EventArgs e)
		{
			// Clears the shared result so a cancelled dialog passes back no address.
			TempInputBean.TempInputStr="";
			this.DialogResult=DialogResult.Cancel;
		}
		
		
		
		
		void TbStreetNoKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar.Equals('\r')){
			}
		}
		
		void TbStreetKeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar.Equals('\r')){
				BtnSubmitClick(sender,e);
			}
		}
		#endregion local methon
		
		#region//event
		void tbPostcode_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar.Equals('\r')){
				// The search handler ignores its arguments, so nulls are passed.
				btnSearchPostcode_Click(null,null);
				
			}
		}
		
		void tbstreetNo_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar.Equals('\r')){
				tbstreet.Focus();
			}
		}
		
        void tbstreet_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar.Equals('\r')){
			}
		}
		
		
		void btnSearchPostcode_Click(object sender, EventArgs e)
		{
			string pvalue = tbPostcode.Text.Trim();
			// Accepts upper or lower case, an outward code of two to four characters starting with
			// a letter, an optional space, then a digit and two letters.
			Regex regex = new Regex(@"^[a-zA-Z]([0-9]|([a-zA-Z0-9]){2}|([a-zA-Z][0-9]([a-zA-Z0-9])))\s?\d[a-zA-Z]{2}$");
			if (!regex.IsMatch(pvalue))
			{
				MessageBox.Show(@"Invalid format, Please try again!",
					@"System Information", MessageBoxButtons.OK,
					MessageBoxIcon.Information);
				return;
			}
			// Without a space before the last three characters, one is inserted there, e.g.
			// "KA278AA" has '8' at index 3, so it becomes "KA27 8AA".
			if (pvalue.Substring(pvalue.Length - 4, 1) != " ")
			{
				pvalue = pvalue.Insert(pvalue.Length - 3, " ");
				tbPostcode.Text = pvalue;
			}
			// The local lookup is tried first; WaitForm is shown only when it finds nothing, and
			// its dtOut is used.
			DataTable dt = OrdersDao.GetStreetByLocal(pvalue);
			if (dt == null || dt.Rows.Count == 0)
			{
			    WaitForm wf = new WaitForm("Searching,please wait ...", pvalue);
			    wf.ShowDialog();
                dt = wf.dtOut;
			}
			if (dt == null || dt.Rows.Count == 0)
			{
				postcodeGrid.DataSource = null;
				postcodeGrid.Visible = false;
				MessageBox.Show(@"Unfortunately we could not find this postcode. Please try again!"
					, @"System Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				_postCode = dt;
				postcodeGrid.DataSource = dt;
				postcodeGrid.AllowUserToAddRows = false;
				postcodeGrid.Visible = true;
				// The result table needs at least three columns; the second and third are hidden,
				// and only the first is shown.
				postcodeGrid.Columns[0].HeaderText = @"Address list";
				postcodeGrid.Columns[0].Width = 427;
				postcodeGrid.Columns[1].Visible = false;
				postcodeGrid.Columns[2].Visible = false;
				postcodeGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
				// Starts only after rows were found and uses the spaced postcode now in the box. A
				// newer search replaces any pending handle.
				GetDistanceValue();
			}
		}
		private delegate decimal GetDistanceSync(string postcode);

		decimal GetDistanceMethod(string postcode)
		{
			var gd = new GoogleApiDao { InputAdd = postcode };
			return gd.GetGooleDistanceValue();
		}
		void GetDistanceValue()
		{
			GetDistanceSync gds = GetDistanceMethod;
			_distanceCall = gds;
			_distanceResult = gds.BeginInvoke(tbPostcode.Text, null, null);
		}
		void tbPostcode_TextChanged(object sender, EventArgs e)
		{
			// Texts of up to seven characters raise an alert when they are not letters and digits,
			// unless the fourth character is a space: "AB-1" alerts but "AB1 2" does not.
			if (tbPostcode.Text.Trim().Length <= 7)
			{
				try
				{
					if (!tbPostcode.Text.Trim().Equals(""))
					{
						string sR = @"^[A-Za-z0-9]+$";
						if (tbPostcode.Text.Length < 4 || !tbPostcode.Text.Substring(3, 1).Equals(" "))
						{
							Match match = Regex.Match(tbPostcode.Text.Trim(), sR);
							if (!match.Success)
							{
								MessageBox.Show("Incorrect Format", "System Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}
					}
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.Message);
				}
			}
		}

        void tbPostcode_LostFocus(object sender, EventArgs e)
        {
            string pvalue = tbPostcode.Text.Trim();
            // Unlike the search regex, this needs upper case and a space, and it is not anchored
            // at the start.
            Regex regex = new Regex(@"[A-Z]([0-9]|([A-Z0-9]){2}|([A-Z][0-9]([A-Z0-9])))\s\d[A-Z]{2}$");

            if (!regex.IsMatch(pvalue))
            {
                MessageBox.Show(@"Invalid format， Please try again!", @"System Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }
        void postcodeGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int index = e.RowIndex;
            // A header click gives RowIndex -1, and an index past the stored table is ignored.
            if (index < 0 || _postCode == null || index >= _postCode.Rows.Count)
            {
                return;
            }
            if (postcodeGrid.Rows.Count > 0 && e.RowIndex > 1)

            {
                postcodeGrid.Rows[index].Selected = true;
            }

            tbstreetNo.Text = _postCode.Rows[index]["HouseNumber"].ToString();
            tbstreet.Text = _postCode.Rows[index]["Street"].ToString();
		}
      

		#endregion
		void btnPostVer_Click(object sender, EventArgs e)
		{
			// Returns OK without building an address. The caller reads PostVerChange and PostVer
			// to switch entry mode.
			Common.PostVerChange = true;
			Common.PostVer = 0;
			DialogResult = DialogResult.OK;
		}
		void DragGridViewMouseMove(object sender, MouseEventArgs e)
		{
			if (_isClick)
			{
					// Dragging up makes gap positive. Each 20-pixel step moves the first displayed
					// row by one visible row; e.g. pressing at y=100 and moving to y=75 gives a
					// gap of 25 and scrolls down. Resetting _y starts the next step.
					var gap = _y - e.Y;
					var index = postcodeGrid.FirstDisplayedScrollingRowIndex;
					if ((gap < -20) && postcodeGrid.FirstDisplayedScrollingRowIndex > 0)
					{
						for (int i = index - 1; i >= 0; i--)
						{
							if (postcodeGrid.Rows[i].Visible)
							{
							    postcodeGrid.FirstDisplayedScrollingRowIndex = i;
							    break;
							}
						}
						_y = e.Y;
					}
					else if (gap > 20 && postcodeGrid.FirstDisplayedScrollingRowIndex < postcodeGrid.Rows.Count - 1)
					{
						for (int i = index + 1; i < postcodeGrid.Rows.Count; i++)
						{
							if (postcodeGrid.Rows[i].Visible)
							{
							    postcodeGrid.FirstDisplayedScrollingRowIndex = i;
							    break;
							}
						}
						_y = e.Y;
					}
			}
		}
		void DragGridViewMouseUp(object sender, MouseEventArgs e)
		{
			_isClick = false;
		}
		void DragGridViewMouseDown(object sender, MouseEventArgs e)
		{
			// Only the left button starts a drag; MouseUp ends it for any button.
			if (e.Button == MouseButtons.Left)
			{
				_isClick = true;
				_y = e.Y;
			}
		}
	}
}
