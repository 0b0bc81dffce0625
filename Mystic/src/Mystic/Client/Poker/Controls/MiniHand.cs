/*
 * A fixed-size user control that lays out ten card picture boxes, each 28 by 39 and stretching its
 * image, inside a flow panel in two rows of five. The layout positions follow from the sizes: each
 * box plus its one-pixel margins on both sides takes 30 pixels, so the columns sit at x = 2, 32,
 * 62, 92 and 122. The second row sits at y = 43, which is 2 + 39 + 1 + 1. The panel starts hidden
 * and every box starts with no image.
 */
namespace Mystic.Client.Poker.Controls
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;    

    /// <summary>
    /// The miniature Player Cards Control.
    /// </summary>
    public class MiniHand : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The flow layout panel mini hand.
        /// </summary>
        private FlowLayoutPanel flowLayoutMiniHand;

        /// <summary>
        /// The picture box card 1.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxCard1;

        /// <summary>
        /// The picture box card 2.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxCard2;

        /// <summary>
        /// The picture box card 3.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxCard3;

        /// <summary>
        /// The picture box card 4.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxCard4;

        /// <summary>
        /// The picture box card 5.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxCard5;

        /// <summary>
        /// The picture box card 6.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxCard6;

        /// <summary>
        /// The picture box card 7.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxCard7;

        /// <summary>
        /// The picture box card 8.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxCard8;

        /// <summary>
        /// The picture box card 9.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxCard9;

        /// <summary>
        /// The picture box card 10.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxCard10; 

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="MiniHand"/> class.
        /// </summary>
        public MiniHand()
        {
            // Builds the panel and all ten boxes; none of them holds a card image until one is
            // assigned.
            InitializeComponent();            
        }        

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // No code in this class ever creates a container, so components stays null and this
            // branch is skipped.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The base Control.Dispose releases the child controls, which include the panel and
            // its ten picture boxes.
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support. Do not change the contents of this method with the code editor.        
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutMiniHand = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBoxCard1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxCard2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxCard3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxCard4 = new System.Windows.Forms.PictureBox();
            this.pictureBoxCard5 = new System.Windows.Forms.PictureBox();
            this.pictureBoxCard6 = new System.Windows.Forms.PictureBox();
            this.pictureBoxCard7 = new System.Windows.Forms.PictureBox();
            this.pictureBoxCard8 = new System.Windows.Forms.PictureBox();
            this.pictureBoxCard9 = new System.Windows.Forms.PictureBox();
            this.pictureBoxCard10 = new System.Windows.Forms.PictureBox();
            this.flowLayoutMiniHand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard10)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutMiniHand
            // 
            this.flowLayoutMiniHand.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutMiniHand.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutMiniHand.Controls.Add(this.pictureBoxCard1);
            this.flowLayoutMiniHand.Controls.Add(this.pictureBoxCard2);
            this.flowLayoutMiniHand.Controls.Add(this.pictureBoxCard3);
            this.flowLayoutMiniHand.Controls.Add(this.pictureBoxCard4);
            this.flowLayoutMiniHand.Controls.Add(this.pictureBoxCard5);
            this.flowLayoutMiniHand.Controls.Add(this.pictureBoxCard6);
            this.flowLayoutMiniHand.Controls.Add(this.pictureBoxCard7);
            this.flowLayoutMiniHand.Controls.Add(this.pictureBoxCard8);
            this.flowLayoutMiniHand.Controls.Add(this.pictureBoxCard9);
            this.flowLayoutMiniHand.Controls.Add(this.pictureBoxCard10);
            this.flowLayoutMiniHand.Location = new System.Drawing.Point(0, 1);
            this.flowLayoutMiniHand.Margin = new System.Windows.Forms.Padding(1);
            this.flowLayoutMiniHand.Name = "flowLayoutMiniHand";
            this.flowLayoutMiniHand.Padding = new System.Windows.Forms.Padding(1);
            this.flowLayoutMiniHand.Size = new System.Drawing.Size(158, 89);
            this.flowLayoutMiniHand.TabIndex = 11;
            this.flowLayoutMiniHand.Visible = false;
            // 
            // pictureBoxCard1
            // 
            this.pictureBoxCard1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCard1.Location = new System.Drawing.Point(2, 2);
            this.pictureBoxCard1.Margin = new System.Windows.Forms.Padding(1);
            this.pictureBoxCard1.Name = "pictureBoxCard1";
            this.pictureBoxCard1.Size = new System.Drawing.Size(28, 39);
            this.pictureBoxCard1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCard1.TabIndex = 13;
            this.pictureBoxCard1.TabStop = false;
            // 
            // pictureBoxCard2
            // 
            this.pictureBoxCard2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCard2.Location = new System.Drawing.Point(32, 2);
            this.pictureBoxCard2.Margin = new System.Windows.Forms.Padding(1);
            this.pictureBoxCard2.Name = "pictureBoxCard2";
            this.pictureBoxCard2.Size = new System.Drawing.Size(28, 39);
            this.pictureBoxCard2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCard2.TabIndex = 12;
            this.pictureBoxCard2.TabStop = false;
            // 
            // pictureBoxCard3
            // 
            this.pictureBoxCard3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCard3.Location = new System.Drawing.Point(62, 2);
            this.pictureBoxCard3.Margin = new System.Windows.Forms.Padding(1);
            this.pictureBoxCard3.Name = "pictureBoxCard3";
            this.pictureBoxCard3.Size = new System.Drawing.Size(28, 39);
            this.pictureBoxCard3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCard3.TabIndex = 11;
            this.pictureBoxCard3.TabStop = false;
            // 
            // pictureBoxCard4
            // 
            this.pictureBoxCard4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCard4.Location = new System.Drawing.Point(92, 2);
            this.pictureBoxCard4.Margin = new System.Windows.Forms.Padding(1);
            this.pictureBoxCard4.Name = "pictureBoxCard4";
            this.pictureBoxCard4.Size = new System.Drawing.Size(28, 39);
            this.pictureBoxCard4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCard4.TabIndex = 9;
            this.pictureBoxCard4.TabStop = false;
            // 
            // pictureBoxCard5
            // 
            this.pictureBoxCard5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCard5.Location = new System.Drawing.Point(122, 2);
            this.pictureBoxCard5.Margin = new System.Windows.Forms.Padding(1);
            this.pictureBoxCard5.Name = "pictureBoxCard5";
            this.pictureBoxCard5.Size = new System.Drawing.Size(28, 39);
            this.pictureBoxCard5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCard5.TabIndex = 10;
            this.pictureBoxCard5.TabStop = false;
            // 
            // pictureBoxCard6
            // 
            this.pictureBoxCard6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCard6.Location = new System.Drawing.Point(2, 43);
            this.pictureBoxCard6.Margin = new System.Windows.Forms.Padding(1);
            this.pictureBoxCard6.Name = "pictureBoxCard6";
            this.pictureBoxCard6.Size = new System.Drawing.Size(28, 39);
            this.pictureBoxCard6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCard6.TabIndex = 14;
            this.pictureBoxCard6.TabStop = false;
            // 
            // pictureBoxCard7
            // 
            this.pictureBoxCard7.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCard7.Location = new System.Drawing.Point(32, 43);
            this.pictureBoxCard7.Margin = new System.Windows.Forms.Padding(1);
            this.pictureBoxCard7.Name = "pictureBoxCard7";
            this.pictureBoxCard7.Size = new System.Drawing.Size(28, 39);
            this.pictureBoxCard7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCard7.TabIndex = 15;
            this.pictureBoxCard7.TabStop = false;
            // 
            // pictureBoxCard8
            // 
            this.pictureBoxCard8.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCard8.Location = new System.Drawing.Point(62, 43);
            this.pictureBoxCard8.Margin = new System.Windows.Forms.Padding(1);
            this.pictureBoxCard8.Name = "pictureBoxCard8";
            this.pictureBoxCard8.Size = new System.Drawing.Size(28, 39);
            this.pictureBoxCard8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCard8.TabIndex = 16;
            this.pictureBoxCard8.TabStop = false;
            // 
            // pictureBoxCard9
            // 
            this.pictureBoxCard9.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCard9.Location = new System.Drawing.Point(92, 43);
            this.pictureBoxCard9.Margin = new System.Windows.Forms.Padding(1);
            this.pictureBoxCard9.Name = "pictureBoxCard9";
            this.pictureBoxCard9.Size = new System.Drawing.Size(28, 39);
            this.pictureBoxCard9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCard9.TabIndex = 17;
            this.pictureBoxCard9.TabStop = false;
            // 
            // pictureBoxCard10
            // 
            this.pictureBoxCard10.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCard10.Location = new System.Drawing.Point(122, 43);
            this.pictureBoxCard10.Margin = new System.Windows.Forms.Padding(1);
            this.pictureBoxCard10.Name = "pictureBoxCard10";
            this.pictureBoxCard10.Size = new System.Drawing.Size(28, 39);
            this.pictureBoxCard10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCard10.TabIndex = 18;
            this.pictureBoxCard10.TabStop = false;
            // 
            // MiniHand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutMiniHand);
            this.Name = "MiniHand";
            this.Size = new System.Drawing.Size(158, 90);
            this.flowLayoutMiniHand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCard10)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
