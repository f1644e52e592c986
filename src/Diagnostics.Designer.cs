namespace GarlaTra_reminder
{
    partial class Diagnostics
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Diagnostics));
            this.ping_inet_btn = new System.Windows.Forms.Button();
            this.ping_lan_btn = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.tracert_btn = new System.Windows.Forms.Button();
            this.osinfo_btn = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // ping_inet_btn
            // 
            this.ping_inet_btn.BackColor = System.Drawing.Color.Orange;
            this.ping_inet_btn.Location = new System.Drawing.Point(670, 12);
            this.ping_inet_btn.Name = "ping_inet_btn";
            this.ping_inet_btn.Size = new System.Drawing.Size(118, 23);
            this.ping_inet_btn.TabIndex = 0;
            this.ping_inet_btn.Text = "PING Интернет";
            this.toolTip1.SetToolTip(this.ping_inet_btn, "Команда для проверки соединений\r\nв сетях на основе протокола TCP/IP.\r\nПроизводится проверка сети Интернет.\r\n");
            this.ping_inet_btn.UseVisualStyleBackColor = false;
            this.ping_inet_btn.Click += new System.EventHandler(this.ping_inet_btn_Click);
            // 
            // ping_lan_btn
            // 
            this.ping_lan_btn.BackColor = System.Drawing.Color.Gold;
            this.ping_lan_btn.Location = new System.Drawing.Point(670, 51);
            this.ping_lan_btn.Name = "ping_lan_btn";
            this.ping_lan_btn.Size = new System.Drawing.Size(118, 23);
            this.ping_lan_btn.TabIndex = 1;
            this.ping_lan_btn.Text = "PING Сеть";
            this.toolTip1.SetToolTip(this.ping_lan_btn, "Команда для проверки соединений\r\nв сетях на основе протокола TCP/IP.\r\nПроизводится проверка локальной сети.");
            this.ping_lan_btn.UseVisualStyleBackColor = false;
            this.ping_lan_btn.Click += new System.EventHandler(this.ping_lan_btn_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(2, 1);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(653, 450);
            this.textBox1.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(670, 385);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(118, 53);
            this.button1.TabIndex = 3;
            this.button1.Text = "Копировать";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tracert_btn
            // 
            this.tracert_btn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.tracert_btn.Location = new System.Drawing.Point(670, 92);
            this.tracert_btn.Name = "tracert_btn";
            this.tracert_btn.Size = new System.Drawing.Size(118, 23);
            this.tracert_btn.TabIndex = 4;
            this.tracert_btn.Text = "TRACERT";
            this.toolTip1.SetToolTip(this.tracert_btn, "Команда  предназначенная для \r\nопределения маршрутов следования\r\nданных в сетях TCP/IP.");
            this.tracert_btn.UseVisualStyleBackColor = false;
            this.tracert_btn.Click += new System.EventHandler(this.tracert_btn_Click);
            // 
            // osinfo_btn
            // 
            this.osinfo_btn.BackColor = System.Drawing.Color.Magenta;
            this.osinfo_btn.Location = new System.Drawing.Point(672, 208);
            this.osinfo_btn.Name = "osinfo_btn";
            this.osinfo_btn.Size = new System.Drawing.Size(118, 23);
            this.osinfo_btn.TabIndex = 5;
            this.osinfo_btn.Text = "О системе";
            this.toolTip1.SetToolTip(this.osinfo_btn, "Выводит инвормацию о системе");
            this.osinfo_btn.UseVisualStyleBackColor = false;
            this.osinfo_btn.Click += new System.EventHandler(this.osinfo_btn_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(670, 356);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(118, 23);
            this.button2.TabIndex = 6;
            this.button2.Text = "ОЧИСТИТЬ";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.LimeGreen;
            this.button3.Location = new System.Drawing.Point(670, 270);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(118, 50);
            this.button3.TabIndex = 7;
            this.button3.Text = "Создать PPPOE подключение";
            this.toolTip1.SetToolTip(this.button3, "Создаёт ярлык на рабочем столе и\r\nв папке \"Сетевые подключения\" \r\nдля возможности подключения к\r\nсети Интернет.");
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.Tan;
            this.button4.Location = new System.Drawing.Point(670, 326);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(118, 23);
            this.button4.TabIndex = 8;
            this.button4.Text = "ID компьютера";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.button4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button4_MouseMove);
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.Indigo;
            this.button5.ForeColor = System.Drawing.Color.White;
            this.button5.Location = new System.Drawing.Point(672, 136);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(118, 23);
            this.button5.TabIndex = 9;
            this.button5.Text = "Адреса";
            this.toolTip1.SetToolTip(this.button5, "Выводит список IP адресов активных подключений");
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // Diagnostics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.osinfo_btn);
            this.Controls.Add(this.tracert_btn);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.ping_lan_btn);
            this.Controls.Add(this.ping_inet_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Diagnostics";
            this.Text = "Диагностика сети";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button ping_inet_btn;
        private System.Windows.Forms.Button ping_lan_btn;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button tracert_btn;
        private System.Windows.Forms.Button osinfo_btn;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
