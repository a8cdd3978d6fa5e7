namespace StarcraftItemCreator
{
    partial class MainForm
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.button1 = new System.Windows.Forms.Button();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMapDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openIconsDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.GameDataDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.IconDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.OpenImageDialog = new System.Windows.Forms.OpenFileDialog();
            this.openStringsDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenStringsDirectory = new System.Windows.Forms.FolderBrowserDialog();
            this.addNewItemClassToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(305, 408);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(164, 46);
            this.button1.TabIndex = 0;
            this.button1.Text = "Add";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Location = new System.Drawing.Point(12, 99);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(457, 303);
            this.propertyGrid1.TabIndex = 1;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(481, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openMapDirectoryToolStripMenuItem,
            this.openIconsDirectoryToolStripMenuItem,
            this.openStringsDirectoryToolStripMenuItem,
            this.addNewItemClassToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openMapDirectoryToolStripMenuItem
            // 
            this.openMapDirectoryToolStripMenuItem.Name = "openMapDirectoryToolStripMenuItem";
            this.openMapDirectoryToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.openMapDirectoryToolStripMenuItem.Text = "Open MapDirectory";
            this.openMapDirectoryToolStripMenuItem.Click += new System.EventHandler(this.openMapDirectoryToolStripMenuItem_Click);
            // 
            // openIconsDirectoryToolStripMenuItem
            // 
            this.openIconsDirectoryToolStripMenuItem.Name = "openIconsDirectoryToolStripMenuItem";
            this.openIconsDirectoryToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.openIconsDirectoryToolStripMenuItem.Text = "Open IconsDirectory";
            this.openIconsDirectoryToolStripMenuItem.Click += new System.EventHandler(this.openIconsDirectoryToolStripMenuItem_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(12, 27);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(457, 66);
            this.richTextBox1.TabIndex = 4;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 425);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Created by BelmeTec";
            // 
            // GameDataDialog
            // 
            this.GameDataDialog.Description = "Choose GameData folder in Base.SC2Map directory";
            this.GameDataDialog.RootFolder = System.Environment.SpecialFolder.Personal;
            this.GameDataDialog.ShowNewFolderButton = false;
            // 
            // IconDialog
            // 
            this.IconDialog.Description = "Choose GameData folder in Base.SC2Map directory";
            this.IconDialog.ShowNewFolderButton = false;
            // 
            // OpenImageDialog
            // 
            this.OpenImageDialog.FileName = "openFileDialog1";
            // 
            // openStringsDirectoryToolStripMenuItem
            // 
            this.openStringsDirectoryToolStripMenuItem.Name = "openStringsDirectoryToolStripMenuItem";
            this.openStringsDirectoryToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.openStringsDirectoryToolStripMenuItem.Text = "Open StringsDirectory";
            this.openStringsDirectoryToolStripMenuItem.Click += new System.EventHandler(this.openStringsDirectoryToolStripMenuItem_Click);
            // 
            // OpenStringsDirectory
            // 
            this.OpenStringsDirectory.RootFolder = System.Environment.SpecialFolder.Personal;
            this.OpenStringsDirectory.ShowNewFolderButton = false;
            // 
            // addNewItemClassToolStripMenuItem
            // 
            this.addNewItemClassToolStripMenuItem.Name = "addNewItemClassToolStripMenuItem";
            this.addNewItemClassToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.addNewItemClassToolStripMenuItem.Text = "Add new item class";
            this.addNewItemClassToolStripMenuItem.Click += new System.EventHandler(this.addNewItemClassToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(481, 476);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "Item Creator by BelmeTec";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openMapDirectoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openIconsDirectoryToolStripMenuItem;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FolderBrowserDialog GameDataDialog;
        private System.Windows.Forms.FolderBrowserDialog IconDialog;
        public System.Windows.Forms.OpenFileDialog OpenImageDialog;
        private System.Windows.Forms.ToolStripMenuItem openStringsDirectoryToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog OpenStringsDirectory;
        private System.Windows.Forms.ToolStripMenuItem addNewItemClassToolStripMenuItem;
    }
}
