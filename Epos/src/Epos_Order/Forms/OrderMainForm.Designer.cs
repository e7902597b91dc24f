namespace Epos_Order.Forms
{
    partial class OrderMainForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderMainForm));
            this.tbDishName = new System.Windows.Forms.TextBox();
            this.gbDish = new System.Windows.Forms.GroupBox();
            this.comboButton40 = new EposControl.ComboButton();
            this.comboButton39 = new EposControl.ComboButton();
            this.comboButton38 = new EposControl.ComboButton();
            this.comboButton37 = new EposControl.ComboButton();
            this.comboButton36 = new EposControl.ComboButton();
            this.comboButton35 = new EposControl.ComboButton();
            this.comboButton34 = new EposControl.ComboButton();
            this.comboButton33 = new EposControl.ComboButton();
            this.comboButton32 = new EposControl.ComboButton();
            this.comboButton31 = new EposControl.ComboButton();
            this.comboButton30 = new EposControl.ComboButton();
            this.comboButton29 = new EposControl.ComboButton();
            this.comboButton28 = new EposControl.ComboButton();
            this.comboButton27 = new EposControl.ComboButton();
            this.comboButton26 = new EposControl.ComboButton();
            this.comboButton25 = new EposControl.ComboButton();
            this.comboButton24 = new EposControl.ComboButton();
            this.comboButton23 = new EposControl.ComboButton();
            this.comboButton22 = new EposControl.ComboButton();
            this.comboButton21 = new EposControl.ComboButton();
            this.comboButton20 = new EposControl.ComboButton();
            this.comboButton19 = new EposControl.ComboButton();
            this.comboButton18 = new EposControl.ComboButton();
            this.comboButton17 = new EposControl.ComboButton();
            this.comboButton16 = new EposControl.ComboButton();
            this.comboButton15 = new EposControl.ComboButton();
            this.comboButton14 = new EposControl.ComboButton();
            this.comboButton13 = new EposControl.ComboButton();
            this.comboButton12 = new EposControl.ComboButton();
            this.comboButton11 = new EposControl.ComboButton();
            this.comboButton10 = new EposControl.ComboButton();
            this.comboButton9 = new EposControl.ComboButton();
            this.comboButton1 = new EposControl.ComboButton();
            this.comboButton8 = new EposControl.ComboButton();
            this.comboButton2 = new EposControl.ComboButton();
            this.comboButton7 = new EposControl.ComboButton();
            this.comboButton3 = new EposControl.ComboButton();
            this.comboButton6 = new EposControl.ComboButton();
            this.comboButton4 = new EposControl.ComboButton();
            this.comboButton5 = new EposControl.ComboButton();
            this.panel_edit = new System.Windows.Forms.Panel();
            this.btnSubNew = new System.Windows.Forms.Button();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.btnEditSuiteNew = new System.Windows.Forms.Button();
            this.btnSplit = new System.Windows.Forms.Button();
            this.btnMerge = new System.Windows.Forms.Button();
            this.btnCommentNew = new System.Windows.Forms.Button();
            this.btnDiscountNew = new System.Windows.Forms.Button();
            this.btnUseCoupon = new System.Windows.Forms.Button();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnSetNum = new System.Windows.Forms.Button();
            this.btnOrderOption = new System.Windows.Forms.Button();
            this.btnComment = new System.Windows.Forms.Button();
            this.btnDiscount = new System.Windows.Forms.Button();
            this.BtnCashDrawer = new System.Windows.Forms.Button();
            this.btnCash = new System.Windows.Forms.Button();
            this.btnTempDish = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbTime = new System.Windows.Forms.Label();
            this.lbStaff = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbCustomer = new System.Windows.Forms.Label();
            this.lbCustomerExtra = new System.Windows.Forms.Label();
            this.gbCustomerName = new System.Windows.Forms.GroupBox();
            this.tbCustomerName = new System.Windows.Forms.TextBox();
            this.btnReturn = new System.Windows.Forms.Button();
            this.tlp_DishClass = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_Menu = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_TopDishClass = new System.Windows.Forms.TableLayoutPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.pn_OrderOption = new System.Windows.Forms.Panel();
            this.btnReOrder = new System.Windows.Forms.Button();
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnOrderComment = new System.Windows.Forms.Button();
            this.btnFinishOrder = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNoKitchen = new System.Windows.Forms.Button();
            this.btnSeat = new System.Windows.Forms.Button();
            this.lvMenu = new EposControl.ShowMenuControl();
            this.btnSearchType = new System.Windows.Forms.Button();
            this.btnEditSuite = new System.Windows.Forms.Button();
            this.btnSub = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.gbDish.SuspendLayout();
            this.panel_edit.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbCustomerName.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pn_OrderOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbDishName
            // 
            this.tbDishName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbDishName.ForeColor = System.Drawing.Color.Gray;
            this.tbDishName.Location = new System.Drawing.Point(6, 16);
            this.tbDishName.Multiline = true;
            this.tbDishName.Name = "tbDishName";
            this.tbDishName.Size = new System.Drawing.Size(77, 21);
            this.tbDishName.TabIndex = 28;
            this.tbDishName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDishName_KeyDown);
            this.tbDishName.Leave += new System.EventHandler(this.TbDishNameLeave);
            // 
            // gbDish
            // 
            this.gbDish.Controls.Add(this.comboButton40);
            this.gbDish.Controls.Add(this.comboButton39);
            this.gbDish.Controls.Add(this.comboButton38);
            this.gbDish.Controls.Add(this.comboButton37);
            this.gbDish.Controls.Add(this.comboButton36);
            this.gbDish.Controls.Add(this.comboButton35);
            this.gbDish.Controls.Add(this.comboButton34);
            this.gbDish.Controls.Add(this.comboButton33);
            this.gbDish.Controls.Add(this.comboButton32);
            this.gbDish.Controls.Add(this.comboButton31);
            this.gbDish.Controls.Add(this.comboButton30);
            this.gbDish.Controls.Add(this.comboButton29);
            this.gbDish.Controls.Add(this.comboButton28);
            this.gbDish.Controls.Add(this.comboButton27);
            this.gbDish.Controls.Add(this.comboButton26);
            this.gbDish.Controls.Add(this.comboButton25);
            this.gbDish.Controls.Add(this.comboButton24);
            this.gbDish.Controls.Add(this.comboButton23);
            this.gbDish.Controls.Add(this.comboButton22);
            this.gbDish.Controls.Add(this.comboButton21);
            this.gbDish.Controls.Add(this.comboButton20);
            this.gbDish.Controls.Add(this.comboButton19);
            this.gbDish.Controls.Add(this.comboButton18);
            this.gbDish.Controls.Add(this.comboButton17);
            this.gbDish.Controls.Add(this.comboButton16);
            this.gbDish.Controls.Add(this.comboButton15);
            this.gbDish.Controls.Add(this.comboButton14);
            this.gbDish.Controls.Add(this.comboButton13);
            this.gbDish.Controls.Add(this.comboButton12);
            this.gbDish.Controls.Add(this.comboButton11);
            this.gbDish.Controls.Add(this.comboButton10);
            this.gbDish.Controls.Add(this.comboButton9);
            this.gbDish.Controls.Add(this.comboButton1);
            this.gbDish.Controls.Add(this.comboButton8);
            this.gbDish.Controls.Add(this.comboButton2);
            this.gbDish.Controls.Add(this.comboButton7);
            this.gbDish.Controls.Add(this.comboButton3);
            this.gbDish.Controls.Add(this.comboButton6);
            this.gbDish.Controls.Add(this.comboButton4);
            this.gbDish.Controls.Add(this.comboButton5);
            this.gbDish.Location = new System.Drawing.Point(4, 257);
            this.gbDish.Name = "gbDish";
            this.gbDish.Padding = new System.Windows.Forms.Padding(1);
            this.gbDish.Size = new System.Drawing.Size(613, 461);
            this.gbDish.TabIndex = 0;
            this.gbDish.TabStop = false;
            // 
            // comboButton40
            // 
            this.comboButton40.BlText = "";
            this.comboButton40.BrText = "";
            this.comboButton40.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton40.CenterText = "";
            this.comboButton40.Location = new System.Drawing.Point(486, 400);
            this.comboButton40.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton40.Name = "comboButton40";
            this.comboButton40.Size = new System.Drawing.Size(120, 55);
            this.comboButton40.TabIndex = 39;
            this.comboButton40.TopText = "";
            this.comboButton40.TopText2 = "";
            this.comboButton40.Visible = false;
            this.comboButton40.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton39
            // 
            this.comboButton39.BlText = "";
            this.comboButton39.BrText = "";
            this.comboButton39.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton39.CenterText = "";
            this.comboButton39.Location = new System.Drawing.Point(486, 345);
            this.comboButton39.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton39.Name = "comboButton39";
            this.comboButton39.Size = new System.Drawing.Size(120, 55);
            this.comboButton39.TabIndex = 38;
            this.comboButton39.TopText = "";
            this.comboButton39.TopText2 = "";
            this.comboButton39.Visible = false;
            this.comboButton39.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton38
            // 
            this.comboButton38.BlText = "";
            this.comboButton38.BrText = "";
            this.comboButton38.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton38.CenterText = "";
            this.comboButton38.Location = new System.Drawing.Point(486, 290);
            this.comboButton38.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton38.Name = "comboButton38";
            this.comboButton38.Size = new System.Drawing.Size(120, 55);
            this.comboButton38.TabIndex = 37;
            this.comboButton38.TopText = "";
            this.comboButton38.TopText2 = "";
            this.comboButton38.Visible = false;
            this.comboButton38.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton37
            // 
            this.comboButton37.BlText = "";
            this.comboButton37.BrText = "";
            this.comboButton37.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton37.CenterText = "";
            this.comboButton37.Location = new System.Drawing.Point(486, 235);
            this.comboButton37.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton37.Name = "comboButton37";
            this.comboButton37.Size = new System.Drawing.Size(120, 55);
            this.comboButton37.TabIndex = 36;
            this.comboButton37.TopText = "";
            this.comboButton37.TopText2 = "";
            this.comboButton37.Visible = false;
            this.comboButton37.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton36
            // 
            this.comboButton36.BlText = "";
            this.comboButton36.BrText = "";
            this.comboButton36.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton36.CenterText = "";
            this.comboButton36.Location = new System.Drawing.Point(486, 180);
            this.comboButton36.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton36.Name = "comboButton36";
            this.comboButton36.Size = new System.Drawing.Size(120, 55);
            this.comboButton36.TabIndex = 35;
            this.comboButton36.TopText = "";
            this.comboButton36.TopText2 = "";
            this.comboButton36.Visible = false;
            this.comboButton36.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton35
            // 
            this.comboButton35.BlText = "";
            this.comboButton35.BrText = "";
            this.comboButton35.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton35.CenterText = "";
            this.comboButton35.Location = new System.Drawing.Point(486, 125);
            this.comboButton35.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton35.Name = "comboButton35";
            this.comboButton35.Size = new System.Drawing.Size(120, 55);
            this.comboButton35.TabIndex = 34;
            this.comboButton35.TopText = "";
            this.comboButton35.TopText2 = "";
            this.comboButton35.Visible = false;
            this.comboButton35.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton34
            // 
            this.comboButton34.BlText = "";
            this.comboButton34.BrText = "";
            this.comboButton34.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton34.CenterText = "";
            this.comboButton34.Location = new System.Drawing.Point(486, 70);
            this.comboButton34.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton34.Name = "comboButton34";
            this.comboButton34.Size = new System.Drawing.Size(120, 55);
            this.comboButton34.TabIndex = 33;
            this.comboButton34.TopText = "";
            this.comboButton34.TopText2 = "";
            this.comboButton34.Visible = false;
            this.comboButton34.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton33
            // 
            this.comboButton33.BlText = "";
            this.comboButton33.BrText = "";
            this.comboButton33.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton33.CenterText = "";
            this.comboButton33.Location = new System.Drawing.Point(486, 15);
            this.comboButton33.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton33.Name = "comboButton33";
            this.comboButton33.Size = new System.Drawing.Size(120, 55);
            this.comboButton33.TabIndex = 32;
            this.comboButton33.TopText = "";
            this.comboButton33.TopText2 = "";
            this.comboButton33.Visible = false;
            this.comboButton33.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton32
            // 
            this.comboButton32.BlText = "";
            this.comboButton32.BrText = "";
            this.comboButton32.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton32.CenterText = "";
            this.comboButton32.Location = new System.Drawing.Point(366, 400);
            this.comboButton32.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton32.Name = "comboButton32";
            this.comboButton32.Size = new System.Drawing.Size(120, 55);
            this.comboButton32.TabIndex = 31;
            this.comboButton32.TopText = "";
            this.comboButton32.TopText2 = "";
            this.comboButton32.Visible = false;
            this.comboButton32.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton31
            // 
            this.comboButton31.BlText = "";
            this.comboButton31.BrText = "";
            this.comboButton31.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton31.CenterText = "";
            this.comboButton31.Location = new System.Drawing.Point(366, 345);
            this.comboButton31.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton31.Name = "comboButton31";
            this.comboButton31.Size = new System.Drawing.Size(120, 55);
            this.comboButton31.TabIndex = 30;
            this.comboButton31.TopText = "";
            this.comboButton31.TopText2 = "";
            this.comboButton31.Visible = false;
            this.comboButton31.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton30
            // 
            this.comboButton30.BlText = "";
            this.comboButton30.BrText = "";
            this.comboButton30.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton30.CenterText = "";
            this.comboButton30.Location = new System.Drawing.Point(366, 290);
            this.comboButton30.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton30.Name = "comboButton30";
            this.comboButton30.Size = new System.Drawing.Size(120, 55);
            this.comboButton30.TabIndex = 29;
            this.comboButton30.TopText = "";
            this.comboButton30.TopText2 = "";
            this.comboButton30.Visible = false;
            this.comboButton30.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton29
            // 
            this.comboButton29.BlText = "";
            this.comboButton29.BrText = "";
            this.comboButton29.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton29.CenterText = "";
            this.comboButton29.Location = new System.Drawing.Point(366, 235);
            this.comboButton29.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton29.Name = "comboButton29";
            this.comboButton29.Size = new System.Drawing.Size(120, 55);
            this.comboButton29.TabIndex = 28;
            this.comboButton29.TopText = "";
            this.comboButton29.TopText2 = "";
            this.comboButton29.Visible = false;
            this.comboButton29.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton28
            // 
            this.comboButton28.BlText = "";
            this.comboButton28.BrText = "";
            this.comboButton28.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton28.CenterText = "";
            this.comboButton28.Location = new System.Drawing.Point(366, 180);
            this.comboButton28.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton28.Name = "comboButton28";
            this.comboButton28.Size = new System.Drawing.Size(120, 55);
            this.comboButton28.TabIndex = 27;
            this.comboButton28.TopText = "";
            this.comboButton28.TopText2 = "";
            this.comboButton28.Visible = false;
            this.comboButton28.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton27
            // 
            this.comboButton27.BlText = "";
            this.comboButton27.BrText = "";
            this.comboButton27.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton27.CenterText = "";
            this.comboButton27.Location = new System.Drawing.Point(366, 125);
            this.comboButton27.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton27.Name = "comboButton27";
            this.comboButton27.Size = new System.Drawing.Size(120, 55);
            this.comboButton27.TabIndex = 26;
            this.comboButton27.TopText = "";
            this.comboButton27.TopText2 = "";
            this.comboButton27.Visible = false;
            this.comboButton27.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton26
            // 
            this.comboButton26.BlText = "";
            this.comboButton26.BrText = "";
            this.comboButton26.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton26.CenterText = "";
            this.comboButton26.Location = new System.Drawing.Point(366, 70);
            this.comboButton26.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton26.Name = "comboButton26";
            this.comboButton26.Size = new System.Drawing.Size(120, 55);
            this.comboButton26.TabIndex = 25;
            this.comboButton26.TopText = "";
            this.comboButton26.TopText2 = "";
            this.comboButton26.Visible = false;
            this.comboButton26.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton25
            // 
            this.comboButton25.BlText = "";
            this.comboButton25.BrText = "";
            this.comboButton25.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton25.CenterText = "";
            this.comboButton25.Location = new System.Drawing.Point(366, 15);
            this.comboButton25.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton25.Name = "comboButton25";
            this.comboButton25.Size = new System.Drawing.Size(120, 55);
            this.comboButton25.TabIndex = 24;
            this.comboButton25.TopText = "";
            this.comboButton25.TopText2 = "";
            this.comboButton25.Visible = false;
            this.comboButton25.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton24
            // 
            this.comboButton24.BlText = "";
            this.comboButton24.BrText = "";
            this.comboButton24.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton24.CenterText = "";
            this.comboButton24.Location = new System.Drawing.Point(246, 400);
            this.comboButton24.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton24.Name = "comboButton24";
            this.comboButton24.Size = new System.Drawing.Size(120, 55);
            this.comboButton24.TabIndex = 23;
            this.comboButton24.TopText = "";
            this.comboButton24.TopText2 = "";
            this.comboButton24.Visible = false;
            this.comboButton24.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton23
            // 
            this.comboButton23.BlText = "";
            this.comboButton23.BrText = "";
            this.comboButton23.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton23.CenterText = "";
            this.comboButton23.Location = new System.Drawing.Point(246, 345);
            this.comboButton23.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton23.Name = "comboButton23";
            this.comboButton23.Size = new System.Drawing.Size(120, 55);
            this.comboButton23.TabIndex = 22;
            this.comboButton23.TopText = "";
            this.comboButton23.TopText2 = "";
            this.comboButton23.Visible = false;
            this.comboButton23.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton22
            // 
            this.comboButton22.BlText = "";
            this.comboButton22.BrText = "";
            this.comboButton22.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton22.CenterText = "";
            this.comboButton22.Location = new System.Drawing.Point(246, 290);
            this.comboButton22.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton22.Name = "comboButton22";
            this.comboButton22.Size = new System.Drawing.Size(120, 55);
            this.comboButton22.TabIndex = 21;
            this.comboButton22.TopText = "";
            this.comboButton22.TopText2 = "";
            this.comboButton22.Visible = false;
            this.comboButton22.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton21
            // 
            this.comboButton21.BlText = "";
            this.comboButton21.BrText = "";
            this.comboButton21.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton21.CenterText = "";
            this.comboButton21.Location = new System.Drawing.Point(246, 235);
            this.comboButton21.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton21.Name = "comboButton21";
            this.comboButton21.Size = new System.Drawing.Size(120, 55);
            this.comboButton21.TabIndex = 20;
            this.comboButton21.TopText = "";
            this.comboButton21.TopText2 = "";
            this.comboButton21.Visible = false;
            this.comboButton21.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton20
            // 
            this.comboButton20.BlText = "";
            this.comboButton20.BrText = "";
            this.comboButton20.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton20.CenterText = "";
            this.comboButton20.Location = new System.Drawing.Point(246, 180);
            this.comboButton20.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton20.Name = "comboButton20";
            this.comboButton20.Size = new System.Drawing.Size(120, 55);
            this.comboButton20.TabIndex = 19;
            this.comboButton20.TopText = "";
            this.comboButton20.TopText2 = "";
            this.comboButton20.Visible = false;
            this.comboButton20.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton19
            // 
            this.comboButton19.BlText = "";
            this.comboButton19.BrText = "";
            this.comboButton19.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton19.CenterText = "";
            this.comboButton19.Location = new System.Drawing.Point(246, 125);
            this.comboButton19.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton19.Name = "comboButton19";
            this.comboButton19.Size = new System.Drawing.Size(120, 55);
            this.comboButton19.TabIndex = 18;
            this.comboButton19.TopText = "";
            this.comboButton19.TopText2 = "";
            this.comboButton19.Visible = false;
            this.comboButton19.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton18
            // 
            this.comboButton18.BlText = "";
            this.comboButton18.BrText = "";
            this.comboButton18.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton18.CenterText = "";
            this.comboButton18.Location = new System.Drawing.Point(246, 70);
            this.comboButton18.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton18.Name = "comboButton18";
            this.comboButton18.Size = new System.Drawing.Size(120, 55);
            this.comboButton18.TabIndex = 17;
            this.comboButton18.TopText = "";
            this.comboButton18.TopText2 = "";
            this.comboButton18.Visible = false;
            this.comboButton18.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton17
            // 
            this.comboButton17.BlText = "";
            this.comboButton17.BrText = "";
            this.comboButton17.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton17.CenterText = "";
            this.comboButton17.Location = new System.Drawing.Point(246, 15);
            this.comboButton17.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton17.Name = "comboButton17";
            this.comboButton17.Size = new System.Drawing.Size(120, 55);
            this.comboButton17.TabIndex = 16;
            this.comboButton17.TopText = "";
            this.comboButton17.TopText2 = "";
            this.comboButton17.Visible = false;
            this.comboButton17.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton16
            // 
            this.comboButton16.BlText = "";
            this.comboButton16.BrText = "";
            this.comboButton16.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton16.CenterText = "";
            this.comboButton16.Location = new System.Drawing.Point(126, 400);
            this.comboButton16.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton16.Name = "comboButton16";
            this.comboButton16.Size = new System.Drawing.Size(120, 55);
            this.comboButton16.TabIndex = 15;
            this.comboButton16.TopText = "";
            this.comboButton16.TopText2 = "";
            this.comboButton16.Visible = false;
            this.comboButton16.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton15
            // 
            this.comboButton15.BlText = "";
            this.comboButton15.BrText = "";
            this.comboButton15.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton15.CenterText = "";
            this.comboButton15.Location = new System.Drawing.Point(126, 345);
            this.comboButton15.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton15.Name = "comboButton15";
            this.comboButton15.Size = new System.Drawing.Size(120, 55);
            this.comboButton15.TabIndex = 14;
            this.comboButton15.TopText = "";
            this.comboButton15.TopText2 = "";
            this.comboButton15.Visible = false;
            this.comboButton15.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton14
            // 
            this.comboButton14.BlText = "";
            this.comboButton14.BrText = "";
            this.comboButton14.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton14.CenterText = "";
            this.comboButton14.Location = new System.Drawing.Point(126, 290);
            this.comboButton14.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton14.Name = "comboButton14";
            this.comboButton14.Size = new System.Drawing.Size(120, 55);
            this.comboButton14.TabIndex = 13;
            this.comboButton14.TopText = "";
            this.comboButton14.TopText2 = "";
            this.comboButton14.Visible = false;
            this.comboButton14.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton13
            // 
            this.comboButton13.BlText = "";
            this.comboButton13.BrText = "";
            this.comboButton13.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton13.CenterText = "";
            this.comboButton13.Location = new System.Drawing.Point(126, 235);
            this.comboButton13.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton13.Name = "comboButton13";
            this.comboButton13.Size = new System.Drawing.Size(120, 55);
            this.comboButton13.TabIndex = 12;
            this.comboButton13.TopText = "";
            this.comboButton13.TopText2 = "";
            this.comboButton13.Visible = false;
            this.comboButton13.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton12
            // 
            this.comboButton12.BlText = "";
            this.comboButton12.BrText = "";
            this.comboButton12.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton12.CenterText = "";
            this.comboButton12.Location = new System.Drawing.Point(126, 180);
            this.comboButton12.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton12.Name = "comboButton12";
            this.comboButton12.Size = new System.Drawing.Size(120, 55);
            this.comboButton12.TabIndex = 11;
            this.comboButton12.TopText = "";
            this.comboButton12.TopText2 = "";
            this.comboButton12.Visible = false;
            this.comboButton12.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton11
            // 
            this.comboButton11.BlText = "";
            this.comboButton11.BrText = "";
            this.comboButton11.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton11.CenterText = "";
            this.comboButton11.Location = new System.Drawing.Point(126, 125);
            this.comboButton11.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton11.Name = "comboButton11";
            this.comboButton11.Size = new System.Drawing.Size(120, 55);
            this.comboButton11.TabIndex = 10;
            this.comboButton11.TopText = "";
            this.comboButton11.TopText2 = "";
            this.comboButton11.Visible = false;
            this.comboButton11.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton10
            // 
            this.comboButton10.BlText = "";
            this.comboButton10.BrText = "";
            this.comboButton10.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton10.CenterText = "";
            this.comboButton10.Location = new System.Drawing.Point(126, 70);
            this.comboButton10.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton10.Name = "comboButton10";
            this.comboButton10.Size = new System.Drawing.Size(120, 55);
            this.comboButton10.TabIndex = 9;
            this.comboButton10.TopText = "";
            this.comboButton10.TopText2 = "";
            this.comboButton10.Visible = false;
            this.comboButton10.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton9
            // 
            this.comboButton9.BlText = "";
            this.comboButton9.BrText = "";
            this.comboButton9.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton9.CenterText = "";
            this.comboButton9.Location = new System.Drawing.Point(126, 15);
            this.comboButton9.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton9.Name = "comboButton9";
            this.comboButton9.Size = new System.Drawing.Size(120, 55);
            this.comboButton9.TabIndex = 8;
            this.comboButton9.TopText = "";
            this.comboButton9.TopText2 = "";
            this.comboButton9.Visible = false;
            this.comboButton9.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton1
            // 
            this.comboButton1.BlText = "";
            this.comboButton1.BrText = "";
            this.comboButton1.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton1.CenterText = "";
            this.comboButton1.Location = new System.Drawing.Point(6, 15);
            this.comboButton1.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton1.Name = "comboButton1";
            this.comboButton1.Size = new System.Drawing.Size(120, 55);
            this.comboButton1.TabIndex = 0;
            this.comboButton1.TopText = "";
            this.comboButton1.TopText2 = "";
            this.comboButton1.Visible = false;
            this.comboButton1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton8
            // 
            this.comboButton8.BlText = "";
            this.comboButton8.BrText = "";
            this.comboButton8.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton8.CenterText = "";
            this.comboButton8.Location = new System.Drawing.Point(6, 400);
            this.comboButton8.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton8.Name = "comboButton8";
            this.comboButton8.Size = new System.Drawing.Size(120, 55);
            this.comboButton8.TabIndex = 7;
            this.comboButton8.TopText = "";
            this.comboButton8.TopText2 = "";
            this.comboButton8.Visible = false;
            this.comboButton8.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton2
            // 
            this.comboButton2.BlText = "";
            this.comboButton2.BrText = "";
            this.comboButton2.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton2.CenterText = "";
            this.comboButton2.Location = new System.Drawing.Point(6, 70);
            this.comboButton2.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton2.Name = "comboButton2";
            this.comboButton2.Size = new System.Drawing.Size(120, 55);
            this.comboButton2.TabIndex = 1;
            this.comboButton2.TopText = "";
            this.comboButton2.TopText2 = "";
            this.comboButton2.Visible = false;
            this.comboButton2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton7
            // 
            this.comboButton7.BlText = "";
            this.comboButton7.BrText = "";
            this.comboButton7.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton7.CenterText = "";
            this.comboButton7.Location = new System.Drawing.Point(6, 345);
            this.comboButton7.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton7.Name = "comboButton7";
            this.comboButton7.Size = new System.Drawing.Size(120, 55);
            this.comboButton7.TabIndex = 6;
            this.comboButton7.TopText = "";
            this.comboButton7.TopText2 = "";
            this.comboButton7.Visible = false;
            this.comboButton7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton3
            // 
            this.comboButton3.BlText = "";
            this.comboButton3.BrText = "";
            this.comboButton3.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton3.CenterText = "";
            this.comboButton3.Location = new System.Drawing.Point(6, 125);
            this.comboButton3.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton3.Name = "comboButton3";
            this.comboButton3.Size = new System.Drawing.Size(120, 55);
            this.comboButton3.TabIndex = 2;
            this.comboButton3.TopText = "";
            this.comboButton3.TopText2 = "";
            this.comboButton3.Visible = false;
            this.comboButton3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton6
            // 
            this.comboButton6.BlText = "";
            this.comboButton6.BrText = "";
            this.comboButton6.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton6.CenterText = "";
            this.comboButton6.Location = new System.Drawing.Point(6, 290);
            this.comboButton6.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton6.Name = "comboButton6";
            this.comboButton6.Size = new System.Drawing.Size(120, 55);
            this.comboButton6.TabIndex = 5;
            this.comboButton6.TopText = "";
            this.comboButton6.TopText2 = "";
            this.comboButton6.Visible = false;
            this.comboButton6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton4
            // 
            this.comboButton4.BlText = "";
            this.comboButton4.BrText = "";
            this.comboButton4.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton4.CenterText = "";
            this.comboButton4.Location = new System.Drawing.Point(6, 180);
            this.comboButton4.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton4.Name = "comboButton4";
            this.comboButton4.Size = new System.Drawing.Size(120, 55);
            this.comboButton4.TabIndex = 3;
            this.comboButton4.TopText = "";
            this.comboButton4.TopText2 = "";
            this.comboButton4.Visible = false;
            this.comboButton4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // comboButton5
            // 
            this.comboButton5.BlText = "";
            this.comboButton5.BrText = "";
            this.comboButton5.ButtonColor = System.Drawing.SystemColors.Control;
            this.comboButton5.CenterText = "";
            this.comboButton5.Location = new System.Drawing.Point(6, 235);
            this.comboButton5.Margin = new System.Windows.Forms.Padding(0);
            this.comboButton5.Name = "comboButton5";
            this.comboButton5.Size = new System.Drawing.Size(120, 55);
            this.comboButton5.TabIndex = 4;
            this.comboButton5.TopText = "";
            this.comboButton5.TopText2 = "";
            this.comboButton5.Visible = false;
            this.comboButton5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DishClick);
            // 
            // panel_edit
            // 
            this.panel_edit.Controls.Add(this.btnSubNew);
            this.panel_edit.Controls.Add(this.btnAddNew);
            this.panel_edit.Controls.Add(this.btnEditSuiteNew);
            this.panel_edit.Controls.Add(this.btnSplit);
            this.panel_edit.Controls.Add(this.btnMerge);
            this.panel_edit.Controls.Add(this.btnCommentNew);
            this.panel_edit.Controls.Add(this.btnDiscountNew);
            this.panel_edit.Controls.Add(this.btnUseCoupon);
            this.panel_edit.Controls.Add(this.btnRename);
            this.panel_edit.Controls.Add(this.btnSetNum);
            this.panel_edit.Location = new System.Drawing.Point(2, 98);
            this.panel_edit.Name = "panel_edit";
            this.panel_edit.Size = new System.Drawing.Size(391, 84);
            this.panel_edit.TabIndex = 36;
            // 
            // btnSubNew
            // 
            this.btnSubNew.BackColor = System.Drawing.SystemColors.Control;
            this.btnSubNew.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSubNew.Image = ((System.Drawing.Image)(resources.GetObject("btnSubNew.Image")));
            this.btnSubNew.Location = new System.Drawing.Point(77, 1);
            this.btnSubNew.Margin = new System.Windows.Forms.Padding(1);
            this.btnSubNew.Name = "btnSubNew";
            this.btnSubNew.Size = new System.Drawing.Size(79, 40);
            this.btnSubNew.TabIndex = 42;
            this.btnSubNew.UseVisualStyleBackColor = false;
            this.btnSubNew.Click += new System.EventHandler(this.BtnSubClick);
            // 
            // btnAddNew
            // 
            this.btnAddNew.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddNew.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddNew.Image = ((System.Drawing.Image)(resources.GetObject("btnAddNew.Image")));
            this.btnAddNew.Location = new System.Drawing.Point(0, 1);
            this.btnAddNew.Margin = new System.Windows.Forms.Padding(1);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(79, 40);
            this.btnAddNew.TabIndex = 41;
            this.btnAddNew.UseVisualStyleBackColor = false;
            this.btnAddNew.Click += new System.EventHandler(this.BtnAddClick);
            // 
            // btnEditSuiteNew
            // 
            this.btnEditSuiteNew.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEditSuiteNew.Location = new System.Drawing.Point(312, 0);
            this.btnEditSuiteNew.Margin = new System.Windows.Forms.Padding(1);
            this.btnEditSuiteNew.Name = "btnEditSuiteNew";
            this.btnEditSuiteNew.Size = new System.Drawing.Size(79, 40);
            this.btnEditSuiteNew.TabIndex = 40;
            this.btnEditSuiteNew.Text = "Edit Suite";
            this.btnEditSuiteNew.UseVisualStyleBackColor = false;
            this.btnEditSuiteNew.Click += new System.EventHandler(this.BtnEditSuiteClick);
            // 
            // btnSplit
            // 
            this.btnSplit.Location = new System.Drawing.Point(78, 40);
            this.btnSplit.Name = "btnSplit";
            this.btnSplit.Size = new System.Drawing.Size(79, 40);
            this.btnSplit.TabIndex = 39;
            this.btnSplit.Text = "Split";
            this.btnSplit.UseVisualStyleBackColor = false;
            this.btnSplit.Click += new System.EventHandler(this.BtnSplitClick);
            // 
            // btnMerge
            // 
            this.btnMerge.Location = new System.Drawing.Point(156, 40);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(79, 40);
            this.btnMerge.TabIndex = 38;
            this.btnMerge.Text = "Merge";
            this.btnMerge.UseVisualStyleBackColor = false;
            this.btnMerge.Click += new System.EventHandler(this.BtnMergeClick);
            // 
            // btnCommentNew
            // 
            this.btnCommentNew.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCommentNew.Location = new System.Drawing.Point(234, 0);
            this.btnCommentNew.Margin = new System.Windows.Forms.Padding(1);
            this.btnCommentNew.Name = "btnCommentNew";
            this.btnCommentNew.Size = new System.Drawing.Size(79, 40);
            this.btnCommentNew.TabIndex = 37;
            this.btnCommentNew.Text = "COMMENT";
            this.btnCommentNew.UseVisualStyleBackColor = false;
            this.btnCommentNew.Click += new System.EventHandler(this.BtnCommentClick);
            // 
            // btnDiscountNew
            // 
            this.btnDiscountNew.BackColor = System.Drawing.SystemColors.Control;
            this.btnDiscountNew.Location = new System.Drawing.Point(156, 0);
            this.btnDiscountNew.Margin = new System.Windows.Forms.Padding(1);
            this.btnDiscountNew.Name = "btnDiscountNew";
            this.btnDiscountNew.Size = new System.Drawing.Size(79, 40);
            this.btnDiscountNew.TabIndex = 37;
            this.btnDiscountNew.Text = "Discount";
            this.btnDiscountNew.UseVisualStyleBackColor = false;
            this.btnDiscountNew.Click += new System.EventHandler(this.BtnDiscountClick);
            // 
            // btnUseCoupon
            // 
            this.btnUseCoupon.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUseCoupon.Location = new System.Drawing.Point(312, 40);
            this.btnUseCoupon.Margin = new System.Windows.Forms.Padding(1);
            this.btnUseCoupon.Name = "btnUseCoupon";
            this.btnUseCoupon.Size = new System.Drawing.Size(79, 40);
            this.btnUseCoupon.TabIndex = 14;
            this.btnUseCoupon.Text = "Redeem Coupon";
            this.btnUseCoupon.UseVisualStyleBackColor = false;
            this.btnUseCoupon.Click += new System.EventHandler(this.btnUseCoupon_Click);
            // 
            // btnRename
            // 
            this.btnRename.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRename.Location = new System.Drawing.Point(234, 40);
            this.btnRename.Margin = new System.Windows.Forms.Padding(1);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(79, 40);
            this.btnRename.TabIndex = 14;
            this.btnRename.Text = "Dish Rename";
            this.btnRename.UseVisualStyleBackColor = false;
            this.btnRename.Click += new System.EventHandler(this.BtnRenameClick);
            // 
            // btnSetNum
            // 
            this.btnSetNum.Location = new System.Drawing.Point(1, 40);
            this.btnSetNum.Margin = new System.Windows.Forms.Padding(1);
            this.btnSetNum.Name = "btnSetNum";
            this.btnSetNum.Size = new System.Drawing.Size(79, 40);
            this.btnSetNum.TabIndex = 8;
            this.btnSetNum.Text = "Set Qty";
            this.btnSetNum.UseVisualStyleBackColor = false;
            this.btnSetNum.Click += new System.EventHandler(this.BtnSetNumClick);
            // 
            // btnOrderOption
            // 
            this.btnOrderOption.BackColor = System.Drawing.SystemColors.Control;
            this.btnOrderOption.Location = new System.Drawing.Point(179, 717);
            this.btnOrderOption.Name = "btnOrderOption";
            this.btnOrderOption.Size = new System.Drawing.Size(100, 40);
            this.btnOrderOption.TabIndex = 18;
            this.btnOrderOption.Text = "Order Option";
            this.btnOrderOption.UseVisualStyleBackColor = false;
            this.btnOrderOption.Click += new System.EventHandler(this.BtnOrderOptionClick);
            // 
            // btnComment
            // 
            this.btnComment.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnComment.Location = new System.Drawing.Point(324, 720);
            this.btnComment.Margin = new System.Windows.Forms.Padding(1);
            this.btnComment.Name = "btnComment";
            this.btnComment.Size = new System.Drawing.Size(83, 40);
            this.btnComment.TabIndex = 3;
            this.btnComment.Text = "COMMENT";
            this.btnComment.UseVisualStyleBackColor = false;
            this.btnComment.Click += new System.EventHandler(this.BtnCommentClick);
            // 
            // btnDiscount
            // 
            this.btnDiscount.BackColor = System.Drawing.SystemColors.Control;
            this.btnDiscount.Location = new System.Drawing.Point(407, 720);
            this.btnDiscount.Margin = new System.Windows.Forms.Padding(1);
            this.btnDiscount.Name = "btnDiscount";
            this.btnDiscount.Size = new System.Drawing.Size(83, 40);
            this.btnDiscount.TabIndex = 13;
            this.btnDiscount.Text = "Discount";
            this.btnDiscount.UseVisualStyleBackColor = false;
            this.btnDiscount.Click += new System.EventHandler(this.BtnDiscountClick);
            // 
            // BtnCashDrawer
            // 
            this.BtnCashDrawer.Location = new System.Drawing.Point(246, 720);
            this.BtnCashDrawer.Name = "BtnCashDrawer";
            this.BtnCashDrawer.Size = new System.Drawing.Size(79, 40);
            this.BtnCashDrawer.TabIndex = 19;
            this.BtnCashDrawer.Text = "Cash Drawer";
            this.BtnCashDrawer.UseVisualStyleBackColor = true;
            this.BtnCashDrawer.Click += new System.EventHandler(this.BtnCashDrawerClick);
            // 
            // btnCash
            // 
            this.btnCash.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(0)))));
            this.btnCash.Location = new System.Drawing.Point(278, 717);
            this.btnCash.Name = "btnCash";
            this.btnCash.Size = new System.Drawing.Size(108, 40);
            this.btnCash.TabIndex = 20;
            this.btnCash.Text = "Check Out";
            this.btnCash.UseVisualStyleBackColor = false;
            this.btnCash.Click += new System.EventHandler(this.BtnCashClick);
            // 
            // btnTempDish
            // 
            this.btnTempDish.Location = new System.Drawing.Point(164, 720);
            this.btnTempDish.Margin = new System.Windows.Forms.Padding(1);
            this.btnTempDish.Name = "btnTempDish";
            this.btnTempDish.Size = new System.Drawing.Size(83, 40);
            this.btnTempDish.TabIndex = 32;
            this.btnTempDish.Text = "Temp Dish";
            this.btnTempDish.UseVisualStyleBackColor = true;
            this.btnTempDish.Click += new System.EventHandler(this.BtnTempDishClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbDishName);
            this.groupBox2.Location = new System.Drawing.Point(4, 205);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(93, 48);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Dish Name";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbTime);
            this.panel2.Controls.Add(this.lbStaff);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.lbCustomer);
            this.panel2.Controls.Add(this.lbCustomerExtra);
            this.panel2.Location = new System.Drawing.Point(3, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(379, 97);
            this.panel2.TabIndex = 30;
            // 
            // lbTime
            // 
            this.lbTime.BackColor = System.Drawing.Color.Black;
            this.lbTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbTime.Font = new System.Drawing.Font("Arial", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTime.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbTime.Location = new System.Drawing.Point(217, 2);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(84, 35);
            this.lbTime.TabIndex = 57;
            this.lbTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbStaff
            // 
            this.lbStaff.BackColor = System.Drawing.Color.Black;
            this.lbStaff.ForeColor = System.Drawing.Color.LimeGreen;
            this.lbStaff.Location = new System.Drawing.Point(217, 38);
            this.lbStaff.Name = "lbStaff";
            this.lbStaff.Size = new System.Drawing.Size(84, 21);
            this.lbStaff.TabIndex = 56;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(304, -2);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(75, 80);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.PictureBox1Click);
            // 
            // lbCustomer
            // 
            this.lbCustomer.BackColor = System.Drawing.SystemColors.Desktop;
            this.lbCustomer.ForeColor = System.Drawing.SystemColors.Control;
            this.lbCustomer.Location = new System.Drawing.Point(3, 2);
            this.lbCustomer.Name = "lbCustomer";
            this.lbCustomer.Size = new System.Drawing.Size(213, 61);
            this.lbCustomer.TabIndex = 0;
            this.lbCustomer.Click += new System.EventHandler(this.CustomerClick);
            // 
            // lbCustomerExtra
            // 
            this.lbCustomerExtra.BackColor = System.Drawing.Color.DarkCyan;
            this.lbCustomerExtra.ForeColor = System.Drawing.SystemColors.Control;
            this.lbCustomerExtra.Location = new System.Drawing.Point(3, 63);
            this.lbCustomerExtra.Name = "lbCustomerExtra";
            this.lbCustomerExtra.Size = new System.Drawing.Size(213, 28);
            this.lbCustomerExtra.TabIndex = 1;
            this.lbCustomerExtra.Click += new System.EventHandler(this.CustomerExtraClick);
            // 
            // gbCustomerName
            // 
            this.gbCustomerName.Controls.Add(this.tbCustomerName);
            this.gbCustomerName.Location = new System.Drawing.Point(3, 6);
            this.gbCustomerName.Name = "gbCustomerName";
            this.gbCustomerName.Size = new System.Drawing.Size(216, 91);
            this.gbCustomerName.TabIndex = 59;
            this.gbCustomerName.TabStop = false;
            this.gbCustomerName.Text = "Customer Name";
            // 
            // tbCustomerName
            // 
            this.tbCustomerName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbCustomerName.Location = new System.Drawing.Point(6, 20);
            this.tbCustomerName.Multiline = true;
            this.tbCustomerName.Name = "tbCustomerName";
            this.tbCustomerName.Size = new System.Drawing.Size(196, 39);
            this.tbCustomerName.TabIndex = 58;
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = System.Drawing.Color.Red;
            this.btnReturn.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReturn.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnReturn.Location = new System.Drawing.Point(548, 9);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(69, 50);
            this.btnReturn.TabIndex = 3;
            this.btnReturn.Text = "Return";
            this.btnReturn.UseVisualStyleBackColor = false;
            this.btnReturn.Click += new System.EventHandler(this.BtnReturnClick);
            // 
            // tlp_DishClass
            // 
            this.tlp_DishClass.ColumnCount = 6;
            this.tlp_DishClass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlp_DishClass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlp_DishClass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlp_DishClass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlp_DishClass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlp_DishClass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlp_DishClass.Location = new System.Drawing.Point(4, 67);
            this.tlp_DishClass.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_DishClass.Name = "tlp_DishClass";
            this.tlp_DishClass.RowCount = 3;
            this.tlp_DishClass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlp_DishClass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlp_DishClass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlp_DishClass.Size = new System.Drawing.Size(600, 135);
            this.tlp_DishClass.TabIndex = 1;
            // 
            // tlp_Menu
            // 
            this.tlp_Menu.AutoSize = true;
            this.tlp_Menu.ColumnCount = 7;
            this.tlp_Menu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlp_Menu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlp_Menu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlp_Menu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlp_Menu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlp_Menu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlp_Menu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tlp_Menu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_Menu.Location = new System.Drawing.Point(4, 9);
            this.tlp_Menu.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_Menu.Name = "tlp_Menu";
            this.tlp_Menu.RowCount = 1;
            this.tlp_Menu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Menu.Size = new System.Drawing.Size(525, 50);
            this.tlp_Menu.TabIndex = 0;
            // 
            // tlp_TopDishClass
            // 
            this.tlp_TopDishClass.ColumnCount = 6;
            this.tlp_TopDishClass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlp_TopDishClass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tlp_TopDishClass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tlp_TopDishClass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tlp_TopDishClass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tlp_TopDishClass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlp_TopDishClass.Location = new System.Drawing.Point(165, 207);
            this.tlp_TopDishClass.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_TopDishClass.Name = "tlp_TopDishClass";
            this.tlp_TopDishClass.RowCount = 1;
            this.tlp_TopDishClass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_TopDishClass.Size = new System.Drawing.Size(447, 50);
            this.tlp_TopDishClass.TabIndex = 32;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gbCustomerName);
            this.panel3.Controls.Add(this.pn_OrderOption);
            this.panel3.Controls.Add(this.panel_edit);
            this.panel3.Controls.Add(this.btnNoKitchen);
            this.panel3.Controls.Add(this.btnOrderOption);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.btnCash);
            this.panel3.Controls.Add(this.btnSeat);
            this.panel3.Controls.Add(this.lvMenu);
            this.panel3.Location = new System.Drawing.Point(623, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(393, 760);
            this.panel3.TabIndex = 34;
            // 
            // pn_OrderOption
            // 
            this.pn_OrderOption.BackColor = System.Drawing.Color.LightGray;
            this.pn_OrderOption.Controls.Add(this.btnReOrder);
            this.pn_OrderOption.Controls.Add(this.btnConvert);
            this.pn_OrderOption.Controls.Add(this.btnOrderComment);
            this.pn_OrderOption.Controls.Add(this.btnFinishOrder);
            this.pn_OrderOption.Controls.Add(this.btnClear);
            this.pn_OrderOption.Controls.Add(this.btnCancel);
            this.pn_OrderOption.Location = new System.Drawing.Point(179, 445);
            this.pn_OrderOption.Margin = new System.Windows.Forms.Padding(0);
            this.pn_OrderOption.Name = "pn_OrderOption";
            this.pn_OrderOption.Size = new System.Drawing.Size(100, 270);
            this.pn_OrderOption.TabIndex = 33;
            this.pn_OrderOption.Visible = false;
            this.pn_OrderOption.Leave += new System.EventHandler(this.PnOrderOptionLeave);
            // 
            // btnReOrder
            // 
            this.btnReOrder.BackColor = System.Drawing.SystemColors.Control;
            this.btnReOrder.Location = new System.Drawing.Point(0, 45);
            this.btnReOrder.Name = "btnReOrder";
            this.btnReOrder.Size = new System.Drawing.Size(100, 45);
            this.btnReOrder.TabIndex = 24;
            this.btnReOrder.Text = "Re Order";
            this.btnReOrder.UseVisualStyleBackColor = false;
            this.btnReOrder.Click += new System.EventHandler(this.btnReOrder_Click);
            // 
            // btnConvert
            // 
            this.btnConvert.BackColor = System.Drawing.SystemColors.Control;
            this.btnConvert.Location = new System.Drawing.Point(0, 225);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(100, 45);
            this.btnConvert.TabIndex = 21;
            this.btnConvert.Text = "Convert Order Type";
            this.btnConvert.UseVisualStyleBackColor = false;
            this.btnConvert.Click += new System.EventHandler(this.BtnConvertClick);
            // 
            // btnOrderComment
            // 
            this.btnOrderComment.BackColor = System.Drawing.SystemColors.Control;
            this.btnOrderComment.Location = new System.Drawing.Point(0, 180);
            this.btnOrderComment.Name = "btnOrderComment";
            this.btnOrderComment.Size = new System.Drawing.Size(100, 45);
            this.btnOrderComment.TabIndex = 20;
            this.btnOrderComment.Text = "Order Comment";
            this.btnOrderComment.UseVisualStyleBackColor = false;
            this.btnOrderComment.Click += new System.EventHandler(this.BtnOrderCommentClick);
            // 
            // btnFinishOrder
            // 
            this.btnFinishOrder.BackColor = System.Drawing.SystemColors.Control;
            this.btnFinishOrder.Location = new System.Drawing.Point(0, 90);
            this.btnFinishOrder.Name = "btnFinishOrder";
            this.btnFinishOrder.Size = new System.Drawing.Size(100, 45);
            this.btnFinishOrder.TabIndex = 23;
            this.btnFinishOrder.Text = "Suspend Order";
            this.btnFinishOrder.UseVisualStyleBackColor = false;
            this.btnFinishOrder.Click += new System.EventHandler(this.BtnFinishOrderClick);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.Location = new System.Drawing.Point(0, 0);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(100, 45);
            this.btnClear.TabIndex = 22;
            this.btnClear.Text = "Void All Items";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.BtnClearClick);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(0, 135);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 45);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Cancel Order";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // btnNoKitchen
            // 
            this.btnNoKitchen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(0)))));
            this.btnNoKitchen.Location = new System.Drawing.Point(100, 717);
            this.btnNoKitchen.Name = "btnNoKitchen";
            this.btnNoKitchen.Size = new System.Drawing.Size(80, 40);
            this.btnNoKitchen.TabIndex = 31;
            this.btnNoKitchen.Text = "No Kitchen";
            this.btnNoKitchen.UseVisualStyleBackColor = false;
            this.btnNoKitchen.Click += new System.EventHandler(this.BtnNoKitchenClick);
            // 
            // btnSeat
            // 
            this.btnSeat.BackColor = System.Drawing.SystemColors.Control;
            this.btnSeat.Location = new System.Drawing.Point(22, 718);
            this.btnSeat.Margin = new System.Windows.Forms.Padding(1);
            this.btnSeat.Name = "btnSeat";
            this.btnSeat.Size = new System.Drawing.Size(79, 40);
            this.btnSeat.TabIndex = 13;
            this.btnSeat.Text = "Seat";
            this.btnSeat.UseVisualStyleBackColor = false;
            this.btnSeat.Click += new System.EventHandler(this.BtnSeatClick);
            // 
            // lvMenu
            // 
            this.lvMenu.Location = new System.Drawing.Point(5, 173);
            this.lvMenu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lvMenu.Name = "lvMenu";
            this.lvMenu.Size = new System.Drawing.Size(385, 541);
            this.lvMenu.TabIndex = 37;
            // 
            // btnSearchType
            // 
            this.btnSearchType.BackColor = System.Drawing.Color.Green;
            this.btnSearchType.ForeColor = System.Drawing.Color.White;
            this.btnSearchType.Location = new System.Drawing.Point(103, 212);
            this.btnSearchType.Name = "btnSearchType";
            this.btnSearchType.Size = new System.Drawing.Size(59, 45);
            this.btnSearchType.TabIndex = 35;
            this.btnSearchType.Text = "Barcode";
            this.btnSearchType.UseVisualStyleBackColor = false;
            this.btnSearchType.Click += new System.EventHandler(this.BtnSearchTypeClick);
            // 
            // btnEditSuite
            // 
            this.btnEditSuite.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEditSuite.Location = new System.Drawing.Point(490, 720);
            this.btnEditSuite.Margin = new System.Windows.Forms.Padding(1);
            this.btnEditSuite.Name = "btnEditSuite";
            this.btnEditSuite.Size = new System.Drawing.Size(79, 40);
            this.btnEditSuite.TabIndex = 42;
            this.btnEditSuite.Text = "Edit Suite";
            this.btnEditSuite.UseVisualStyleBackColor = false;
            this.btnEditSuite.Click += new System.EventHandler(this.BtnEditSuiteClick);
            // 
            // btnSub
            // 
            this.btnSub.BackColor = System.Drawing.SystemColors.Control;
            this.btnSub.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSub.Image = ((System.Drawing.Image)(resources.GetObject("btnSub.Image")));
            this.btnSub.Location = new System.Drawing.Point(82, 718);
            this.btnSub.Margin = new System.Windows.Forms.Padding(1);
            this.btnSub.Name = "btnSub";
            this.btnSub.Size = new System.Drawing.Size(80, 40);
            this.btnSub.TabIndex = 44;
            this.btnSub.UseVisualStyleBackColor = false;
            this.btnSub.Click += new System.EventHandler(this.BtnSubClick);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdd.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(4, 718);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(1);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 40);
            this.btnAdd.TabIndex = 43;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.BtnAddClick);
            // 
            // OrderMainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.btnSub);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnEditSuite);
            this.Controls.Add(this.btnSearchType);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.tlp_DishClass);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.BtnCashDrawer);
            this.Controls.Add(this.tlp_Menu);
            this.Controls.Add(this.btnDiscount);
            this.Controls.Add(this.btnComment);
            this.Controls.Add(this.btnTempDish);
            this.Controls.Add(this.tlp_TopDishClass);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbDish);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "OrderMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OrderMainFormFormClosed);
            this.Load += new System.EventHandler(this.OrderMainFormLoad);
            this.Shown += new System.EventHandler(this.OrderMainFormShown);
            this.gbDish.ResumeLayout(false);
            this.panel_edit.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbCustomerName.ResumeLayout(false);
            this.gbCustomerName.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.pn_OrderOption.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox gbDish;
        private System.Windows.Forms.Button btnComment;
        private System.Windows.Forms.Button btnDiscount;
        private System.Windows.Forms.Button btnOrderOption;
        private System.Windows.Forms.Button BtnCashDrawer;
        private System.Windows.Forms.Button btnCash;
        private System.Windows.Forms.TextBox tbDishName;
        private System.Windows.Forms.Button btnSetNum;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tlp_Menu;
        private System.Windows.Forms.TableLayoutPanel tlp_DishClass;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnTempDish;
        private System.Windows.Forms.TableLayoutPanel tlp_TopDishClass;
        private System.Windows.Forms.Label lbCustomer;
        private System.Windows.Forms.Label lbCustomerExtra;
        private System.Windows.Forms.Timer timer1;
        private EposControl.ComboButton comboButton1;
        private EposControl.ComboButton comboButton2;
        private EposControl.ComboButton comboButton3;
        private EposControl.ComboButton comboButton4;
        private EposControl.ComboButton comboButton5;
        private EposControl.ComboButton comboButton6;
        private EposControl.ComboButton comboButton7;
        private EposControl.ComboButton comboButton8;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.Label lbStaff;
        private EposControl.ComboButton comboButton40;
        private EposControl.ComboButton comboButton39;
        private EposControl.ComboButton comboButton38;
        private EposControl.ComboButton comboButton37;
        private EposControl.ComboButton comboButton36;
        private EposControl.ComboButton comboButton35;
        private EposControl.ComboButton comboButton34;
        private EposControl.ComboButton comboButton33;
        private EposControl.ComboButton comboButton32;
        private EposControl.ComboButton comboButton31;
        private EposControl.ComboButton comboButton30;
        private EposControl.ComboButton comboButton29;
        private EposControl.ComboButton comboButton28;
        private EposControl.ComboButton comboButton27;
        private EposControl.ComboButton comboButton26;
        private EposControl.ComboButton comboButton25;
        private EposControl.ComboButton comboButton24;
        private EposControl.ComboButton comboButton23;
        private EposControl.ComboButton comboButton22;
        private EposControl.ComboButton comboButton21;
        private EposControl.ComboButton comboButton20;
        private EposControl.ComboButton comboButton19;
        private EposControl.ComboButton comboButton18;
        private EposControl.ComboButton comboButton17;
        private EposControl.ComboButton comboButton16;
        private EposControl.ComboButton comboButton15;
        private EposControl.ComboButton comboButton14;
        private EposControl.ComboButton comboButton13;
        private EposControl.ComboButton comboButton12;
        private EposControl.ComboButton comboButton11;
        private EposControl.ComboButton comboButton10;
        private EposControl.ComboButton comboButton9;
        private System.Windows.Forms.Button btnSeat;
        private System.Windows.Forms.Button btnSearchType;
        private System.Windows.Forms.Button btnNoKitchen;
        private System.Windows.Forms.Button btnCommentNew;
        private System.Windows.Forms.Button btnDiscountNew;
        private System.Windows.Forms.Button btnMerge;
        private System.Windows.Forms.Button btnSplit;
        private System.Windows.Forms.Panel panel_edit;
        private System.Windows.Forms.Panel pn_OrderOption;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Button btnOrderComment;
        private System.Windows.Forms.Button btnFinishOrder;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnCancel;
        private EposControl.ShowMenuControl lvMenu;
        private System.Windows.Forms.Button btnEditSuiteNew;
        private System.Windows.Forms.Button btnEditSuite;
        private System.Windows.Forms.Button btnUseCoupon;
        private System.Windows.Forms.Button btnReOrder;
        private System.Windows.Forms.GroupBox gbCustomerName;
        private System.Windows.Forms.TextBox tbCustomerName;
        private System.Windows.Forms.Button btnSubNew;
        private System.Windows.Forms.Button btnAddNew;
        private System.Windows.Forms.Button btnSub;
        private System.Windows.Forms.Button btnAdd;
    }
}
