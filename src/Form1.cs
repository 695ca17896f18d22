/*
 * Shows a bar graph beside three numeric boxes for value, min and max. Each box's ValueChanged
 * handler copies its number into the matching graph property, so the graph follows every edit. The
 * boxes start at 0, 0 and 100, matching the graph's designer values.
 */
using System;
using System.Windows.Forms;

namespace PocketHound
{
	public class Form1 : System.Windows.Forms.Form
	{
		private BarGraphControl barGraph;
		private System.Windows.Forms.Label valueLabel;
		private System.Windows.Forms.Label minLabel;
		private System.Windows.Forms.Label maxLabel;
		private System.Windows.Forms.NumericUpDown valueBox;
		private System.Windows.Forms.NumericUpDown minBox;
		private System.Windows.Forms.NumericUpDown maxBox;
		private System.ComponentModel.IContainer components;

		public Form1()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private void valueBox_ValueChanged(object sender, EventArgs e)
		{
			// Each box is limited to -1000 through 1000, so the cast to int cannot overflow.
			barGraph.Value = (int)valueBox.Value;
		}

		private void minBox_ValueChanged(object sender, EventArgs e)
		{
			barGraph.MinValue = (int)minBox.Value;
		}

		private void maxBox_ValueChanged(object sender, EventArgs e)
		{
			barGraph.MaxValue = (int)maxBox.Value;
		}

		protected override void Dispose(bool disposing)
		{
			// Only an explicit Dispose releases the component container; a finalizer call skips
			// it.
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.barGraph = new BarGraphControl();
			this.valueLabel = new System.Windows.Forms.Label();
			this.minLabel = new System.Windows.Forms.Label();
			this.maxLabel = new System.Windows.Forms.Label();
			this.valueBox = new System.Windows.Forms.NumericUpDown();
			this.minBox = new System.Windows.Forms.NumericUpDown();
			this.maxBox = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.valueBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.minBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.maxBox)).BeginInit();
			this.SuspendLayout();
			// 
			// barGraph
			// 
			this.barGraph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.barGraph.Location = new System.Drawing.Point(12, 12);
			this.barGraph.MaxValue = 100;
			this.barGraph.MinValue = 0;
			this.barGraph.Name = "barGraph";
			this.barGraph.Size = new System.Drawing.Size(160, 240);
			this.barGraph.Value = 0;
			// 
			// valueLabel
			// 
			this.valueLabel.Location = new System.Drawing.Point(184, 14);
			this.valueLabel.Name = "valueLabel";
			this.valueLabel.Size = new System.Drawing.Size(40, 20);
			this.valueLabel.Text = "Value";
			// 
			// minLabel
			// 
			this.minLabel.Location = new System.Drawing.Point(184, 44);
			this.minLabel.Name = "minLabel";
			this.minLabel.Size = new System.Drawing.Size(40, 20);
			this.minLabel.Text = "Min";
			// 
			// maxLabel
			// 
			this.maxLabel.Location = new System.Drawing.Point(184, 74);
			this.maxLabel.Name = "maxLabel";
			this.maxLabel.Size = new System.Drawing.Size(40, 20);
			this.maxLabel.Text = "Max";
			// 
			// valueBox
			// 
			this.valueBox.Location = new System.Drawing.Point(228, 12);
			this.valueBox.Maximum = new decimal(1000);
			this.valueBox.Minimum = new decimal(-1000);
			this.valueBox.Name = "valueBox";
			this.valueBox.Size = new System.Drawing.Size(80, 20);
			this.valueBox.Value = new decimal(0);
			this.valueBox.ValueChanged += new System.EventHandler(this.valueBox_ValueChanged);
			// 
			// minBox
			// 
			this.minBox.Location = new System.Drawing.Point(228, 42);
			this.minBox.Maximum = new decimal(1000);
			this.minBox.Minimum = new decimal(-1000);
			this.minBox.Name = "minBox";
			this.minBox.Size = new System.Drawing.Size(80, 20);
			this.minBox.Value = new decimal(0);
			this.minBox.ValueChanged += new System.EventHandler(this.minBox_ValueChanged);
			// 
			// maxBox
			// 
			this.maxBox.Location = new System.Drawing.Point(228, 72);
			this.maxBox.Maximum = new decimal(1000);
			this.maxBox.Minimum = new decimal(-1000);
			this.maxBox.Name = "maxBox";
			this.maxBox.Size = new System.Drawing.Size(80, 20);
			this.maxBox.Value = new decimal(100);
			this.maxBox.ValueChanged += new System.EventHandler(this.maxBox_ValueChanged);
			// 
			// Form1
			// 
			this.ClientSize = new System.Drawing.Size(320, 264);
			this.Controls.Add(this.barGraph);
			this.Controls.Add(this.valueLabel);
			this.Controls.Add(this.minLabel);
			this.Controls.Add(this.maxLabel);
			this.Controls.Add(this.valueBox);
			this.Controls.Add(this.minBox);
			this.Controls.Add(this.maxBox);
			this.Name = "Form1";
			this.Text = "PocketHound";
			((System.ComponentModel.ISupportInitialize)(this.valueBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.minBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.maxBox)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
