namespace guViewerEx
{
    partial class guMenu
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(guMenu));
            this.comboPage = new System.Windows.Forms.ComboBox();
            this.comboScale = new System.Windows.Forms.ComboBox();
            this.img_top_body = new System.Windows.Forms.PictureBox();
            this.img_bottom_body = new System.Windows.Forms.PictureBox();
            this.img_bottom_center = new System.Windows.Forms.PictureBox();
            this.img_bottom_right = new System.Windows.Forms.PictureBox();
            this.img_bottom_left = new System.Windows.Forms.PictureBox();
            this.img_top_center = new System.Windows.Forms.PictureBox();
            this.img_top_right = new System.Windows.Forms.PictureBox();
            this.img_top_left = new System.Windows.Forms.PictureBox();
            this.but_rotate_4 = new guViewerEx.guButton();
            this.but_rotate_3 = new guViewerEx.guButton();
            this.but_rotate_2 = new guViewerEx.guButton();
            this.but_rotate_1 = new guViewerEx.guButton();
            this.but_scale_normal = new guViewerEx.guButton();
            this.but_menu_pos = new guViewerEx.guButton();
            this.but_open = new guViewerEx.guButton();
            this.but_scale_screen = new guViewerEx.guButton();
            this.but_scale_width = new guViewerEx.guButton();
            this.but_scale_height = new guViewerEx.guButton();
            this.but_previous = new guViewerEx.guButton();
            this.but_next = new guViewerEx.guButton();
            this.but_color_white = new guViewerEx.guButton();
            this.but_color_gray = new guViewerEx.guButton();
            this.but_color_black = new guViewerEx.guButton();
            this.but_lock = new guViewerEx.guButton();
            this.but_unlock = new guViewerEx.guButton();
            this.but_scale_minus = new guViewerEx.guButton();
            this.but_scale_plus = new guViewerEx.guButton();
            ((System.ComponentModel.ISupportInitialize)(this.img_top_body)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_bottom_body)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_bottom_center)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_bottom_right)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_bottom_left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_top_center)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_top_right)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_top_left)).BeginInit();
            this.SuspendLayout();
            // 
            // comboPage
            // 
            this.comboPage.FormattingEnabled = true;
            this.comboPage.Location = new System.Drawing.Point(67, 8);
            this.comboPage.Name = "comboPage";
            this.comboPage.Size = new System.Drawing.Size(97, 21);
            this.comboPage.TabIndex = 8;
            this.comboPage.TabStop = false;
            this.comboPage.SelectedIndexChanged += new System.EventHandler(this.comboPage_SelectedIndexChanged);
            this.comboPage.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.comboPage.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            // 
            // comboScale
            // 
            this.comboScale.FormattingEnabled = true;
            this.comboScale.Items.AddRange(new object[] {
            "400%",
            "300%",
            "250%",
            "200%",
            "150%",
            "100%",
            "75%",
            "50%",
            "25%"});
            this.comboScale.Location = new System.Drawing.Point(170, 8);
            this.comboScale.Name = "comboScale";
            this.comboScale.Size = new System.Drawing.Size(69, 21);
            this.comboScale.TabIndex = 21;
            this.comboScale.SelectedIndexChanged += new System.EventHandler(this.comboScale_SelectedIndexChanged);
            this.comboScale.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.comboScale.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            // 
            // img_top_body
            // 
            this.img_top_body.Image = ((System.Drawing.Image)(resources.GetObject("img_top_body.Image")));
            this.img_top_body.Location = new System.Drawing.Point(19, 3);
            this.img_top_body.Name = "img_top_body";
            this.img_top_body.Size = new System.Drawing.Size(1, 26);
            this.img_top_body.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img_top_body.TabIndex = 7;
            this.img_top_body.TabStop = false;
            this.img_top_body.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.img_top_body.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            // 
            // img_bottom_body
            // 
            this.img_bottom_body.Image = ((System.Drawing.Image)(resources.GetObject("img_bottom_body.Image")));
            this.img_bottom_body.Location = new System.Drawing.Point(51, 3);
            this.img_bottom_body.Name = "img_bottom_body";
            this.img_bottom_body.Size = new System.Drawing.Size(1, 26);
            this.img_bottom_body.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img_bottom_body.TabIndex = 6;
            this.img_bottom_body.TabStop = false;
            this.img_bottom_body.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.img_bottom_body.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            // 
            // img_bottom_center
            // 
            this.img_bottom_center.Location = new System.Drawing.Point(44, 3);
            this.img_bottom_center.Name = "img_bottom_center";
            this.img_bottom_center.Size = new System.Drawing.Size(1, 26);
            this.img_bottom_center.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img_bottom_center.TabIndex = 5;
            this.img_bottom_center.TabStop = false;
            this.img_bottom_center.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.img_bottom_center.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            // 
            // img_bottom_right
            // 
            this.img_bottom_right.Image = ((System.Drawing.Image)(resources.GetObject("img_bottom_right.Image")));
            this.img_bottom_right.Location = new System.Drawing.Point(58, 3);
            this.img_bottom_right.Name = "img_bottom_right";
            this.img_bottom_right.Size = new System.Drawing.Size(3, 26);
            this.img_bottom_right.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img_bottom_right.TabIndex = 4;
            this.img_bottom_right.TabStop = false;
            this.img_bottom_right.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.img_bottom_right.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            // 
            // img_bottom_left
            // 
            this.img_bottom_left.Image = ((System.Drawing.Image)(resources.GetObject("img_bottom_left.Image")));
            this.img_bottom_left.Location = new System.Drawing.Point(35, 3);
            this.img_bottom_left.Name = "img_bottom_left";
            this.img_bottom_left.Size = new System.Drawing.Size(3, 26);
            this.img_bottom_left.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img_bottom_left.TabIndex = 3;
            this.img_bottom_left.TabStop = false;
            this.img_bottom_left.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.img_bottom_left.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            // 
            // img_top_center
            // 
            this.img_top_center.Location = new System.Drawing.Point(12, 3);
            this.img_top_center.Name = "img_top_center";
            this.img_top_center.Size = new System.Drawing.Size(1, 26);
            this.img_top_center.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img_top_center.TabIndex = 2;
            this.img_top_center.TabStop = false;
            this.img_top_center.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.img_top_center.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            // 
            // img_top_right
            // 
            this.img_top_right.Image = ((System.Drawing.Image)(resources.GetObject("img_top_right.Image")));
            this.img_top_right.Location = new System.Drawing.Point(26, 3);
            this.img_top_right.Name = "img_top_right";
            this.img_top_right.Size = new System.Drawing.Size(3, 26);
            this.img_top_right.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img_top_right.TabIndex = 1;
            this.img_top_right.TabStop = false;
            this.img_top_right.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.img_top_right.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            // 
            // img_top_left
            // 
            this.img_top_left.Image = ((System.Drawing.Image)(resources.GetObject("img_top_left.Image")));
            this.img_top_left.Location = new System.Drawing.Point(3, 3);
            this.img_top_left.Name = "img_top_left";
            this.img_top_left.Size = new System.Drawing.Size(3, 26);
            this.img_top_left.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.img_top_left.TabIndex = 0;
            this.img_top_left.TabStop = false;
            this.img_top_left.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.img_top_left.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            // 
            // but_rotate_4
            // 
            this.but_rotate_4.ImageBottomActive = global::guViewerEx.Properties.Resources.b_rotate_4_2;
            this.but_rotate_4.ImageBottomNormal = global::guViewerEx.Properties.Resources.b_rotate_4_1;
            this.but_rotate_4.ImageBottomPress = global::guViewerEx.Properties.Resources.b_rotate_4_3;
            this.but_rotate_4.ImageTopActive = global::guViewerEx.Properties.Resources.t_rotate_4_2;
            this.but_rotate_4.ImageTopNormal = global::guViewerEx.Properties.Resources.t_rotate_4_1;
            this.but_rotate_4.ImageTopPress = global::guViewerEx.Properties.Resources.t_rotate_4_3;
            this.but_rotate_4.Location = new System.Drawing.Point(157, 59);
            this.but_rotate_4.Name = "but_rotate_4";
            this.but_rotate_4.Size = new System.Drawing.Size(16, 18);
            this.but_rotate_4.TabIndex = 29;
            this.but_rotate_4.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.but_rotate_4.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.but_rotate_4.Press += new guViewerEx.ButtonEvent(this.but_rotate_4_Press);
            // 
            // but_rotate_3
            // 
            this.but_rotate_3.ImageBottomActive = global::guViewerEx.Properties.Resources.b_rotate_3_2;
            this.but_rotate_3.ImageBottomNormal = global::guViewerEx.Properties.Resources.b_rotate_3_1;
            this.but_rotate_3.ImageBottomPress = global::guViewerEx.Properties.Resources.b_rotate_3_3;
            this.but_rotate_3.ImageTopActive = global::guViewerEx.Properties.Resources.t_rotate_3_2;
            this.but_rotate_3.ImageTopNormal = global::guViewerEx.Properties.Resources.t_rotate_3_1;
            this.but_rotate_3.ImageTopPress = global::guViewerEx.Properties.Resources.t_rotate_3_3;
            this.but_rotate_3.Location = new System.Drawing.Point(135, 59);
            this.but_rotate_3.Name = "but_rotate_3";
            this.but_rotate_3.Size = new System.Drawing.Size(16, 18);
            this.but_rotate_3.TabIndex = 28;
            this.but_rotate_3.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.but_rotate_3.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.but_rotate_3.Press += new guViewerEx.ButtonEvent(this.but_rotate_3_Press);
            // 
            // but_rotate_2
            // 
            this.but_rotate_2.ImageBottomActive = global::guViewerEx.Properties.Resources.b_rotate_2_2;
            this.but_rotate_2.ImageBottomNormal = global::guViewerEx.Properties.Resources.b_rotate_2_1;
            this.but_rotate_2.ImageBottomPress = global::guViewerEx.Properties.Resources.b_rotate_2_3;
            this.but_rotate_2.ImageTopActive = global::guViewerEx.Properties.Resources.t_rotate_2_2;
            this.but_rotate_2.ImageTopNormal = global::guViewerEx.Properties.Resources.t_rotate_2_1;
            this.but_rotate_2.ImageTopPress = global::guViewerEx.Properties.Resources.t_rotate_2_3;
            this.but_rotate_2.Location = new System.Drawing.Point(113, 59);
            this.but_rotate_2.Name = "but_rotate_2";
            this.but_rotate_2.Size = new System.Drawing.Size(16, 18);
            this.but_rotate_2.TabIndex = 27;
            this.but_rotate_2.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.but_rotate_2.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.but_rotate_2.Press += new guViewerEx.ButtonEvent(this.but_rotate_2_Press);
            // 
            // but_rotate_1
            // 
            this.but_rotate_1.ImageBottomActive = global::guViewerEx.Properties.Resources.b_rotate_1_2;
            this.but_rotate_1.ImageBottomNormal = global::guViewerEx.Properties.Resources.b_rotate_1_1;
            this.but_rotate_1.ImageBottomPress = global::guViewerEx.Properties.Resources.b_rotate_1_3;
            this.but_rotate_1.ImageTopActive = global::guViewerEx.Properties.Resources.t_rotate_1_2;
            this.but_rotate_1.ImageTopNormal = global::guViewerEx.Properties.Resources.t_rotate_1_1;
            this.but_rotate_1.ImageTopPress = global::guViewerEx.Properties.Resources.t_rotate_1_3;
            this.but_rotate_1.Location = new System.Drawing.Point(91, 59);
            this.but_rotate_1.Name = "but_rotate_1";
            this.but_rotate_1.Size = new System.Drawing.Size(16, 18);
            this.but_rotate_1.TabIndex = 26;
            this.but_rotate_1.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.but_rotate_1.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.but_rotate_1.Press += new guViewerEx.ButtonEvent(this.but_rotate_1_Press);
            // 
            // but_scale_normal
            // 
            this.but_scale_normal.ImageBottomActive = global::guViewerEx.Properties.Resources.b_scale_4_2;
            this.but_scale_normal.ImageBottomNormal = global::guViewerEx.Properties.Resources.b_scale_4_1;
            this.but_scale_normal.ImageBottomPress = global::guViewerEx.Properties.Resources.b_scale_4_3;
            this.but_scale_normal.ImageTopActive = global::guViewerEx.Properties.Resources.t_scale_4_2;
            this.but_scale_normal.ImageTopNormal = global::guViewerEx.Properties.Resources.t_scale_4_1;
            this.but_scale_normal.ImageTopPress = global::guViewerEx.Properties.Resources.t_scale_4_3;
            this.but_scale_normal.Location = new System.Drawing.Point(69, 59);
            this.but_scale_normal.Name = "but_scale_normal";
            this.but_scale_normal.Size = new System.Drawing.Size(16, 18);
            this.but_scale_normal.TabIndex = 24;
            this.but_scale_normal.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.but_scale_normal.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.but_scale_normal.Press += new guViewerEx.ButtonEvent(this.but_scale_normal_Press);
            // 
            // but_menu_pos
            // 
            this.but_menu_pos.ImageBottomActive = global::guViewerEx.Properties.Resources.b_menu_up_2;
            this.but_menu_pos.ImageBottomNormal = global::guViewerEx.Properties.Resources.b_menu_up_1;
            this.but_menu_pos.ImageBottomPress = global::guViewerEx.Properties.Resources.b_menu_up_3;
            this.but_menu_pos.ImageTopActive = global::guViewerEx.Properties.Resources.t_menu_down_2;
            this.but_menu_pos.ImageTopNormal = global::guViewerEx.Properties.Resources.t_menu_down_1;
            this.but_menu_pos.ImageTopPress = global::guViewerEx.Properties.Resources.t_menu_down_3;
            this.but_menu_pos.Location = new System.Drawing.Point(223, 35);
            this.but_menu_pos.Name = "but_menu_pos";
            this.but_menu_pos.Size = new System.Drawing.Size(16, 18);
            this.but_menu_pos.TabIndex = 23;
            this.but_menu_pos.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.but_menu_pos.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.but_menu_pos.Press += new guViewerEx.ButtonEvent(this.but_menu_pos_Press);
            // 
            // but_open
            // 
            this.but_open.ImageBottomActive = global::guViewerEx.Properties.Resources.b_open_2;
            this.but_open.ImageBottomNormal = global::guViewerEx.Properties.Resources.b_open_1;
            this.but_open.ImageBottomPress = global::guViewerEx.Properties.Resources.b_open_3;
            this.but_open.ImageTopActive = global::guViewerEx.Properties.Resources.t_open_2;
            this.but_open.ImageTopNormal = global::guViewerEx.Properties.Resources.t_open_1;
            this.but_open.ImageTopPress = global::guViewerEx.Properties.Resources.t_open_3;
            this.but_open.Location = new System.Drawing.Point(201, 35);
            this.but_open.Name = "but_open";
            this.but_open.Size = new System.Drawing.Size(16, 18);
            this.but_open.TabIndex = 22;
            this.but_open.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.but_open.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.but_open.Press += new guViewerEx.ButtonEvent(this.but_open_Press);
            // 
            // but_scale_screen
            // 
            this.but_scale_screen.ImageBottomActive = global::guViewerEx.Properties.Resources.b_scale_3_2;
            this.but_scale_screen.ImageBottomNormal = global::guViewerEx.Properties.Resources.b_scale_3_1;
            this.but_scale_screen.ImageBottomPress = global::guViewerEx.Properties.Resources.b_scale_3_3;
            this.but_scale_screen.ImageTopActive = global::guViewerEx.Properties.Resources.t_scale_3_2;
            this.but_scale_screen.ImageTopNormal = global::guViewerEx.Properties.Resources.t_scale_3_1;
            this.but_scale_screen.ImageTopPress = global::guViewerEx.Properties.Resources.t_scale_3_3;
            this.but_scale_screen.Location = new System.Drawing.Point(47, 59);
            this.but_scale_screen.Name = "but_scale_screen";
            this.but_scale_screen.Size = new System.Drawing.Size(16, 18);
            this.but_scale_screen.TabIndex = 20;
            this.but_scale_screen.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.but_scale_screen.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.but_scale_screen.Press += new guViewerEx.ButtonEvent(this.but_scale_screen_Press);
            // 
            // but_scale_width
            // 
            this.but_scale_width.ImageBottomActive = global::guViewerEx.Properties.Resources.b_scale_2_2;
            this.but_scale_width.ImageBottomNormal = global::guViewerEx.Properties.Resources.b_scale_2_1;
            this.but_scale_width.ImageBottomPress = global::guViewerEx.Properties.Resources.b_scale_2_3;
            this.but_scale_width.ImageTopActive = global::guViewerEx.Properties.Resources.t_scale_2_2;
            this.but_scale_width.ImageTopNormal = global::guViewerEx.Properties.Resources.t_scale_2_1;
            this.but_scale_width.ImageTopPress = global::guViewerEx.Properties.Resources.t_scale_2_3;
            this.but_scale_width.Location = new System.Drawing.Point(25, 59);
            this.but_scale_width.Name = "but_scale_width";
            this.but_scale_width.Size = new System.Drawing.Size(16, 18);
            this.but_scale_width.TabIndex = 19;
            this.but_scale_width.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.but_scale_width.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.but_scale_width.Press += new guViewerEx.ButtonEvent(this.but_scale_width_Press);
            // 
            // but_scale_height
            // 
            this.but_scale_height.ImageBottomActive = global::guViewerEx.Properties.Resources.b_scale_1_2;
            this.but_scale_height.ImageBottomNormal = global::guViewerEx.Properties.Resources.b_scale_1_1;
            this.but_scale_height.ImageBottomPress = global::guViewerEx.Properties.Resources.b_scale_1_3;
            this.but_scale_height.ImageTopActive = global::guViewerEx.Properties.Resources.t_scale_1_2;
            this.but_scale_height.ImageTopNormal = global::guViewerEx.Properties.Resources.t_scale_1_1;
            this.but_scale_height.ImageTopPress = global::guViewerEx.Properties.Resources.t_scale_1_3;
            this.but_scale_height.Location = new System.Drawing.Point(3, 59);
            this.but_scale_height.Name = "but_scale_height";
            this.but_scale_height.Size = new System.Drawing.Size(16, 18);
            this.but_scale_height.TabIndex = 18;
            this.but_scale_height.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.but_scale_height.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.but_scale_height.Press += new guViewerEx.ButtonEvent(this.but_scale_height_Press);
            // 
            // but_previous
            // 
            this.but_previous.ImageBottomActive = global::guViewerEx.Properties.Resources.b_prev_2;
            this.but_previous.ImageBottomNormal = global::guViewerEx.Properties.Resources.b_prev_1;
            this.but_previous.ImageBottomPress = global::guViewerEx.Properties.Resources.b_prev_3;
            this.but_previous.ImageTopActive = global::guViewerEx.Properties.Resources.t_prev_2;
            this.but_previous.ImageTopNormal = global::guViewerEx.Properties.Resources.t_prev_1;
            this.but_previous.ImageTopPress = global::guViewerEx.Properties.Resources.t_prev_3;
            this.but_previous.Location = new System.Drawing.Point(157, 35);
            this.but_previous.Name = "but_previous";
            this.but_previous.Size = new System.Drawing.Size(16, 18);
            this.but_previous.TabIndex = 17;
            this.but_previous.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.but_previous.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.but_previous.Press += new guViewerEx.ButtonEvent(this.but_previous_Press);
            // 
            // but_next
            // 
            this.but_next.ImageBottomActive = global::guViewerEx.Properties.Resources.b_next_2;
            this.but_next.ImageBottomNormal = global::guViewerEx.Properties.Resources.b_next_1;
            this.but_next.ImageBottomPress = global::guViewerEx.Properties.Resources.b_next_3;
            this.but_next.ImageTopActive = global::guViewerEx.Properties.Resources.t_next_2;
            this.but_next.ImageTopNormal = global::guViewerEx.Properties.Resources.t_next_1;
            this.but_next.ImageTopPress = global::guViewerEx.Properties.Resources.t_next_3;
            this.but_next.Location = new System.Drawing.Point(179, 35);
            this.but_next.Name = "but_next";
            this.but_next.Size = new System.Drawing.Size(16, 18);
            this.but_next.TabIndex = 16;
            this.but_next.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.but_next.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.but_next.Press += new guViewerEx.ButtonEvent(this.but_next_Press);
            // 
            // but_color_white
            // 
            this.but_color_white.ImageBottomActive = global::guViewerEx.Properties.Resources.b_color_white_2;
            this.but_color_white.ImageBottomNormal = global::guViewerEx.Properties.Resources.b_color_white_1;
            this.but_color_white.ImageBottomPress = global::guViewerEx.Properties.Resources.b_color_white_3;
            this.but_color_white.ImageTopActive = global::guViewerEx.Properties.Resources.t_color_white_2;
            this.but_color_white.ImageTopNormal = global::guViewerEx.Properties.Resources.t_color_white_1;
            this.but_color_white.ImageTopPress = global::guViewerEx.Properties.Resources.t_color_white_3;
            this.but_color_white.Location = new System.Drawing.Point(135, 35);
            this.but_color_white.Name = "but_color_white";
            this.but_color_white.Size = new System.Drawing.Size(16, 18);
            this.but_color_white.TabIndex = 15;
            this.but_color_white.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.but_color_white.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.but_color_white.Press += new guViewerEx.ButtonEvent(this.but_color_white_Press);
            // 
            // but_color_gray
            // 
            this.but_color_gray.ImageBottomActive = global::guViewerEx.Properties.Resources.b_color_gray_2;
            this.but_color_gray.ImageBottomNormal = global::guViewerEx.Properties.Resources.b_color_gray_1;
            this.but_color_gray.ImageBottomPress = global::guViewerEx.Properties.Resources.b_color_gray_3;
            this.but_color_gray.ImageTopActive = global::guViewerEx.Properties.Resources.t_color_gray_2;
            this.but_color_gray.ImageTopNormal = global::guViewerEx.Properties.Resources.t_color_gray_1;
            this.but_color_gray.ImageTopPress = global::guViewerEx.Properties.Resources.t_color_gray_3;
            this.but_color_gray.Location = new System.Drawing.Point(113, 35);
            this.but_color_gray.Name = "but_color_gray";
            this.but_color_gray.Size = new System.Drawing.Size(16, 18);
            this.but_color_gray.TabIndex = 14;
            this.but_color_gray.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.but_color_gray.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.but_color_gray.Press += new guViewerEx.ButtonEvent(this.but_color_gray_Press);
            // 
            // but_color_black
            // 
            this.but_color_black.ImageBottomActive = global::guViewerEx.Properties.Resources.b_color_black_2;
            this.but_color_black.ImageBottomNormal = global::guViewerEx.Properties.Resources.b_color_black_1;
            this.but_color_black.ImageBottomPress = global::guViewerEx.Properties.Resources.b_color_black_3;
            this.but_color_black.ImageTopActive = global::guViewerEx.Properties.Resources.t_color_black_2;
            this.but_color_black.ImageTopNormal = global::guViewerEx.Properties.Resources.t_color_black_1;
            this.but_color_black.ImageTopPress = global::guViewerEx.Properties.Resources.t_color_black_3;
            this.but_color_black.Location = new System.Drawing.Point(91, 35);
            this.but_color_black.Name = "but_color_black";
            this.but_color_black.Size = new System.Drawing.Size(16, 18);
            this.but_color_black.TabIndex = 13;
            this.but_color_black.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.but_color_black.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.but_color_black.Press += new guViewerEx.ButtonEvent(this.but_color_black_Press);
            // 
            // but_lock
            // 
            this.but_lock.ImageBottomActive = global::guViewerEx.Properties.Resources.b_unlock_2;
            this.but_lock.ImageBottomNormal = global::guViewerEx.Properties.Resources.b_unlock_1;
            this.but_lock.ImageBottomPress = global::guViewerEx.Properties.Resources.b_unlock_3;
            this.but_lock.ImageTopActive = global::guViewerEx.Properties.Resources.t_unlock_2;
            this.but_lock.ImageTopNormal = global::guViewerEx.Properties.Resources.t_unlock_1;
            this.but_lock.ImageTopPress = global::guViewerEx.Properties.Resources.t_unlock_3;
            this.but_lock.Location = new System.Drawing.Point(69, 35);
            this.but_lock.Name = "but_lock";
            this.but_lock.Size = new System.Drawing.Size(16, 18);
            this.but_lock.TabIndex = 12;
            this.but_lock.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.but_lock.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.but_lock.Press += new guViewerEx.ButtonEvent(this.but_unlock_Press);
            // 
            // but_unlock
            // 
            this.but_unlock.ImageBottomActive = global::guViewerEx.Properties.Resources.b_lock_2;
            this.but_unlock.ImageBottomNormal = global::guViewerEx.Properties.Resources.b_lock_1;
            this.but_unlock.ImageBottomPress = global::guViewerEx.Properties.Resources.b_lock_3;
            this.but_unlock.ImageTopActive = global::guViewerEx.Properties.Resources.t_lock_2;
            this.but_unlock.ImageTopNormal = global::guViewerEx.Properties.Resources.t_lock_1;
            this.but_unlock.ImageTopPress = global::guViewerEx.Properties.Resources.t_lock_3;
            this.but_unlock.Location = new System.Drawing.Point(47, 35);
            this.but_unlock.Name = "but_unlock";
            this.but_unlock.Size = new System.Drawing.Size(16, 18);
            this.but_unlock.TabIndex = 11;
            this.but_unlock.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.but_unlock.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.but_unlock.Press += new guViewerEx.ButtonEvent(this.but_lock_Press);
            // 
            // but_scale_minus
            // 
            this.but_scale_minus.ImageBottomActive = global::guViewerEx.Properties.Resources.b_scale_minus_2;
            this.but_scale_minus.ImageBottomNormal = global::guViewerEx.Properties.Resources.b_scale_minus_1;
            this.but_scale_minus.ImageBottomPress = global::guViewerEx.Properties.Resources.b_scale_minus_3;
            this.but_scale_minus.ImageTopActive = global::guViewerEx.Properties.Resources.t_scale_minus_2;
            this.but_scale_minus.ImageTopNormal = global::guViewerEx.Properties.Resources.t_scale_minus_1;
            this.but_scale_minus.ImageTopPress = global::guViewerEx.Properties.Resources.t_scale_minus_3;
            this.but_scale_minus.Location = new System.Drawing.Point(25, 35);
            this.but_scale_minus.Name = "but_scale_minus";
            this.but_scale_minus.Size = new System.Drawing.Size(16, 18);
            this.but_scale_minus.TabIndex = 10;
            this.but_scale_minus.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.but_scale_minus.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.but_scale_minus.Press += new guViewerEx.ButtonEvent(this.but_scale_minus_Press);
            // 
            // but_scale_plus
            // 
            this.but_scale_plus.ImageBottomActive = global::guViewerEx.Properties.Resources.b_scale_plus_2;
            this.but_scale_plus.ImageBottomNormal = global::guViewerEx.Properties.Resources.b_scale_plus_1;
            this.but_scale_plus.ImageBottomPress = global::guViewerEx.Properties.Resources.b_scale_plus_3;
            this.but_scale_plus.ImageTopActive = global::guViewerEx.Properties.Resources.t_scale_plus_2;
            this.but_scale_plus.ImageTopNormal = global::guViewerEx.Properties.Resources.t_scale_plus_1;
            this.but_scale_plus.ImageTopPress = global::guViewerEx.Properties.Resources.t_scale_plus_3;
            this.but_scale_plus.Location = new System.Drawing.Point(3, 35);
            this.but_scale_plus.Name = "but_scale_plus";
            this.but_scale_plus.Size = new System.Drawing.Size(16, 18);
            this.but_scale_plus.TabIndex = 9;
            this.but_scale_plus.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.but_scale_plus.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            this.but_scale_plus.Press += new guViewerEx.ButtonEvent(this.but_scale_plus_Press);
            // 
            // guMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.img_top_left);
            this.Controls.Add(this.img_top_right);
            this.Controls.Add(this.img_bottom_left);
            this.Controls.Add(this.img_bottom_right);
            this.Controls.Add(this.but_rotate_4);
            this.Controls.Add(this.but_rotate_3);
            this.Controls.Add(this.but_rotate_2);
            this.Controls.Add(this.but_rotate_1);
            this.Controls.Add(this.but_scale_normal);
            this.Controls.Add(this.but_menu_pos);
            this.Controls.Add(this.but_open);
            this.Controls.Add(this.comboScale);
            this.Controls.Add(this.but_scale_screen);
            this.Controls.Add(this.but_scale_width);
            this.Controls.Add(this.but_scale_height);
            this.Controls.Add(this.but_previous);
            this.Controls.Add(this.but_next);
            this.Controls.Add(this.but_color_white);
            this.Controls.Add(this.but_color_gray);
            this.Controls.Add(this.but_color_black);
            this.Controls.Add(this.but_lock);
            this.Controls.Add(this.but_unlock);
            this.Controls.Add(this.but_scale_minus);
            this.Controls.Add(this.but_scale_plus);
            this.Controls.Add(this.comboPage);
            this.Controls.Add(this.img_top_body);
            this.Controls.Add(this.img_bottom_body);
            this.Controls.Add(this.img_bottom_center);
            this.Controls.Add(this.img_top_center);
            this.Name = "guMenu";
            this.Size = new System.Drawing.Size(242, 119);
            this.Load += new System.EventHandler(this.guMenu_Load);
            this.MouseLeave += new System.EventHandler(this.guMenu_MouseLeave);
            this.Resize += new System.EventHandler(this.guMenu_Resize);
            this.MouseEnter += new System.EventHandler(this.guMenu_MouseEnter);
            ((System.ComponentModel.ISupportInitialize)(this.img_top_body)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_bottom_body)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_bottom_center)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_bottom_right)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_bottom_left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_top_center)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_top_right)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.img_top_left)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox img_top_left;
        private System.Windows.Forms.PictureBox img_top_right;
        private System.Windows.Forms.PictureBox img_top_center;
        private System.Windows.Forms.PictureBox img_bottom_left;
        private System.Windows.Forms.PictureBox img_bottom_right;
        private System.Windows.Forms.PictureBox img_bottom_center;
        private System.Windows.Forms.PictureBox img_bottom_body;
        private System.Windows.Forms.PictureBox img_top_body;
        private System.Windows.Forms.ComboBox comboPage;
        private guViewerEx.guButton but_scale_plus;
        private guViewerEx.guButton but_scale_minus;
        private guViewerEx.guButton but_unlock;
        private guViewerEx.guButton but_lock;
        private guViewerEx.guButton but_color_black;
        private guViewerEx.guButton but_color_gray;
        private guViewerEx.guButton but_color_white;
        private guViewerEx.guButton but_next;
        private guViewerEx.guButton but_previous;
        private guViewerEx.guButton but_scale_height;
        private guViewerEx.guButton but_scale_width;
        private guViewerEx.guButton but_scale_screen;
        private System.Windows.Forms.ComboBox comboScale;
        private guViewerEx.guButton but_open;
        private guViewerEx.guButton but_menu_pos;
        private guViewerEx.guButton but_scale_normal;
        private guViewerEx.guButton but_rotate_1;
        private guViewerEx.guButton but_rotate_2;
        private guViewerEx.guButton but_rotate_3;
        private guViewerEx.guButton but_rotate_4;
    }
}
