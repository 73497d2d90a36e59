namespace WeQUIZ
{
    partial class quiz2
    {
        /// <summary>
        /// Variabila de proiectant necesară.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Eliberați toate resursele utilizate.
        /// </summary>
        /// <param name="disposing">adevărat dacă resursele gestionate trebuie eliberate; în caz contrar, fals.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Cod generat de Proiectant de Windows Form

        /// <summary>
        /// Metodă necesară pentru suportul proiectantului - nu modificați
        /// conținutul acestei metode cu editorul de cod.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // quiz2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Thistle;
            this.ClientSize = new System.Drawing.Size(800, 489);
            this.Name = "quiz2";
            this.Text = "quiz2";
            this.Load += new System.EventHandler(this.quiz2_Load);
            this.Resize += new System.EventHandler(this.quiz2_Resize);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
