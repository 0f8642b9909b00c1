namespace OfficeConnect
{
    partial class PromptBehaviorControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromptBehaviorControl));
            this.radioButtonAsk = new System.Windows.Forms.RadioButton();
            this.radioButtonNever = new System.Windows.Forms.RadioButton();
            this.radioButtonAlways = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // radioButtonAsk
            // 
            resources.ApplyResources(this.radioButtonAsk, "radioButtonAsk");
            this.radioButtonAsk.Name = "radioButtonAsk";
            this.radioButtonAsk.TabStop = true;
            this.radioButtonAsk.UseVisualStyleBackColor = true;
            // 
            // radioButtonNever
            // 
            resources.ApplyResources(this.radioButtonNever, "radioButtonNever");
            this.radioButtonNever.Name = "radioButtonNever";
            this.radioButtonNever.TabStop = true;
            this.radioButtonNever.UseVisualStyleBackColor = true;
            // 
            // radioButtonAlways
            // 
            resources.ApplyResources(this.radioButtonAlways, "radioButtonAlways");
            this.radioButtonAlways.Name = "radioButtonAlways";
            this.radioButtonAlways.TabStop = true;
            this.radioButtonAlways.UseVisualStyleBackColor = true;
            // 
            // PromptBehaviorControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radioButtonAsk);
            this.Controls.Add(this.radioButtonNever);
            this.Controls.Add(this.radioButtonAlways);
            this.Name = "PromptBehaviorControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.RadioButton radioButtonAsk;
        private System.Windows.Forms.RadioButton radioButtonNever;
        private System.Windows.Forms.RadioButton radioButtonAlways;
    }
}
