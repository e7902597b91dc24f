namespace Epos_old.Forms
{
	partial class PizzaForm
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnPrev = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnHalf = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pn_Pizza = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.pn_DishClass = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnDiy = new System.Windows.Forms.Button();
			this.gbDish = new System.Windows.Forms.GroupBox();
			this.pn_SelectDish = new System.Windows.Forms.TableLayoutPanel();
			this.cbDish30 = new EposControl.ComboButton();
			this.cbDish29 = new EposControl.ComboButton();
			this.cbDish28 = new EposControl.ComboButton();
			this.cbDish27 = new EposControl.ComboButton();
			this.cbDish26 = new EposControl.ComboButton();
			this.cbDish25 = new EposControl.ComboButton();
			this.cbDish24 = new EposControl.ComboButton();
			this.cbDish23 = new EposControl.ComboButton();
			this.cbDish22 = new EposControl.ComboButton();
			this.cbDish21 = new EposControl.ComboButton();
			this.cbDish11 = new EposControl.ComboButton();
			this.cbDish1 = new EposControl.ComboButton();
			this.cbDish2 = new EposControl.ComboButton();
			this.cbDish3 = new EposControl.ComboButton();
			this.cbDish4 = new EposControl.ComboButton();
			this.cbDish5 = new EposControl.ComboButton();
			this.cbDish6 = new EposControl.ComboButton();
			this.cbDish7 = new EposControl.ComboButton();
			this.cbDish8 = new EposControl.ComboButton();
			this.cbDish9 = new EposControl.ComboButton();
			this.cbDish10 = new EposControl.ComboButton();
			this.cbDish12 = new EposControl.ComboButton();
			this.cbDish13 = new EposControl.ComboButton();
			this.cbDish14 = new EposControl.ComboButton();
			this.cbDish15 = new EposControl.ComboButton();
			this.cbDish16 = new EposControl.ComboButton();
			this.cbDish17 = new EposControl.ComboButton();
			this.cbDish18 = new EposControl.ComboButton();
			this.cbDish19 = new EposControl.ComboButton();
			this.cbDish20 = new EposControl.ComboButton();
			this.lbDish = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnPrev1 = new System.Windows.Forms.Button();
			this.btnNext1 = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.tbDishName = new System.Windows.Forms.TextBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.btnSearchType = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.gbDish.SuspendLayout();
			this.pn_SelectDish.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnPrev
			// 
			this.btnPrev.BackColor = System.Drawing.Color.Red;
			this.btnPrev.ForeColor = System.Drawing.Color.White;
			this.btnPrev.Location = new System.Drawing.Point(182, 540);
			this.btnPrev.Margin = new System.Windows.Forms.Padding(0);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.Size = new System.Drawing.Size(80, 40);
			this.btnPrev.TabIndex = 1;
			this.btnPrev.Text = "Prev";
			this.btnPrev.UseVisualStyleBackColor = false;
			this.btnPrev.Click += new System.EventHandler(this.BtnPrevClick);
			// 
			// btnNext
			// 
			this.btnNext.BackColor = System.Drawing.Color.Red;
			this.btnNext.ForeColor = System.Drawing.Color.White;
			this.btnNext.Location = new System.Drawing.Point(423, 540);
			this.btnNext.Margin = new System.Windows.Forms.Padding(0);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(80, 40);
			this.btnNext.TabIndex = 2;
			this.btnNext.Text = "Next";
			this.btnNext.UseVisualStyleBackColor = false;
			this.btnNext.Click += new System.EventHandler(this.BtnNextClick);
			// 
			// btnHalf
			// 
			this.btnHalf.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnHalf.Location = new System.Drawing.Point(6, 69);
			this.btnHalf.Name = "btnHalf";
			this.btnHalf.Size = new System.Drawing.Size(80, 45);
			this.btnHalf.TabIndex = 7;
			this.btnHalf.Text = "Half-Half";
			this.btnHalf.UseVisualStyleBackColor = true;
			this.btnHalf.Click += new System.EventHandler(this.BtnHalfClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.pn_Pizza);
			this.groupBox1.Controls.Add(this.btnPrev);
			this.groupBox1.Controls.Add(this.btnNext);
			this.groupBox1.Location = new System.Drawing.Point(6, 49);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(520, 585);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Pizza";
			// 
			// pn_Pizza
			// 
			this.pn_Pizza.ColumnCount = 7;
			this.pn_Pizza.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
			this.pn_Pizza.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.pn_Pizza.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.pn_Pizza.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.pn_Pizza.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.pn_Pizza.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.pn_Pizza.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.pn_Pizza.Location = new System.Drawing.Point(7, 18);
			this.pn_Pizza.Name = "pn_Pizza";
			this.pn_Pizza.RowCount = 12;
			this.pn_Pizza.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.pn_Pizza.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.pn_Pizza.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.pn_Pizza.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.pn_Pizza.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.pn_Pizza.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.pn_Pizza.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.pn_Pizza.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.pn_Pizza.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.pn_Pizza.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.pn_Pizza.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.pn_Pizza.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this.pn_Pizza.Size = new System.Drawing.Size(508, 516);
			this.pn_Pizza.TabIndex = 3;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.pn_DishClass);
			this.groupBox2.Location = new System.Drawing.Point(529, 123);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(92, 511);
			this.groupBox2.TabIndex = 10;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Category";
			// 
			// pn_DishClass
			// 
			this.pn_DishClass.ColumnCount = 1;
			this.pn_DishClass.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.pn_DishClass.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pn_DishClass.Location = new System.Drawing.Point(5, 17);
			this.pn_DishClass.Margin = new System.Windows.Forms.Padding(0);
			this.pn_DishClass.Name = "pn_DishClass";
			this.pn_DishClass.RowCount = 8;
			this.pn_DishClass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.pn_DishClass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.pn_DishClass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.pn_DishClass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.pn_DishClass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.pn_DishClass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.pn_DishClass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.pn_DishClass.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.pn_DishClass.Size = new System.Drawing.Size(82, 480);
			this.pn_DishClass.TabIndex = 0;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.btnDiy);
			this.groupBox3.Controls.Add(this.btnHalf);
			this.groupBox3.Location = new System.Drawing.Point(529, 3);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(92, 119);
			this.groupBox3.TabIndex = 12;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Special";
			// 
			// btnDiy
			// 
			this.btnDiy.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDiy.Location = new System.Drawing.Point(7, 19);
			this.btnDiy.Name = "btnDiy";
			this.btnDiy.Size = new System.Drawing.Size(80, 45);
			this.btnDiy.TabIndex = 8;
			this.btnDiy.Text = "Create you own";
			this.btnDiy.UseVisualStyleBackColor = true;
			this.btnDiy.Click += new System.EventHandler(this.BtnDiyClick);
			// 
			// gbDish
			// 
			this.gbDish.Controls.Add(this.pn_SelectDish);
			this.gbDish.Location = new System.Drawing.Point(630, 54);
			this.gbDish.Name = "gbDish";
			this.gbDish.Size = new System.Drawing.Size(387, 580);
			this.gbDish.TabIndex = 13;
			this.gbDish.TabStop = false;
			this.gbDish.Text = "Product";
			// 
			// pn_SelectDish
			// 
			this.pn_SelectDish.ColumnCount = 3;
			this.pn_SelectDish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.pn_SelectDish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.pn_SelectDish.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.pn_SelectDish.Controls.Add(this.cbDish30, 2, 9);
			this.pn_SelectDish.Controls.Add(this.cbDish29, 2, 8);
			this.pn_SelectDish.Controls.Add(this.cbDish28, 2, 7);
			this.pn_SelectDish.Controls.Add(this.cbDish27, 2, 6);
			this.pn_SelectDish.Controls.Add(this.cbDish26, 2, 5);
			this.pn_SelectDish.Controls.Add(this.cbDish25, 2, 4);
			this.pn_SelectDish.Controls.Add(this.cbDish24, 2, 3);
			this.pn_SelectDish.Controls.Add(this.cbDish23, 2, 2);
			this.pn_SelectDish.Controls.Add(this.cbDish22, 2, 1);
			this.pn_SelectDish.Controls.Add(this.cbDish21, 2, 0);
			this.pn_SelectDish.Controls.Add(this.cbDish11, 1, 0);
			this.pn_SelectDish.Controls.Add(this.cbDish1, 0, 0);
			this.pn_SelectDish.Controls.Add(this.cbDish2, 0, 1);
			this.pn_SelectDish.Controls.Add(this.cbDish3, 0, 2);
			this.pn_SelectDish.Controls.Add(this.cbDish4, 0, 3);
			this.pn_SelectDish.Controls.Add(this.cbDish5, 0, 4);
			this.pn_SelectDish.Controls.Add(this.cbDish6, 0, 5);
			this.pn_SelectDish.Controls.Add(this.cbDish7, 0, 6);
			this.pn_SelectDish.Controls.Add(this.cbDish8, 0, 7);
			this.pn_SelectDish.Controls.Add(this.cbDish9, 0, 8);
			this.pn_SelectDish.Controls.Add(this.cbDish10, 0, 9);
			this.pn_SelectDish.Controls.Add(this.cbDish12, 1, 1);
			this.pn_SelectDish.Controls.Add(this.cbDish13, 1, 2);
			this.pn_SelectDish.Controls.Add(this.cbDish14, 1, 3);
			this.pn_SelectDish.Controls.Add(this.cbDish15, 1, 4);
			this.pn_SelectDish.Controls.Add(this.cbDish16, 1, 5);
			this.pn_SelectDish.Controls.Add(this.cbDish17, 1, 6);
			this.pn_SelectDish.Controls.Add(this.cbDish18, 1, 7);
			this.pn_SelectDish.Controls.Add(this.cbDish19, 1, 8);
			this.pn_SelectDish.Controls.Add(this.cbDish20, 1, 9);
			this.pn_SelectDish.Location = new System.Drawing.Point(11, 13);
			this.pn_SelectDish.Margin = new System.Windows.Forms.Padding(0);
			this.pn_SelectDish.Name = "pn_SelectDish";
			this.pn_SelectDish.RowCount = 10;
			this.pn_SelectDish.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.pn_SelectDish.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.pn_SelectDish.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.pn_SelectDish.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.pn_SelectDish.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.pn_SelectDish.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.pn_SelectDish.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.pn_SelectDish.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.pn_SelectDish.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.pn_SelectDish.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
			this.pn_SelectDish.Size = new System.Drawing.Size(360, 550);
			this.pn_SelectDish.TabIndex = 0;
			// 
			// cbDish30
			// 
			this.cbDish30.BlText = "";
			this.cbDish30.BrText = "";
			this.cbDish30.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish30.CenterText = "";
			this.cbDish30.Location = new System.Drawing.Point(240, 495);
			this.cbDish30.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish30.Name = "cbDish30";
			this.cbDish30.Size = new System.Drawing.Size(120, 55);
			this.cbDish30.TabIndex = 29;
			this.cbDish30.TopText = "";
			this.cbDish30.TopText2 = "";
			this.cbDish30.Visible = false;
			this.cbDish30.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish29
			// 
			this.cbDish29.BlText = "";
			this.cbDish29.BrText = "";
			this.cbDish29.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish29.CenterText = "";
			this.cbDish29.Location = new System.Drawing.Point(240, 440);
			this.cbDish29.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish29.Name = "cbDish29";
			this.cbDish29.Size = new System.Drawing.Size(120, 55);
			this.cbDish29.TabIndex = 28;
			this.cbDish29.TopText = "";
			this.cbDish29.TopText2 = "";
			this.cbDish29.Visible = false;
			this.cbDish29.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish28
			// 
			this.cbDish28.BlText = "";
			this.cbDish28.BrText = "";
			this.cbDish28.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish28.CenterText = "";
			this.cbDish28.Location = new System.Drawing.Point(240, 385);
			this.cbDish28.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish28.Name = "cbDish28";
			this.cbDish28.Size = new System.Drawing.Size(120, 55);
			this.cbDish28.TabIndex = 27;
			this.cbDish28.TopText = "";
			this.cbDish28.TopText2 = "";
			this.cbDish28.Visible = false;
			this.cbDish28.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish27
			// 
			this.cbDish27.BlText = "";
			this.cbDish27.BrText = "";
			this.cbDish27.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish27.CenterText = "";
			this.cbDish27.Location = new System.Drawing.Point(240, 330);
			this.cbDish27.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish27.Name = "cbDish27";
			this.cbDish27.Size = new System.Drawing.Size(120, 55);
			this.cbDish27.TabIndex = 26;
			this.cbDish27.TopText = "";
			this.cbDish27.TopText2 = "";
			this.cbDish27.Visible = false;
			this.cbDish27.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish26
			// 
			this.cbDish26.BlText = "";
			this.cbDish26.BrText = "";
			this.cbDish26.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish26.CenterText = "";
			this.cbDish26.Location = new System.Drawing.Point(240, 275);
			this.cbDish26.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish26.Name = "cbDish26";
			this.cbDish26.Size = new System.Drawing.Size(120, 55);
			this.cbDish26.TabIndex = 25;
			this.cbDish26.TopText = "";
			this.cbDish26.TopText2 = "";
			this.cbDish26.Visible = false;
			this.cbDish26.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish25
			// 
			this.cbDish25.BlText = "";
			this.cbDish25.BrText = "";
			this.cbDish25.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish25.CenterText = "";
			this.cbDish25.Location = new System.Drawing.Point(240, 220);
			this.cbDish25.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish25.Name = "cbDish25";
			this.cbDish25.Size = new System.Drawing.Size(120, 55);
			this.cbDish25.TabIndex = 24;
			this.cbDish25.TopText = "";
			this.cbDish25.TopText2 = "";
			this.cbDish25.Visible = false;
			this.cbDish25.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish24
			// 
			this.cbDish24.BlText = "";
			this.cbDish24.BrText = "";
			this.cbDish24.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish24.CenterText = "";
			this.cbDish24.Location = new System.Drawing.Point(240, 165);
			this.cbDish24.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish24.Name = "cbDish24";
			this.cbDish24.Size = new System.Drawing.Size(120, 55);
			this.cbDish24.TabIndex = 23;
			this.cbDish24.TopText = "";
			this.cbDish24.TopText2 = "";
			this.cbDish24.Visible = false;
			this.cbDish24.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish23
			// 
			this.cbDish23.BlText = "";
			this.cbDish23.BrText = "";
			this.cbDish23.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish23.CenterText = "";
			this.cbDish23.Location = new System.Drawing.Point(240, 110);
			this.cbDish23.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish23.Name = "cbDish23";
			this.cbDish23.Size = new System.Drawing.Size(120, 55);
			this.cbDish23.TabIndex = 22;
			this.cbDish23.TopText = "";
			this.cbDish23.TopText2 = "";
			this.cbDish23.Visible = false;
			this.cbDish23.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish22
			// 
			this.cbDish22.BlText = "";
			this.cbDish22.BrText = "";
			this.cbDish22.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish22.CenterText = "";
			this.cbDish22.Location = new System.Drawing.Point(240, 55);
			this.cbDish22.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish22.Name = "cbDish22";
			this.cbDish22.Size = new System.Drawing.Size(120, 55);
			this.cbDish22.TabIndex = 21;
			this.cbDish22.TopText = "";
			this.cbDish22.TopText2 = "";
			this.cbDish22.Visible = false;
			this.cbDish22.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish21
			// 
			this.cbDish21.BlText = "";
			this.cbDish21.BrText = "";
			this.cbDish21.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish21.CenterText = "";
			this.cbDish21.Location = new System.Drawing.Point(240, 0);
			this.cbDish21.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish21.Name = "cbDish21";
			this.cbDish21.Size = new System.Drawing.Size(120, 55);
			this.cbDish21.TabIndex = 20;
			this.cbDish21.TopText = "";
			this.cbDish21.TopText2 = "";
			this.cbDish21.Visible = false;
			this.cbDish21.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish11
			// 
			this.cbDish11.BlText = "";
			this.cbDish11.BrText = "";
			this.cbDish11.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish11.CenterText = "";
			this.cbDish11.Location = new System.Drawing.Point(120, 0);
			this.cbDish11.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish11.Name = "cbDish11";
			this.cbDish11.Size = new System.Drawing.Size(120, 55);
			this.cbDish11.TabIndex = 10;
			this.cbDish11.TopText = "";
			this.cbDish11.TopText2 = "";
			this.cbDish11.Visible = false;
			this.cbDish11.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish1
			// 
			this.cbDish1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.cbDish1.BlText = "";
			this.cbDish1.BrText = "";
			this.cbDish1.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish1.CenterText = "";
			this.cbDish1.Location = new System.Drawing.Point(0, 0);
			this.cbDish1.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish1.Name = "cbDish1";
			this.cbDish1.Size = new System.Drawing.Size(120, 55);
			this.cbDish1.TabIndex = 0;
			this.cbDish1.TopText = "";
			this.cbDish1.TopText2 = "";
			this.cbDish1.Visible = false;
			this.cbDish1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish2
			// 
			this.cbDish2.BlText = "";
			this.cbDish2.BrText = "";
			this.cbDish2.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish2.CenterText = "";
			this.cbDish2.Location = new System.Drawing.Point(0, 55);
			this.cbDish2.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish2.Name = "cbDish2";
			this.cbDish2.Size = new System.Drawing.Size(120, 55);
			this.cbDish2.TabIndex = 1;
			this.cbDish2.TopText = "";
			this.cbDish2.TopText2 = "";
			this.cbDish2.Visible = false;
			this.cbDish2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish3
			// 
			this.cbDish3.BlText = "";
			this.cbDish3.BrText = "";
			this.cbDish3.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish3.CenterText = "";
			this.cbDish3.Location = new System.Drawing.Point(0, 110);
			this.cbDish3.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish3.Name = "cbDish3";
			this.cbDish3.Size = new System.Drawing.Size(120, 55);
			this.cbDish3.TabIndex = 2;
			this.cbDish3.TopText = "";
			this.cbDish3.TopText2 = "";
			this.cbDish3.Visible = false;
			this.cbDish3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish4
			// 
			this.cbDish4.BlText = "";
			this.cbDish4.BrText = "";
			this.cbDish4.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish4.CenterText = "";
			this.cbDish4.Location = new System.Drawing.Point(0, 165);
			this.cbDish4.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish4.Name = "cbDish4";
			this.cbDish4.Size = new System.Drawing.Size(120, 55);
			this.cbDish4.TabIndex = 3;
			this.cbDish4.TopText = "";
			this.cbDish4.TopText2 = "";
			this.cbDish4.Visible = false;
			this.cbDish4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish5
			// 
			this.cbDish5.BlText = "";
			this.cbDish5.BrText = "";
			this.cbDish5.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish5.CenterText = "";
			this.cbDish5.Location = new System.Drawing.Point(0, 220);
			this.cbDish5.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish5.Name = "cbDish5";
			this.cbDish5.Size = new System.Drawing.Size(120, 55);
			this.cbDish5.TabIndex = 4;
			this.cbDish5.TopText = "";
			this.cbDish5.TopText2 = "";
			this.cbDish5.Visible = false;
			this.cbDish5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish6
			// 
			this.cbDish6.BlText = "";
			this.cbDish6.BrText = "";
			this.cbDish6.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish6.CenterText = "";
			this.cbDish6.Location = new System.Drawing.Point(0, 275);
			this.cbDish6.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish6.Name = "cbDish6";
			this.cbDish6.Size = new System.Drawing.Size(120, 55);
			this.cbDish6.TabIndex = 5;
			this.cbDish6.TopText = "";
			this.cbDish6.TopText2 = "";
			this.cbDish6.Visible = false;
			this.cbDish6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish7
			// 
			this.cbDish7.BlText = "";
			this.cbDish7.BrText = "";
			this.cbDish7.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish7.CenterText = "";
			this.cbDish7.Location = new System.Drawing.Point(0, 330);
			this.cbDish7.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish7.Name = "cbDish7";
			this.cbDish7.Size = new System.Drawing.Size(120, 55);
			this.cbDish7.TabIndex = 6;
			this.cbDish7.TopText = "";
			this.cbDish7.TopText2 = "";
			this.cbDish7.Visible = false;
			this.cbDish7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish8
			// 
			this.cbDish8.BlText = "";
			this.cbDish8.BrText = "";
			this.cbDish8.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish8.CenterText = "";
			this.cbDish8.Location = new System.Drawing.Point(0, 385);
			this.cbDish8.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish8.Name = "cbDish8";
			this.cbDish8.Size = new System.Drawing.Size(120, 55);
			this.cbDish8.TabIndex = 7;
			this.cbDish8.TopText = "";
			this.cbDish8.TopText2 = "";
			this.cbDish8.Visible = false;
			this.cbDish8.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish9
			// 
			this.cbDish9.BlText = "";
			this.cbDish9.BrText = "";
			this.cbDish9.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish9.CenterText = "";
			this.cbDish9.Location = new System.Drawing.Point(0, 440);
			this.cbDish9.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish9.Name = "cbDish9";
			this.cbDish9.Size = new System.Drawing.Size(120, 55);
			this.cbDish9.TabIndex = 8;
			this.cbDish9.TopText = "";
			this.cbDish9.TopText2 = "";
			this.cbDish9.Visible = false;
			this.cbDish9.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish10
			// 
			this.cbDish10.BlText = "";
			this.cbDish10.BrText = "";
			this.cbDish10.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish10.CenterText = "";
			this.cbDish10.Location = new System.Drawing.Point(0, 495);
			this.cbDish10.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish10.Name = "cbDish10";
			this.cbDish10.Size = new System.Drawing.Size(120, 55);
			this.cbDish10.TabIndex = 9;
			this.cbDish10.TopText = "";
			this.cbDish10.TopText2 = "";
			this.cbDish10.Visible = false;
			this.cbDish10.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish12
			// 
			this.cbDish12.BlText = "";
			this.cbDish12.BrText = "";
			this.cbDish12.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish12.CenterText = "";
			this.cbDish12.Location = new System.Drawing.Point(120, 55);
			this.cbDish12.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish12.Name = "cbDish12";
			this.cbDish12.Size = new System.Drawing.Size(120, 55);
			this.cbDish12.TabIndex = 11;
			this.cbDish12.TopText = "";
			this.cbDish12.TopText2 = "";
			this.cbDish12.Visible = false;
			this.cbDish12.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish13
			// 
			this.cbDish13.BlText = "";
			this.cbDish13.BrText = "";
			this.cbDish13.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish13.CenterText = "";
			this.cbDish13.Location = new System.Drawing.Point(120, 110);
			this.cbDish13.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish13.Name = "cbDish13";
			this.cbDish13.Size = new System.Drawing.Size(120, 55);
			this.cbDish13.TabIndex = 12;
			this.cbDish13.TopText = "";
			this.cbDish13.TopText2 = "";
			this.cbDish13.Visible = false;
			this.cbDish13.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish14
			// 
			this.cbDish14.BlText = "";
			this.cbDish14.BrText = "";
			this.cbDish14.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish14.CenterText = "";
			this.cbDish14.Location = new System.Drawing.Point(120, 165);
			this.cbDish14.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish14.Name = "cbDish14";
			this.cbDish14.Size = new System.Drawing.Size(120, 55);
			this.cbDish14.TabIndex = 13;
			this.cbDish14.TopText = "";
			this.cbDish14.TopText2 = "";
			this.cbDish14.Visible = false;
			this.cbDish14.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish15
			// 
			this.cbDish15.BlText = "";
			this.cbDish15.BrText = "";
			this.cbDish15.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish15.CenterText = "";
			this.cbDish15.Location = new System.Drawing.Point(120, 220);
			this.cbDish15.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish15.Name = "cbDish15";
			this.cbDish15.Size = new System.Drawing.Size(120, 55);
			this.cbDish15.TabIndex = 14;
			this.cbDish15.TopText = "";
			this.cbDish15.TopText2 = "";
			this.cbDish15.Visible = false;
			this.cbDish15.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish16
			// 
			this.cbDish16.BlText = "";
			this.cbDish16.BrText = "";
			this.cbDish16.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish16.CenterText = "";
			this.cbDish16.Location = new System.Drawing.Point(120, 275);
			this.cbDish16.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish16.Name = "cbDish16";
			this.cbDish16.Size = new System.Drawing.Size(120, 55);
			this.cbDish16.TabIndex = 15;
			this.cbDish16.TopText = "";
			this.cbDish16.TopText2 = "";
			this.cbDish16.Visible = false;
			this.cbDish16.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish17
			// 
			this.cbDish17.BlText = "";
			this.cbDish17.BrText = "";
			this.cbDish17.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish17.CenterText = "";
			this.cbDish17.Location = new System.Drawing.Point(120, 330);
			this.cbDish17.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish17.Name = "cbDish17";
			this.cbDish17.Size = new System.Drawing.Size(120, 55);
			this.cbDish17.TabIndex = 16;
			this.cbDish17.TopText = "";
			this.cbDish17.TopText2 = "";
			this.cbDish17.Visible = false;
			this.cbDish17.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish18
			// 
			this.cbDish18.BlText = "";
			this.cbDish18.BrText = "";
			this.cbDish18.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish18.CenterText = "";
			this.cbDish18.Location = new System.Drawing.Point(120, 385);
			this.cbDish18.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish18.Name = "cbDish18";
			this.cbDish18.Size = new System.Drawing.Size(120, 55);
			this.cbDish18.TabIndex = 17;
			this.cbDish18.TopText = "";
			this.cbDish18.TopText2 = "";
			this.cbDish18.Visible = false;
			this.cbDish18.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish19
			// 
			this.cbDish19.BlText = "";
			this.cbDish19.BrText = "";
			this.cbDish19.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish19.CenterText = "";
			this.cbDish19.Location = new System.Drawing.Point(120, 440);
			this.cbDish19.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish19.Name = "cbDish19";
			this.cbDish19.Size = new System.Drawing.Size(120, 55);
			this.cbDish19.TabIndex = 18;
			this.cbDish19.TopText = "";
			this.cbDish19.TopText2 = "";
			this.cbDish19.Visible = false;
			this.cbDish19.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// cbDish20
			// 
			this.cbDish20.BlText = "";
			this.cbDish20.BrText = "";
			this.cbDish20.ButtonColor = System.Drawing.SystemColors.Control;
			this.cbDish20.CenterText = "";
			this.cbDish20.Location = new System.Drawing.Point(120, 495);
			this.cbDish20.Margin = new System.Windows.Forms.Padding(0);
			this.cbDish20.Name = "cbDish20";
			this.cbDish20.Size = new System.Drawing.Size(120, 55);
			this.cbDish20.TabIndex = 19;
			this.cbDish20.TopText = "";
			this.cbDish20.TopText2 = "";
			this.cbDish20.Visible = false;
			this.cbDish20.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtDishClick);
			// 
			// lbDish
			// 
			this.lbDish.BackColor = System.Drawing.Color.Black;
			this.lbDish.Font = new System.Drawing.Font("Arial", 20F);
			this.lbDish.ForeColor = System.Drawing.Color.Red;
			this.lbDish.Location = new System.Drawing.Point(12, 12);
			this.lbDish.Name = "lbDish";
			this.lbDish.Size = new System.Drawing.Size(422, 27);
			this.lbDish.TabIndex = 14;
			this.lbDish.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Red;
			this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.btnClose.Location = new System.Drawing.Point(451, 3);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 45);
			this.btnClose.TabIndex = 15;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Visible = false;
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// btnPrev1
			// 
			this.btnPrev1.BackColor = System.Drawing.Color.Red;
			this.btnPrev1.ForeColor = System.Drawing.Color.White;
			this.btnPrev1.Location = new System.Drawing.Point(851, 10);
			this.btnPrev1.Name = "btnPrev1";
			this.btnPrev1.Size = new System.Drawing.Size(75, 45);
			this.btnPrev1.TabIndex = 17;
			this.btnPrev1.Text = "Prev";
			this.btnPrev1.UseVisualStyleBackColor = false;
			this.btnPrev1.Visible = false;
			this.btnPrev1.Click += new System.EventHandler(this.BtnPrev1Click);
			// 
			// btnNext1
			// 
			this.btnNext1.BackColor = System.Drawing.Color.Red;
			this.btnNext1.ForeColor = System.Drawing.Color.White;
			this.btnNext1.Location = new System.Drawing.Point(937, 10);
			this.btnNext1.Name = "btnNext1";
			this.btnNext1.Size = new System.Drawing.Size(75, 45);
			this.btnNext1.TabIndex = 18;
			this.btnNext1.Text = "Next";
			this.btnNext1.UseVisualStyleBackColor = false;
			this.btnNext1.Visible = false;
			this.btnNext1.Click += new System.EventHandler(this.BtnNext1Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.tbDishName);
			this.groupBox4.Location = new System.Drawing.Point(629, 3);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(96, 48);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Name";
			// 
			// tbDishName
			// 
			this.tbDishName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tbDishName.Location = new System.Drawing.Point(6, 16);
			this.tbDishName.Multiline = true;
			this.tbDishName.Name = "tbDishName";
			this.tbDishName.Size = new System.Drawing.Size(82, 21);
			this.tbDishName.TabIndex = 0;
			this.tbDishName.Leave += new System.EventHandler(this.TbDishNameLeave);
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.Location = new System.Drawing.Point(810, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 20);
			this.label1.TabIndex = 19;
			this.label1.Text = "30";
			// 
			// btnSearchType
			// 
			this.btnSearchType.BackColor = System.Drawing.Color.Green;
			this.btnSearchType.ForeColor = System.Drawing.Color.White;
			this.btnSearchType.Location = new System.Drawing.Point(731, 9);
			this.btnSearchType.Name = "btnSearchType";
			this.btnSearchType.Size = new System.Drawing.Size(73, 45);
			this.btnSearchType.TabIndex = 20;
			this.btnSearchType.Text = "Barcode";
			this.btnSearchType.UseVisualStyleBackColor = false;
			this.btnSearchType.Click += new System.EventHandler(this.BtnSearchTypeClick);
			// 
			// PizzaForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1024, 650);
			this.ControlBox = false;
			this.Controls.Add(this.btnSearchType);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.btnNext1);
			this.Controls.Add(this.btnPrev1);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lbDish);
			this.Controls.Add(this.gbDish);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Location = new System.Drawing.Point(0, 67);
			this.Name = "PizzaForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Shown += new System.EventHandler(this.PizzaFormShown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.gbDish.ResumeLayout(false);
			this.pn_SelectDish.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button btnPrev;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnHalf;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox gbDish;
		private System.Windows.Forms.Label lbDish;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnPrev1;
		private System.Windows.Forms.Button btnNext1;
		private System.Windows.Forms.TableLayoutPanel pn_SelectDish;
		private System.Windows.Forms.TableLayoutPanel pn_DishClass;
		private System.Windows.Forms.TableLayoutPanel pn_Pizza;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.TextBox tbDishName;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label label1;
		private EposControl.ComboButton cbDish30;
		private EposControl.ComboButton cbDish29;
		private EposControl.ComboButton cbDish28;
		private EposControl.ComboButton cbDish27;
		private EposControl.ComboButton cbDish26;
		private EposControl.ComboButton cbDish25;
		private EposControl.ComboButton cbDish24;
		private EposControl.ComboButton cbDish23;
		private EposControl.ComboButton cbDish22;
		private EposControl.ComboButton cbDish21;
		private EposControl.ComboButton cbDish11;
		private EposControl.ComboButton cbDish1;
		private EposControl.ComboButton cbDish2;
		private EposControl.ComboButton cbDish3;
		private EposControl.ComboButton cbDish4;
		private EposControl.ComboButton cbDish5;
		private EposControl.ComboButton cbDish6;
		private EposControl.ComboButton cbDish7;
		private EposControl.ComboButton cbDish8;
		private EposControl.ComboButton cbDish9;
		private EposControl.ComboButton cbDish10;
		private EposControl.ComboButton cbDish12;
		private EposControl.ComboButton cbDish13;
		private EposControl.ComboButton cbDish14;
		private EposControl.ComboButton cbDish15;
		private EposControl.ComboButton cbDish16;
		private EposControl.ComboButton cbDish17;
		private EposControl.ComboButton cbDish18;
		private EposControl.ComboButton cbDish19;
		private EposControl.ComboButton cbDish20;
		private System.Windows.Forms.Button btnDiy;
		private System.Windows.Forms.Button btnSearchType;
	}
}
